// Stand-in for the insurance centre (the /fsi/api/... calls ZJYBAPI.PostData makes) and for the
// store server's file service (/Manage/FileUpload/Upload, which BzFile.DoUpLoad and
// BzAjax.UploadFile post to). The centre knows the institutions in seed/insurance.json
// (FsiInstitutions: InstKey, InstSecret, InstCode) and checks each request's x-ca-key and
// x-ca-signature; each transaction is a handler added with Fsi(path, handler).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Server
    {
        /// <summary>Files joined or stored by /Manage/FileUpload/Upload, by stored path.</summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        /// <summary>Parts received so far, by UploadId and PartNumber.</summary>
        private readonly Dictionary<string, SortedDictionary<int, byte[]>> parts = new Dictionary<string, SortedDictionary<int, byte[]>>();

        void RegisterInsurance()
        {
            // 9001 签到: a sign number per sign-in, kept in FsiSignIns.
            Fsi("/fsi/api/signInSignOutService/signIn", (r, inst) =>
            {
                JArray signIns = Table("FsiSignIns");
                int id = NextId(signIns);
                string signNo = inst.Value<string>("InstCode") + DateTime.Now.ToString("yyyyMMdd") + id.ToString("D6");
                signIns.Add(new JObject
                {
                    ["Id"] = id,
                    ["InstKey"] = inst["InstKey"],
                    ["opter_no"] = r.Json.SelectToken("input.signIn.opter_no"),
                    ["sign_no"] = signNo
                });
                return FsiOk(r, new JObject { ["signinoutb"] = new JObject { ["sign_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["sign_no"] = signNo } });
            });
            // 9102 文件下载: the file named by file_qury_no (FsiFiles), zipped.
            Fsi("/fsi/api/fileupload/download", (r, inst) =>
            {
                string no = (string)r.Json.SelectToken("input.fsDownloadIn.file_qury_no");
                JToken file = Table("FsiFiles").FirstOrDefault(f => f.Value<string>("file_qury_no") == no);
                if (file == null) return FsiFail("文件不存在: " + no);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(file.Value<string>("filename")).Open(), new UTF8Encoding(false)))
                    {
                        w.Write(file.Value<string>("content"));
                    }
                    return new RawAnswer { ContentType = "application/zip", Bytes = ms.ToArray() };
                }
            });
            Open("/Manage/FileUpload/Upload", Upload);
        }

        /// <summary>
        /// Adds an insurance centre transaction at path (open, no login token). The request must
        /// carry a known institution's x-ca-key and the signature Sign computes for it, or the
        /// answer is FsiFail; then handler gets the request and the institution and answers
        /// (FsiOk, FsiFail or a RawAnswer).
        /// </summary>
        public void Fsi(string path, Func<Request, JObject, object> handler)
        {
            lock (gate) Open(path, r =>
            {
                string key = r.Headers["x-ca-key"];
                JObject inst = Table("FsiInstitutions").OfType<JObject>().FirstOrDefault(i => i.Value<string>("InstKey") == key);
                if (inst == null) return FsiFail("机构密钥不存在");
                if (r.Headers["x-ca-signature"] != Sign(key, inst.Value<string>("InstSecret"), r.Raw)) return FsiFail("签名校验失败");
                return handler(r, inst);
            });
        }

        /// <summary>The centre's reply envelope with output; inf_refmsgid echoes the request's msgid.</summary>
        public static JObject FsiOk(Request r, JToken output)
        {
            return new JObject
            {
                ["infcode"] = 0,
                ["inf_refmsgid"] = r.Json["msgid"],
                ["respond_time"] = DateTime.Now.ToString("yyyyMMddHHmmss"),
                ["err_msg"] = null,
                ["output"] = output
            };
        }

        public static JObject FsiFail(string message)
        {
            return new JObject { ["infcode"] = -1, ["err_msg"] = message, ["output"] = null };
        }

        /// <summary>
        /// The request signature, as the card reader library stand-in (stubs/native/CardReaderDLL.c)
        /// computes it: 64-bit FNV-1a over secret, 0, key, 0, body, 0, secret; then 75 steps of
        /// the LCG h = h * 6364136223846793005 + 1442695040888963407, each giving the base64
        /// character of the top 6 bits of h.
        /// </summary>
        public static string Sign(string key, string secret, byte[] body)
        {
            const string B64 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
            byte[] zero = { 0 };
            ulong h = 14695981039346656037UL;
            foreach (byte[] part in new[] { Encoding.UTF8.GetBytes(secret), zero, Encoding.UTF8.GetBytes(key), zero, body, zero, Encoding.UTF8.GetBytes(secret) })
            {
                foreach (byte b in part)
                {
                    h = unchecked((h ^ b) * 1099511628211UL);
                }
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 75; i++)
            {
                h = unchecked(h * 6364136223846793005UL + 1442695040888963407UL);
                sb.Append(B64[(int)(h >> 58)]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// With PartNumber (BzFile): checks the part against PartMd5, keeps it, and when all
        /// TotalNumber parts of the UploadId are in, joins them, checks FileMd5 and stores the file
        /// as FilePath/FileName. Without (BzAjax.UploadFile): stores the one file and answers its
        /// path in a list.
        /// </summary>
        private object Upload(Request r)
        {
            string fileName;
            byte[] data = FilePart(r, out fileName);
            if (data == null) return Fail("没有上传文件");
            if (r.Query["PartNumber"] == null)
            {
                string stored = "/Upload/" + DateTime.Now.ToString("yyyyMMdd") + "/" + Guid.NewGuid().ToString("N") + Path.GetExtension(fileName);
                return Ok(new[] { Keep(stored, data) });
            }
            if (Md5Hex(data) != (r.Query["PartMd5"] ?? "").ToLower()) return Fail("分片MD5校验失败");
            string uploadId = r.Query["UploadId"];
            SortedDictionary<int, byte[]> got;
            if (!parts.TryGetValue(uploadId, out got)) parts[uploadId] = got = new SortedDictionary<int, byte[]>();
            got[int.Parse(r.Query["PartNumber"])] = data;
            if (got.Count < int.Parse(r.Query["TotalNumber"])) return Ok(null);
            parts.Remove(uploadId);
            byte[] whole = got.Values.SelectMany(p => p).ToArray();
            if (Md5Hex(whole) != (r.Query["FileMd5"] ?? "").ToLower()) return Fail("文件MD5校验失败");
            return Ok(Keep(r.Query["FilePath"] + "/" + r.Query["FileName"], whole));
        }

        private string Keep(string path, byte[] data)
        {
            Files[path] = data;
            Console.WriteLine("上传文件 " + path + " (" + data.Length + " 字节)");
            return path;
        }

        /// <summary>The first file field of a multipart/form-data body, and its file name.</summary>
        private static byte[] FilePart(Request r, out string fileName)
        {
            fileName = null;
            int b = r.ContentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (b < 0) return null;
            // Latin-1 keeps one char per byte, so string positions are byte positions.
            Encoding latin = Encoding.GetEncoding(28591);
            string body = latin.GetString(r.Raw);
            string boundary = "--" + r.ContentType.Substring(b + 9).Trim('"');
            for (int at = body.IndexOf(boundary); at >= 0; at = body.IndexOf(boundary, at + boundary.Length))
            {
                int head = at + boundary.Length + 2;
                int start = body.IndexOf("\r\n\r\n", head);
                int end = start < 0 ? -1 : body.IndexOf("\r\n" + boundary, start);
                if (end < 0) return null;
                string headers = Encoding.UTF8.GetString(r.Raw, head, start - head);
                int fn = headers.IndexOf("filename=\"");
                if (fn < 0) continue;
                fileName = headers.Substring(fn + 10, headers.IndexOf('"', fn + 10) - fn - 10);
                return r.Raw.Skip(start + 4).Take(end - start - 4).ToArray();
            }
            return null;
        }
    }
}
