/*
 * Uploads files to a web server and builds download addresses, with one WebClient and two URL
 * fields shared by all calls on an instance. UpFile posts a file to UpWebServerURL, passing the
 * target name in a filename query parameter, and returns the server's reply as text.
 * GetDownAddress appends a file's name to DlWebServerURL. URLEncoding percent-encodes the
 * double-byte characters of the system ANSI code page and leaves all other characters unchanged.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using Microsoft.VisualBasic.Logging;
using Microsoft.VisualBasic;

namespace ZalraNix
{
    //提供文件上传下载功能
    public class BzUpLoadFile
    {
        //私有字段定义网页获取对象
        private WebClient MyWebClient = new WebClient();

        //定义常量，存储服务器URL地址
        private string DlWebServerURL = "";
        private string UpWebServerURL = "";

        /// <summary>
        /// 将文件上传至WEB服务器
        /// </summary>
        /// <param name="FilePath">待上传文件的完整路径，可以是相对路径</param>
        /// <param name="NewName">同步至服务器后的名称，缺省为当前文件名称</param>
        /// <returns>返回文本信息</returns>
        public string UpFile(string FilePath, string NewName = "")
        {
            try
            {
                string strFileName = "";

                if (NewName != "")
                {
                    strFileName = NewName;
                }
                else
                {
                    // GetName returns the last path segment, so a path such as dir\a.txt uploads
                    // under the name a.txt.
                    strFileName = new Microsoft.VisualBasic.Devices.ServerComputer().FileSystem.GetName(FilePath);
                }

                if (File.Exists(FilePath))
                {
                    // UploadFile sends the file as a multipart POST and blocks until the server
                    // replies; the reply bytes are then decoded as UTF-8.
                    System.Byte[] mPostData = MyWebClient.UploadFile(UpWebServerURL + "?filename=" + WebUtility.UrlEncode(strFileName), "POST", FilePath);

                    return System.Text.Encoding.UTF8.GetString(mPostData, 0, mPostData.Length);
                }
                else
                {
                    throw new Exception("文件不存在");
                }
            }
            catch (Exception ex)
            {
                // Rewrapping keeps only the message, so callers receive a plain Exception without
                // the original type or stack trace.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 获取文件在服务端的完整URL地址
        /// </summary>
        /// <param name="FileName">传入的文件名称</param>
        public string GetDownAddress(string FileName)
        {
            //注意此处的URL最后的斜杠“/”必填
            return this.DlWebServerURL + new Microsoft.VisualBasic.Devices.ServerComputer().FileSystem.GetName(FileName);
        }

        /// <summary>
        /// URL字符串转码，避免乱码
        /// </summary>
        /// <param name="vstrIn">输入的字符串</param>
        /// <returns>转换后的字符串</returns>
        public object URLEncoding(string vstrIn)
        {
            string strReturn = "";
            int i = 0;
            string InChr = "";
            int CharAsc = 0;
            int K1 = 0;
            int K2 = 0;
            // The index is one-based, so Substring(i - 1, 1) takes each character in turn.
            for (i = 1; i <= vstrIn.Length; i++)
            {
                InChr = vstrIn.Substring(i - 1, 1);
                // Strings.Asc gives the character's code in the system ANSI code page; only
                // double-byte codes with the high bit set come out negative.
                if (Strings.Asc(InChr) < 0)
                {
                    CharAsc = Strings.Asc(InChr);
                    if (CharAsc < 0)
                    {
                        CharAsc = CharAsc + 65536;
                    }
                    K1 = CharAsc >> 8;
                    // For example, Asc -12345 becomes 53191 (0xCFC7), which gives "%CF%C7". The lead
                    // and trail bytes of a double-byte character are at least 0x81 and 0x40, so each
                    // Hex has two digits.
                    K2 = CharAsc & 255;
                    strReturn = strReturn + "%" + Conversion.Hex(K1) + "%" + Conversion.Hex(K2);
                }
                else
                {
                    // Single-byte characters, including spaces and URL-reserved characters, are
                    // copied without escaping.
                    strReturn = strReturn + InChr;
                }
            }
            return strReturn;
        }

    }


}
