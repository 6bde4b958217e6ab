/*
 * Sends JSON requests to an HTTP API and unwraps the envelope it replies with. PostString puts
 * ApiUrl in front of the relative URL and adds a token once apploginid is set. It then posts the
 * UTF-8 body with a User-Agent that carries the machine id, and returns the raw reply text. The
 * wrappers parse that reply as an object with Status, Data and ErrorMessage. Status 0 yields Data
 * in the shape each wrapper needs, 401 throws a BzException with a fixed login-expired message,
 * and any other value throws a BzException with the server's ErrorMessage. ApiUrl, apploginid and
 * key are shared static state, so they must be set before the calls that use them.
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Pin.WinForm
{
    public static class BzAjax
    {
        /// <summary>
        /// Base address put in front of every relative URL that passes through GetKey; it is joined
        /// by plain concatenation, so any slash between the two must come from one of them.
        /// </summary>
        public static string ApiUrl = "";
        /// <summary>
        /// Empty means not logged in, and GetKey then adds no token; once set, it is appended to
        /// the end of every token.
        /// </summary>
        public static string apploginid = "";
        /// <summary>
        /// Appended to the random nonce before hashing in GetKey; within this class it is only
        /// hashed and never put into a URL itself.
        /// </summary>
        public static string key = "";
        /// <summary>
        /// Read once in the static constructor from BzHardware.ComputerId and sent in PostString's
        /// User-Agent header.
        /// </summary>
        private static string ComputerId = "";
        static BzAjax()
        {
            ComputerId = GetComputerId();
        }
        public static string PostString(string Url, string postData)
        {
            Cursor.Current = Cursors.WaitCursor;
           
            Url = GetKey(Url);
            using (WebClient Client = new WebClient())
            {
                Client.Headers[HttpRequestHeader.ContentType] = "application/json";
                Client.Headers[HttpRequestHeader.Accept] = "application/json";
                Client.Headers.Add("User-Agent", ComputerId + "/hfsalechrome");
                byte[] parameters = System.Text.Encoding.UTF8.GetBytes(postData);
                // WebClient.UploadData throws WebException on a non-success HTTP status, so the
                // wrappers only parse replies that arrived with a success status, and a 401 here
                // is the envelope's Status field.
                byte[] responseBytes = Client.UploadData(Url, "POST", parameters);
                string strResult = Encoding.UTF8.GetString(responseBytes, 0, responseBytes.Length);
                Cursor.Current = Cursors.Default;
                return strResult;
            }
        }
        private static string GetComputerId()
        {
            return BzHardware.ComputerId;
        }

        public static string PostToString(string Url, JObject postData)
        {
            // Data is returned as JSON text, so an object or array comes back serialized and a
            // string value comes back without quotes.
            JObject result = JObject.Parse(PostString(Url, postData.ToString()));
            int rs = result.Value<int>("Status");
            if (rs == 0)
                return result["Data"].ToString();
            else if (rs == 401)
                throw new BzException("登陆已过期,请退出重新登陆");
            else
                throw new BzException(result["ErrorMessage"].ToString());
        }

        /// <summary>
        /// JToken.Value&lt;T&gt; converts a scalar Data such as a number, string or bool; PostModel
        /// is the variant for objects.
        /// </summary>
        public static T Post<T>(string Url, JObject postData)
        {
            JObject result = JObject.Parse(PostString(Url, postData.ToString()));
            int rs = result.Value<int>("Status");
            if (rs == 0)
                return result["Data"].Value<T>();
            else if (rs == 401)
                throw new BzException("登陆已过期,请退出重新登陆");
            else
                throw new BzException(result["ErrorMessage"].ToString());
        }

        /// <summary>
        /// Same as Post&lt;T&gt; with an empty request body.
        /// </summary>
        public static T Post<T>(string Url)
        {
            JObject result = JObject.Parse(PostString(Url, ""));
            int rs = result.Value<int>("Status");
            if (rs == 0)
                return result["Data"].Value<T>();
            else if (rs == 401)
                throw new BzException("登陆已过期,请退出重新登陆");
            else
                throw new BzException(result["ErrorMessage"].ToString());
        }

        /// <summary>
        /// Re-serializes Data and deserializes it into T with Json.NET, so T may be a class whose
        /// properties match the Data fields.
        /// </summary>
        public static T PostModel<T>(string Url, JObject postData)
        {
            JObject result = JObject.Parse(PostString(Url, postData.ToString()));
            int rs = result.Value<int>("Status");
            if (rs == 0)
                return JsonConvert.DeserializeObject<T>(result["Data"].ToString());
            else if (rs == 401)
                throw new BzException("登陆已过期,请退出重新登陆");
            else
                throw new BzException(result["ErrorMessage"].ToString());
        }

        public static JObject Post(string Url, JObject postData)
        {
            JObject result = JObject.Parse(PostString(Url, postData.ToString()));
            int rs = result.Value<int>("Status");
            if (rs == 0)
                return result.Value<JObject>("Data");
            else if (rs == 401)
                throw new BzException("登陆已过期,请退出重新登陆");
            else
                throw new BzException(result["ErrorMessage"].ToString());
        }

        public static JObject Post(string Url)
        {
            JObject result = JObject.Parse(PostString(Url, ""));
            int rs = result.Value<int>("Status");
            if (rs == 0)
                return result.Value<JObject>("Data");
            else if (rs == 401)
                throw new BzException("登陆已过期,请退出重新登陆");
            else
                throw new BzException(result["ErrorMessage"].ToString());
        }

        public static JArray PostJArray(string Url, JObject postData)
        {
            JObject result = JObject.Parse(PostString(Url, postData.ToString()));
            int rs = result.Value<int>("Status");
            if (rs == 0)
                return result.Value<JArray>("Data");
            else if (rs == 401)
                throw new BzException("登陆已过期,请退出重新登陆");
            else
                throw new BzException(result["ErrorMessage"].ToString());
        }
        /// <summary>
        /// 把连接地址处理为带检验token的地址
        /// </summary>
        /// <param name="Url"></param>
        /// <returns></returns>
        private static string GetKey(string Url)
        {
            if (apploginid == "") return ApiUrl + Url;
            // The nonce is the first 16 hex characters of a fresh GUID with its dashes removed, so
            // each request carries a different token.
            string a = System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);
            string s = a + key;
            // The token is the nonce, then this lower-cased digest, then apploginid, joined with
            // no separators.
            s = Md5Helper.Md5Str16(s).ToLower();
            // The token is added with & when the URL already has a query string and with ?
            // otherwise: "/a?x=1" becomes ApiUrl + "/a?x=1&token=...".
            if (Url.Contains("?")) return ApiUrl + Url + "&token=" + a + s + apploginid;
            return ApiUrl + Url + "?token=" + a + s + apploginid;
        }

        /// <summary>
        /// Sends the file with WebClient.UploadFile as multipart form data and returns the first
        /// element of the Data array as text; a missing path throws a plain Exception with a
        /// file-not-found message before any request is made.
        /// </summary>
        public static string UploadFile(string Url, string strFileName)
        {
            Cursor.Current = Cursors.WaitCursor;       
            Url = GetKey(Url);
            using (WebClient Client = new WebClient())
            { 
                if (File.Exists(strFileName))
                {
                    byte[] responseBytes = Client.UploadFile(Url, "POST", strFileName);
                    string strResult = Encoding.UTF8.GetString(responseBytes, 0, responseBytes.Length);
                    Cursor.Current = Cursors.Default;                    
                    JObject result = JObject.Parse(strResult);
                    int rs = result.Value<int>("Status");
                    if (rs == 0)
                        return result.Value<JArray>("Data")[0].ToString();
                    else if (rs == 401)
                        throw new BzException("登陆已过期,请退出重新登陆");
                    else
                        throw new BzException(result["ErrorMessage"].ToString());
                }
                else
                    throw new Exception("文件不存在");
            }
        }

        /// <summary>
        /// Posts to the given absolute url as is, without ApiUrl, token or the machine User-Agent,
        /// and unwraps the reply the same way Post does.
        /// </summary>
        public static JObject CheckVersion(string url, JObject postData)
        {
            Cursor.Current = Cursors.WaitCursor;
            using (WebClient Client = new WebClient())
            {
                Client.Headers[HttpRequestHeader.ContentType] = "application/json";
                Client.Headers[HttpRequestHeader.Accept] = "application/json";
                byte[] parameters = System.Text.Encoding.UTF8.GetBytes(postData.ToString());
                byte[] responseBytes = Client.UploadData(url, "POST", parameters);
                string strResult = Encoding.UTF8.GetString(responseBytes, 0, responseBytes.Length);
                Cursor.Current = Cursors.Default;
                JObject result = JObject.Parse(strResult);
                int rs = result.Value<int>("Status");
                if (rs == 0)
                    return result.Value<JObject>("Data");
                else if (rs == 401)
                    throw new BzException("登陆已过期,请退出重新登陆");
                else
                    throw new BzException(result["ErrorMessage"].ToString());
            }
        }
    }
}
