/*
 * Encrypts text with DES. The first space-separated part of key, padded with '0' to 16 characters,
 * gives an 8-byte key and an 8-byte IV. The Base64 cipher text is returned with the key's second
 * part appended after a space, when that part is present.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Pin.WinForm
{
    /// <summary>
    /// 功能:DES加密
    /// 描述:key 为 "校验串 种子" 两段,校验串前8位作密钥、后8位作向量;
    /// 结果为 "Base64密文 种子",服务端由种子重算校验串后即可解密
    /// </summary>
    public static class DesHelper
    {
        public static string DesEncrypt(string text, string key)
        {
            string[] parts = key.Split(' ');
            // E.g. "abc" pads to "abc0000000000000", giving key "abc00000" and IV "00000000";
            // characters past the sixteenth are ignored.
            string check = parts[0].PadRight(16, '0');
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Key = Encoding.ASCII.GetBytes(check.Substring(0, 8));
                des.IV = Encoding.ASCII.GetBytes(check.Substring(8, 8));
                byte[] data = Encoding.UTF8.GetBytes(text);
                byte[] cipher = des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                string result = Convert.ToBase64String(cipher);
                return parts.Length > 1 ? result + " " + parts[1] : result;
            }
        }
    }
}
