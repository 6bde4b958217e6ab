using System;

namespace Pin.WinForm
{
    public static class BzMath
    {
        /// <summary>
        /// 四舍五入
        /// </summary>
        /// <param name="a">数字</param>
        /// <param name="decimals">保留位数</param>
        /// <returns></returns>
        public static decimal Round(decimal a, int decimals)
        {
            // AwayFromZero rounds 2.345 to 2.35 and -2.345 to -2.35, unlike the default banker's
            // rounding that gives 2.34.
            return Math.Round(a, decimals, MidpointRounding.AwayFromZero);

        }
    }
}
