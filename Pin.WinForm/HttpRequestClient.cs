/*
 * Builds a multipart/form-data body in memory and posts it. Each SetFieldValue call stores one
 * fully framed file part. Upload joins the stored parts in call order, adds the closing boundary
 * and sends the body with WebClient. Parts are never cleared, so a second Upload resends
 * everything added so far.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Pin.WinForm
{
    /// <summary>
    /// 功能:multipart/form-data 文件上传
    /// </summary>
    public class HttpRequestClient
    {
        private readonly List<byte[]> parts = new List<byte[]>();
        /// <summary>
        /// One boundary per instance, 32 hex digits after the dashes. The same value must appear in
        /// every part, in the closing line and in the Content-Type header.
        /// </summary>
        private readonly string boundary = "----" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// 添加一个文件字段
        /// </summary>
        public void SetFieldValue(string fieldName, string fileName, string contentType, byte[] fileBytes)
        {
            string head = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n",
                boundary, fieldName, fileName, contentType);
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] h = Encoding.UTF8.GetBytes(head);
                ms.Write(h, 0, h.Length);
                ms.Write(fileBytes, 0, fileBytes.Length);
                // CRLF ends the file bytes so the next boundary line starts on a line of its own.
                ms.Write(new byte[] { 13, 10 }, 0, 2);
                parts.Add(ms.ToArray());
            }
        }

        /// <summary>
        /// POST 已添加的字段,返回服务端应答;HTTP 失败时 result 为错误信息并返回 false
        /// </summary>
        public bool Upload(string url, out string result)
        {
            using (MemoryStream body = new MemoryStream())
            {
                foreach (byte[] p in parts) body.Write(p, 0, p.Length);
                byte[] end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
                body.Write(end, 0, end.Length);
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "multipart/form-data; boundary=" + boundary;
                    try
                    {
                        byte[] response = client.UploadData(url, "POST", body.ToArray());
                        result = Encoding.UTF8.GetString(response);
                        return true;
                    }
                    catch (WebException ex)
                    {
                        // Only WebException is turned into false; any other exception from the
                        // upload reaches the caller.
                        result = ex.Message;
                        return false;
                    }
                }
            }
        }
    }
}
