// Stand-in for the store server and the insurance centre: an HttpListener on 127.0.0.1 that
// keeps its state in memory, loaded from the JSON files in seed/, and computes each answer from
// the request. Seed files are read in name order; an array key that two files hold gets both
// files' rows. Each area of the API lives in its own Server.<Area>.cs file with a Register<Area>
// method; every such method is called at start.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    /// <summary>One HTTP request as the handlers see it.</summary>
    public class Request
    {
        public string Path;
        public NameValueCollection Query;
        public NameValueCollection Headers;
        public string ContentType;
        public byte[] Raw;
        public string Body;
        /// <summary>The body parsed as a JSON object; an empty object when the body is not one.</summary>
        public JObject Json;
        /// <summary>The logged-in session the token names, or null before login.</summary>
        public JObject Session;
    }

    /// <summary>A handler's answer when it is not the usual JSON envelope.</summary>
    public class RawAnswer
    {
        public int StatusCode = 200;
        public string ContentType = "application/octet-stream";
        public byte[] Bytes;
    }

    public partial class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Func<Request, object>> routes = new Dictionary<string, Func<Request, object>>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> open = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly object gate = new object();
        public readonly string Url;
        /// <summary>All state: the seed files' top-level keys merged, changed by the handlers.</summary>
        public readonly JObject Data = new JObject();
        /// <summary>Logged-in sessions by apploginid: {Key, UserId, ...}.</summary>
        public readonly Dictionary<string, JObject> Sessions = new Dictionary<string, JObject>();
        /// <summary>Every request seen, newest last, for checks in tests.</summary>
        public readonly List<Request> Log = new List<Request>();

        public Server(int port, string seedDir)
        {
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            foreach (string file in Directory.GetFiles(seedDir, "*.json").OrderBy(f => f))
            {
                foreach (var p in JObject.Parse(File.ReadAllText(file, Encoding.UTF8)).Properties())
                {
                    // Two seed files may each add rows to one table.
                    if (Data[p.Name] is JArray rows && p.Value is JArray more) rows.Merge(more);
                    else Data[p.Name] = p.Value;
                }
            }
            foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(m => m.Name.StartsWith("Register") && m.GetParameters().Length == 0).OrderBy(m => m.Name))
            {
                m.Invoke(this, null);
            }
        }

        /// <summary>A route that needs a valid login token.</summary>
        protected void Route(string path, Func<Request, object> handler)
        {
            routes[path] = handler;
        }

        /// <summary>A route that answers without a token (before login, or the tray program).</summary>
        protected void Open(string path, Func<Request, object> handler)
        {
            routes[path] = handler;
            open.Add(path);
        }

        public void Start()
        {
            listener.Start();
            Thread t = new Thread(Loop) { IsBackground = true };
            t.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            byte[] bytes;
            string type = "application/json; charset=utf-8";
            int code = 200;
            try
            {
                Request req = Read(ctx.Request);
                object answer;
                lock (gate)
                {
                    Log.Add(req);
                    answer = Dispatch(req);
                }
                RawAnswer raw = answer as RawAnswer;
                if (raw != null)
                {
                    bytes = raw.Bytes;
                    type = raw.ContentType;
                    code = raw.StatusCode;
                }
                else
                {
                    bytes = Encoding.UTF8.GetBytes(((JToken)answer).ToString());
                }
            }
            catch (Exception ex)
            {
                bytes = Encoding.UTF8.GetBytes(Fail(ex.Message).ToString());
            }
            try
            {
                ctx.Response.StatusCode = code;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        private static Request Read(HttpListenerRequest r)
        {
            Request req = new Request
            {
                Path = r.Url.AbsolutePath.TrimEnd('/'),
                Query = HttpUtility.ParseQueryString(r.Url.Query),
                Headers = r.Headers,
                ContentType = r.ContentType ?? ""
            };
            using (MemoryStream ms = new MemoryStream())
            {
                r.InputStream.CopyTo(ms);
                req.Raw = ms.ToArray();
            }
            req.Body = Encoding.UTF8.GetString(req.Raw);
            try { req.Json = JObject.Parse(req.Body); }
            catch (Exception) { req.Json = new JObject(); }
            return req;
        }

        private object Dispatch(Request req)
        {
            Func<Request, object> handler;
            if (!routes.TryGetValue(req.Path, out handler))
            {
                return Fail("未知接口 " + req.Path);
            }
            req.Session = CheckToken(req.Query["token"]);
            if (!open.Contains(req.Path) && req.Session == null)
            {
                return Fail("登陆已过期", 401);
            }
            return handler(req);
        }

        /// <summary>
        /// The client's token is 16 random characters, the lowercase MD5-16 of those characters
        /// plus the session key, then the apploginid; a token that does not check out names no
        /// session.
        /// </summary>
        private JObject CheckToken(string token)
        {
            if (string.IsNullOrEmpty(token) || token.Length <= 32) return null;
            JObject session;
            if (!Sessions.TryGetValue(token.Substring(32), out session)) return null;
            string a = token.Substring(0, 16);
            return Md5Str16(a + session.Value<string>("Key")).ToLower() == token.Substring(16, 16) ? session : null;
        }

        public static JObject Ok(object data)
        {
            return new JObject { ["Status"] = 0, ["Data"] = data == null ? JValue.CreateNull() : JToken.FromObject(data), ["ErrorMessage"] = "" };
        }

        public static JObject Fail(string message, int status = 1)
        {
            return new JObject { ["Status"] = status, ["Data"] = JValue.CreateNull(), ["ErrorMessage"] = message };
        }

        /// <summary>The array under a top-level key of Data, created when missing.</summary>
        public JArray Table(string name)
        {
            JArray t = Data[name] as JArray;
            if (t == null)
            {
                t = new JArray();
                Data[name] = t;
            }
            return t;
        }

        /// <summary>The next free Id of a table.</summary>
        public int NextId(JArray table)
        {
            return table.Count == 0 ? 1 : table.Max(r => r.Value<int?>("Id") ?? 0) + 1;
        }

        public static string Md5Str16(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(text)), 4, 8).Replace("-", null);
            }
        }

        public static string Md5Hex(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLower();
            }
        }
    }
}
