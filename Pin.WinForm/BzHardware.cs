/*
 * Builds an identifier for this installation from a file in the application's startup folder, and
 * reports the local IPv4 address. The static constructor runs before any member is first used. If
 * the file already exists, its MD5 hash, upper-cased, becomes ComputerId. If not, GetRandomString
 * writes 1000 random characters into the file first, and then the file is hashed. The id therefore
 * stays the same across runs as long as the file is kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Pin.WinForm
{
    /// <summary>
    /// 功能:系统硬件相关
    /// 描述:获取各种硬件信息
    /// </summary>
    public static class BzHardware
    {
        /// <summary>
        /// 根据ZXing_ICCInter.dll的文件生成唯一的机器码
        /// </summary>
        public static string ComputerId { get; set; }

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static BzHardware()
        {
            string fileName = Application.StartupPath + "/ZXing_ICCInter.dll";
            if (File.Exists(fileName))
            {
                ComputerId = GetMD5HashFromFile(fileName).ToUpper();
                return;
            }

           // Empty custom plus all four character sets gives a pool of 10 + 26 + 26 + 32 = 94
           // characters.
           string strCardId= GetRandomString(1000, true, true, true, true, "");

            // CreateText creates or overwrites the file, and WriteLine adds a line break, so the
            // hash covers the 1000 characters plus that break.
            using (StreamWriter sw = File.CreateText(fileName))
            {
                sw.WriteLine(strCardId);
                sw.Close();
            }

            ComputerId = GetMD5HashFromFile(fileName).ToUpper();
        }


        /// <summary>
        /// 生成随机字符串
        /// </summary>
        /// <param name="length">目标字符串的长度</param>
        /// <param name="useNum">是否包含数字</param>
        /// <param name="useLow">是否包含小写字母</param>
        /// <param name="useUpp">是否包含大写字母</param>
        /// <param name="useSpe">是否包含特殊字符</param>
        /// <param name="custom">要包含的自定义字符，直接输入要包含的字符列表</param>
        /// <returns>指定长度的随机字符串</returns>
        public static string GetRandomString(int length, bool useNum, bool useLow, bool useUpp, bool useSpe, string custom)
        {
            byte[] b = new byte[4];
            // Four bytes from the cryptographic generator seed Random, so calls made in the same
            // clock tick still get different sequences.
            new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(b);
            Random r = new Random(BitConverter.ToInt32(b, 0));
            string s = null, str = custom;
            if (useNum) { str += "0123456789"; }
            if (useLow) { str += "abcdefghijklmnopqrstuvwxyz"; }
            if (useUpp) { str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"; }
            if (useSpe) { str += "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~"; }
            // If length is zero or less the loop never runs and the result is null, not "". If the
            // pool is empty, Substring(0, 1) throws ArgumentOutOfRangeException.
            for (int i = 0; i < length; i++)
            {
                // Next(0, n) returns an index from 0 to n - 1, one character of the pool per step.
                s += str.Substring(r.Next(0, str.Length), 1);
            }
            return s;
        }
        /// <summary>  
        /// 计算文件的 MD5 值  
        /// </summary>  
        /// <returns> MD5 值(小写)</returns>  
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // Each of the 16 hash bytes becomes two lowercase hex digits, so 0x0A gives
                    // "0a" and the result is 32 characters long.
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                // Any failure, such as a missing or locked file, comes out as this general
                // Exception with a fixed message.
                throw new Exception("获取电脑信息失败");
            }
        }
        /// <summary>
        /// 获取本机IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIp()
        {
            string ip = string.Empty;
            IPAddress[] arrIp = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
            foreach (IPAddress address in arrIp)
            {
                // "InterNetwork" is the AddressFamily name for IPv4, so the first IPv4 address in
                // the host's list wins; if there is none, the result is an empty string.
                if (address.AddressFamily.ToString() == "InterNetwork")
                {
                    ip = address.ToString();
                    break;
                }
            }

            return ip;
        }
    }
}
