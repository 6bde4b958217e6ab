/*
 * Wraps three entry points of the native IWebApply.dll. Each wrapper passes the InstCode,
 * ApplyCode and data arguments as null-terminated strings in the system default code page and
 * reads back the ANSI string the call returns. SendData and ESendData pass byte arrays directly,
 * while CSendData copies each argument into zero-filled unmanaged buffers and frees them
 * afterwards. All three log failures and rethrow them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Pin.WinForm;


namespace RetailYB
{
    public static class JHYBAPI
    {
        [DllImport("IWebApply.dll", EntryPoint = "WebApply", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        static extern IntPtr WebApply(byte[] InstCode, byte[] TransCode, byte[] Data1, byte[] Data2);
        [DllImport("IWebApply.dll", EntryPoint = "WebApply2", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        static extern IntPtr WebApply2(IntPtr InstCode, IntPtr TransCode, IntPtr Data1, IntPtr Data2, IntPtr CardStr);
        [DllImport("IWebApply.dll", EntryPoint = "EWebApply", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        static extern IntPtr EWebApply(byte[] InstCode, byte[] TransCode, byte[] Data1, byte[] Data2, byte[] CardType);
        public static string SendData(string InstCode, string ApplyCode, string data1)
        {
            try
            {
                // A single zero byte is an empty C string, so the native call sees Data2 as empty.
                byte[] bytes = new byte[1];
                BzLog.Debug("机构编号" + InstCode + ",交易号:" + ApplyCode + "," + data1);
                // The appended "\0" gives the native side the terminator a C string needs, because
                // Encoding.Default adds none.
                string r = Marshal.PtrToStringAnsi(WebApply(System.Text.Encoding.Default.GetBytes(InstCode + "\0"), System.Text.Encoding.Default.GetBytes(ApplyCode + "\0"), System.Text.Encoding.Default.GetBytes(data1 + "\0"), bytes));
                BzLog.Debug(r);
                return r;
            }
            catch (Exception ex)
            {
                BzLog.Error(ex.Message, ex);
                // A bare throw rethrows with the original stack trace after logging.
                throw;
            }
        }
        public static string ESendData(string InstCode, string ApplyCode, string data1,string Data2,string CardType)
        {
            try
            {
                BzLog.Debug("机构编号" + InstCode + ",交易号:" + ApplyCode + "," + data1);
                // Same as SendData, but real Data2 and CardType strings go through EWebApply.
                string r = Marshal.PtrToStringAnsi(EWebApply(System.Text.Encoding.Default.GetBytes(InstCode + "\0"), System.Text.Encoding.Default.GetBytes(ApplyCode + "\0"), System.Text.Encoding.Default.GetBytes(data1 + "\0"), System.Text.Encoding.Default.GetBytes(Data2 + "\0"),System.Text.Encoding.Default.GetBytes(CardType + "\0")));
                BzLog.Debug(r);
                return r;
            }
            catch (Exception ex)
            {
                BzLog.Error(ex.Message, ex);
                throw;
            }
        }
        public static string CSendData(string InstCode, string ApplyCode, string data1, string CardStr)
        {
            try
            {
                byte[] byte1 = gbkTogb18030(InstCode);
                // The one byte beyond the encoded length stays zero from mallocIntptr and
                // terminates the string.
                IntPtr Result1 = mallocIntptr(byte1.Length + 1);
                Marshal.Copy(byte1, 0, Result1, byte1.Length);

                byte[] byte2 = gbkTogb18030(ApplyCode);
                IntPtr Result2 = mallocIntptr(byte2.Length + 1);
                Marshal.Copy(byte2, 0, Result2, byte2.Length);

                byte[] byte3 = gbkTogb18030(data1);
                IntPtr Result3 = mallocIntptr(byte3.Length + 1);
                Marshal.Copy(byte3, 0, Result3, byte3.Length);

                byte[] byte5 = gbkTogb18030(CardStr);
                IntPtr Result5 = mallocIntptr(byte5.Length + 1);
                Marshal.Copy(byte5, 0, Result5, byte5.Length);

                string res1 = "";
                // Data2 is passed as a null pointer; FreeHGlobal on IntPtr.Zero does nothing.
                IntPtr Data2 = IntPtr.Zero;
                try
                {
                    // The result is copied into a managed string before the finally block frees
                    // the argument buffers.
                    res1 = Marshal.PtrToStringAnsi(WebApply2(Result1, Result2, Result3, Data2, Result5));
                }
                finally
                {
                    //释放分配的内存
                    Marshal.FreeHGlobal(Result1);
                    Marshal.FreeHGlobal(Result2);
                    Marshal.FreeHGlobal(Result3);
                    Marshal.FreeHGlobal(Data2);
                    Marshal.FreeHGlobal(Result5);
                }
                return res1;
            }
            catch (Exception ex)
            {
                BzLog.Error(ex.Message, ex);

                throw;
            }
        }
        /// <summary>
        /// Returns a buffer of the given size, zero-filled by copying a new managed array into it.
        /// The caller must release it with Marshal.FreeHGlobal.
        /// </summary>
        private static IntPtr mallocIntptr(int length)
        {
            //分配内存并赋值
            IntPtr ip1 = Marshal.AllocHGlobal(length);
            byte[] b1 = new byte[length];
            Marshal.Copy(b1, 0, ip1, b1.Length);    //copy到非托管内存
            return ip1;
        }
        /// <summary>
        /// Despite its name, this only encodes with Encoding.Default; no conversion to gb18030
        /// happens.
        /// </summary>
        private static byte[] gbkTogb18030(string sIn)
        {
            return Encoding.Default.GetBytes(sIn);
        }
        private static string gb18030ToGbk(string sIn)
        {
            Encoding ec = Encoding.GetEncoding("gb18030");
            byte[] temp_bytes = Encoding.Unicode.GetBytes(sIn);
            return ec.GetString(temp_bytes);
        }
        /// <summary>
        /// Encodes to gb18030, converts those bytes to gb2312 and decodes them. Characters that
        /// gb2312 lacks come back as the encoding's replacement character.
        /// </summary>
        static string getstr(string unicodeString)
        {
            Encoding gb18030 = Encoding.GetEncoding("gb18030");
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            byte[] temp = gb18030.GetBytes(unicodeString);
            byte[] temp1 = Encoding.Convert(gb18030, gb2312, temp);
            return gb2312.GetString(temp1);
        }
    }
}
