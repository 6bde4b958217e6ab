/*
 * Wraps three exports of IWebApply.dll that take ANSI byte strings and return a pointer to an ANSI
 * reply. SendData and ESendData pass null-terminated byte arrays in the system default code page
 * and log both the request and the reply. CSendData instead copies each argument into zero-filled
 * unmanaged blocks, calls WebApply2 and frees those blocks afterwards. Every public sender logs
 * any exception and rethrows it. JHYBAPISend pulls SendData's three arguments out of a JObject.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
  public   static   class JHYBAPI
    {
        ///<summary>
        /// Data1的值为： {InstCode}{TransCode}{源报文}{XmlSign签名值}；
        /// @InstCode （机构编码 char）
        /// @TransCode（国家医保接口交易号 char）
        /// @Date1（发送报文 char）
        /// 返回值：接口返回的报文
        /// </summary>
        /// <param name="InstCode"></param>
        /// <param name="ApplyCode"></param>
        /// <param name="data1"></param>
        /// <returns></returns>
        public static string SendData(string InstCode,string ApplyCode,string data1)
        {
            try
            {
                // A one-byte buffer passed as WebApply's fourth (Data2) argument; nothing reads it
                // after the call.
                byte[] URL = new byte[1];
                BzLog.Debug("机构编号" + InstCode + ",交易号:" + ApplyCode + "," + data1);
                // Each string gets an explicit "\0" before encoding because the native side
                // receives bare arrays with no length. For example, "123" becomes the four bytes
                // 31 32 33 00 in an ASCII-compatible default code page.
                IntPtr ptr = WebApply(System.Text.Encoding.Default.GetBytes(InstCode + "\0"), System.Text.Encoding.Default.GetBytes(ApplyCode + "\0"), System.Text.Encoding.Default.GetBytes(data1 + "\0"), URL);
                // PtrToStringAnsi copies the reply up to its first zero byte into a managed
                // string; the native pointer is not released here.
                string StrZ = Marshal.PtrToStringAnsi(ptr);
                BzLog.Debug(StrZ);
                return StrZ;
            }
            catch (Exception ex)
            {
                BzLog.Error(ex.Message, ex);
                // Logged first and then rethrown with its own stack trace, so the caller still sees
                // the failure and where it happened.
                throw;
            }
        }
        /// <summary>
        /// 外伤认定发送报文
        /// </summary>
        /// <param name="InstCode"></param>
        /// <param name="ApplyCode"></param>
        /// <param name="data1"></param>
        /// <param name="CardType"></param>
        /// <returns></returns>
        public static string ESendData(string InstCode,string ApplyCode,string data1,string Data2,string CardType)
        {
            try
            {
                BzLog.Debug("机构编号" + InstCode + ",交易号:" + ApplyCode + "," + data1);
                // This uses the same scheme as SendData but with five terminated arguments, so
                // Data2 and CardType reach EWebApply. Only the first three values are logged.
                IntPtr ptr = EWebApply(System.Text.Encoding.Default.GetBytes(InstCode + "\0"), System.Text.Encoding.Default.GetBytes(ApplyCode + "\0"), System.Text.Encoding.Default.GetBytes(data1 + "\0"), System.Text.Encoding.Default.GetBytes(Data2 + "\0"), System.Text.Encoding.Default.GetBytes(CardType + "\0"));
                string StrZ = Marshal.PtrToStringAnsi(ptr);
                BzLog.Debug(StrZ);
                return StrZ;
            }
            catch (Exception ex)
            {
                BzLog.Error(ex.Message, ex);
                throw;
            }
        }
        /// <summary>
        /// Byte arrays are marshalled as pointers to their first element, so each terminating zero
        /// must already be inside the array.
        /// </summary>
        [DllImport("IWebApply.dll", EntryPoint = "WebApply", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr WebApply(Byte[] InstCode, Byte[] TransCode, Byte[] Data1, Byte[] Data2);
        /// <summary>
        /// This import takes raw pointers, so the caller allocates and frees every argument.
        /// </summary>
        [DllImport("IWebApply.dll", EntryPoint = "WebApply2", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr WebApply2(IntPtr InstCode, IntPtr TransCode, IntPtr Data1, IntPtr Data2, IntPtr CardStr);
        [DllImport("IWebApply.dll", EntryPoint = "EWebApply", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr EWebApply(Byte[] InstCode, Byte[] TransCode, Byte[] Data1, Byte[] Data2, Byte[] CardType);
        /// <summary>
        /// 发送报文
        /// </summary>
        /// <param name="InstCode"></param>
        /// <param name="ApplyCode"></param>
        /// <param name="data1"></param>
        /// <param name="CardStr"></param>
        /// <returns></returns>
        public static string CSendData(string InstCode, string ApplyCode, string data1,string CardStr)
        {
            try
            {
                byte[] m1 = gbkTogb18030(InstCode); //分配内存空间
                // The block is one byte longer than the encoded text, and mallocIntptr zero-fills
                // it, so the last byte stays 0 after the copy and ends the string. For example, 5
                // encoded bytes go into a 6-byte block whose byte at index 5 is 0.
                IntPtr InstCode_Intptr = mallocIntptr(m1.Length + 1);  //写入数据到分配空间中
                Marshal.Copy(m1, 0, InstCode_Intptr, m1.Length);
                byte[] m2 = gbkTogb18030(ApplyCode); //分配内存空间
                IntPtr ApplyCode_Intptr = mallocIntptr(m2.Length + 1);   //写入数据到分配空间中
                Marshal.Copy(m2, 0, ApplyCode_Intptr, m2.Length);
                byte[] m3 = gbkTogb18030(data1); //分配内存空间
                IntPtr data1_Intptr = mallocIntptr(m3.Length + 1);    //写入数据到分配空间中
                Marshal.Copy(m3, 0, data1_Intptr, m3.Length);
                byte[] m4 = gbkTogb18030(CardStr); //分配内存空间
                IntPtr CardStr_Intptr = mallocIntptr(m4.Length + 1);     //写入数据到分配空间中
                Marshal.Copy(m4, 0, CardStr_Intptr, m4.Length);
                // Data2 is passed to WebApply2 as a null pointer.
                IntPtr p2 = IntPtr.Zero;
                string StrZ;
                try
                {
                    StrZ = Marshal.PtrToStringAnsi(WebApply2(InstCode_Intptr, ApplyCode_Intptr, data1_Intptr, p2, CardStr_Intptr));
                }
                finally
                {
                    // All blocks are released only after the result string has been copied into
                    // managed memory, and also when the call throws. Freeing them earlier would
                    // hand the native call dangling pointers. FreeHGlobal on a zero pointer does nothing.
                    Marshal.FreeHGlobal(InstCode_Intptr);
                    Marshal.FreeHGlobal(ApplyCode_Intptr);
                    Marshal.FreeHGlobal(data1_Intptr);
                    Marshal.FreeHGlobal(p2);
                    Marshal.FreeHGlobal(CardStr_Intptr);
                }
                return StrZ;
            }
            catch (Exception ex)
            {
                BzLog.Error(ex.Message, ex);
                throw;
            }
        }
        /// <summary>
        /// 分配内存
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        private static IntPtr mallocIntptr(int length)
        {
            // AllocHGlobal leaves memory uncleared, so a zeroed managed array of the same size is
            // copied over it. CSendData relies on this for its trailing terminator and frees the
            // block with FreeHGlobal.
            IntPtr outPtr = Marshal.AllocHGlobal(length);
            byte[] outBuffer = new byte[length];
            Marshal.Copy(outBuffer, 0, outPtr, outBuffer.Length);
            return outPtr;
        }
        /// <summary>
        /// gbk转gb18030
        /// </summary>
        /// <param name="sIn"></param>
        /// <returns></returns>
        private static byte[] gbkTogb18030(string sIn)
        {
            // This encodes with the system default ANSI code page, the same encoding SendData and
            // ESendData use.
            return System.Text.Encoding.Default.GetBytes(sIn);
        }
        /// <summary>
        /// gb18030转gbk
        /// </summary>
        /// <param name="sIn"></param>
        /// <returns></returns>
        private static string gb18030ToGbk(string sIn)
        {
            Encoding df = System.Text.Encoding.GetEncoding("gb18030");
            byte[] a = Encoding.Unicode.GetBytes(sIn);
            return df.GetString(a);
        }
        /// <summary>
        /// utf转gbk
        /// </summary>
        /// <param name="unicodeString"></param>
        /// <returns></returns>
        private static String getstr(String unicodeString)
        {
            // The text is encoded as gb18030 and converted to gb2312, so characters that gb2312
            // lacks come back as the encoder's replacement character.
            Encoding gb18030 = Encoding.GetEncoding("gb18030");
            Encoding gbk = Encoding.GetEncoding("gb2312");
            byte[] gb18030Bytes = gb18030.GetBytes(unicodeString);
            byte[] gbkBytes = Encoding.Convert(gb18030, gbk, gb18030Bytes);
            return gbk.GetString(gbkBytes);
        }
    }

    public static class JHYBAPISend
    {
        public static string JHWNYBSend(JObject json)
        {
            // JToken.ToString() gives indented JSON text when Data is an object and the bare text
            // when it is a string value.
            return JHYBAPI.SendData(json.Value<string>("InstCode"), json.Value<string>("ApplyCode"), json["Data"].ToString());
        }
    }
}
