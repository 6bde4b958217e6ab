/*
 * Thin WebClient wrappers for the service calls: a GET that returns the body as UTF-8 text, and a
 * JSON POST whose response is decoded as UTF-8. WebClient throws on failed requests, so errors
 * reach the callers.
 */
using System.Text;
using System.Net;

namespace RetailYB
{
    public class HttpSend
    {
        public static string GetByUrl(string Url)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = System.Text.Encoding.UTF8;

                string result = wc.DownloadString(Url);
                // Encoding to UTF-8 and decoding again gives back the same text.
                byte[] resultByte = Encoding.UTF8.GetBytes(result);
                return System.Text.Encoding.UTF8.GetString(resultByte, 0, resultByte.Length);
            }
        }
        public static string PostByUrl(string Url, string postData)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                wc.Headers[HttpRequestHeader.Accept] = "application/json";
                byte[] postBytes = Encoding.UTF8.GetBytes(postData);
                byte[] responseBytes = wc.UploadData(Url, "POST", postBytes);
                return System.Text.Encoding.UTF8.GetString(responseBytes, 0, responseBytes.Length);
            }
        }
    }
}
