using System.Text.RegularExpressions;

namespace Pin.WinForm
{
    /// <summary>
    /// 功能:正则验证
    /// </summary>
    public static class RegValidate
    {
        /// <summary>
        /// 是否数字:可带正负号和小数,如 12、-3.5、+0.25;只认 ASCII 数字,调用方随后用 Convert.ToDecimal 转换
        /// </summary>
        public static bool IsNumeric(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;
            return Regex.IsMatch(str, @"^[+-]?([0-9]+(\.[0-9]*)?|\.[0-9]+)$");
        }
    }
}
