using System.Runtime.InteropServices;

namespace ZalraNix
{
    /// <summary>
    /// 小票打印机驱动库 ZQPrint.dll 的调用
    /// </summary>
    public static class ZQPrint
    {
        /// <summary>可用串口数</summary>
        [DllImport("ZQPrint.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetCOMMax();

        /// <summary>可用并口数</summary>
        [DllImport("ZQPrint.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetLPTMax();

        /// <summary>USB 打印口数</summary>
        [DllImport("ZQPrint.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetUSBPort();

        /// <summary>向端口发送 length 字节(系统默认编码)的数据,返回发送的字节数</summary>
        [DllImport("ZQPrint.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int SendData(string port, string data, int length);
    }
}
