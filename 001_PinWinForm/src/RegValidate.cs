using System.Text.RegularExpressions;

namespace Pin.WinForm
{
    /// <summary>
    /// 功能:正则验证
    /// </summary>
    public static class RegValidate
    {
        /// <summary>
        /// 是否数字:可带正负号和小数,如 12、-3.5、+0.25
        /// </summary>
        public static bool IsNumeric(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;
            return Regex.IsMatch(str, @"^[+-]?(\d+(\.\d*)?|\.\d+)$");
        }
    }
}
