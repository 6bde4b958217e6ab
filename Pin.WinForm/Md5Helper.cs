/*
 * Computes uppercase hex MD5 digests of a string in a full 32-character form and a 16-character
 * form. The two encode the text differently, so non-ASCII input may hash different bytes in each.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Pin.WinForm
{
    public class Md5Helper
    {
        public static string Md5Str16(string convertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Bytes 4 to 11 of the 16-byte hash are rendered as hyphenated hex, and the hyphens
            // are stripped, leaving 16 characters.
            return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(convertString)), 4, 8).Replace("-", null);
        }
        /// <summary>
        /// 32位加密
        /// </summary>
        /// <param name="str">要加密的字符串</param>
        /// <returns></returns>
        public static string Md5Str32(string str)
        {
            string md5HashValue = "";

            MD5 md5 = MD5.Create(); //实例化一个md5对像
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] md5Arr = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(str));

            for (int i = 0; i < md5Arr.Length; i++)
            {
                md5HashValue += md5Arr[i].ToString("X2");
            }

            return md5HashValue;
        }
    }
}
