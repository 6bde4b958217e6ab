using System.Runtime.InteropServices;
using System.Text;

namespace ZalraNix
{
    /// <summary>
    /// 指纹仪驱动库 FingerReader.dll 的调用
    /// </summary>
    public static class FingerReader
    {
        /// <summary>采集指纹仪上的指纹模板到 tmpl(容量 size),返回模板长度;没有手指返回 -1</summary>
        [DllImport("FingerReader.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FR_Capture(StringBuilder tmpl, int size);

        /// <summary>比对两个指纹模板,返回相似度 0-100</summary>
        [DllImport("FingerReader.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FR_Match(string template1, string template2);
    }
}
