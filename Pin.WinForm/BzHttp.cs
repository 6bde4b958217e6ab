/*
 * Sends blocking HTTP requests through WebClient and returns the response body as text. PostJson
 * sends a UTF-8 JSON body with JSON Content-Type and Accept headers. Get downloads a body as a
 * UTF-8 string.
 */
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Pin.WinForm
{
    /// <summary>
    /// 功能:http
    /// 描述:
    /// </summary>
    public static class BzHttp
    {
        /// <summary>
        /// POST请求方法
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public static string PostJson(string Url, string postData)
        {
            // The wait cursor is shown for the whole blocking call and put back once the response
            // has been decoded.
            Cursor.Current = Cursors.WaitCursor;
            using (WebClient webClient = new WebClient())
            {
                webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                webClient.Headers[HttpRequestHeader.Accept] = "application/json";
                byte[] postDatas = Encoding.UTF8.GetBytes(postData);
                byte[] responseData = webClient.UploadData(Url, "POST", postDatas);
                string html = Encoding.UTF8.GetString(responseData, 0, responseData.Length);
                Cursor.Current = Cursors.Default;
                return html;
            }
        }

        public static string Get(string Url)
        {
            using (WebClient webClient = new WebClient())
            {
                // This sets UTF-8 as the encoding WebClient uses to turn the downloaded bytes into
                // a string.
                webClient.Encoding = Encoding.UTF8;
                string strJson = webClient.DownloadString(Url);
                //返回指定的编码格式
                byte[] Bytes = Encoding.UTF8.GetBytes(strJson);
                return Encoding.UTF8.GetString(Bytes, 0, Bytes.Length);
            }
        }
    }
}
