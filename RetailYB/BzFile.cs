/*
 * Uploads a local file to an HTTP file service, in numbered parts when it is larger than a size
 * limit. DoUpLoad hashes the whole file once and then passes each part to upload. upload puts the
 * part's own MD5, the file MD5 and an id shared by all parts into the query string, then checks
 * the JSON Status reply. GetdestFileName separately finds a free local path by adding a numbered
 * suffix.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using Pin.WinForm;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace RetailYB
{
    public static class BzFile
    {
        /// <summary>
        /// Returns the result of the last part attempted, so it is true only when every part sent
        /// was accepted; the loop stops at the first failure. The callback gets progress text after
        /// each accepted part, and only in the multi-part path.
        /// </summary>
        public static bool DoUpLoad(string FilePath, string FileServiceUrl, string UpLoadFilePath, int MaxUpLoadSize, Action<string> action)
        {
            using (FileStream fr = new FileStream(FilePath, FileMode.Open))
            {
                long allLength = fr.Length;

                string MD5File = GetMD5(fr);
                // One 32-hex-character id, with the hyphens removed, labels every part of this
                // upload.
                string UploadId = Guid.NewGuid().ToString().Replace("-", "");

                string fileName = Path.GetFileName(FilePath);
                // GetMD5 read the stream to its end, so without this reset the first Read would
                // get no bytes.
                fr.Position = 0;
                bool flag = false;
                if (allLength > MaxUpLoadSize)
                {
                    var filelen = fr.Length;
                    int skip = 0, per = 0;
                    int PartNumber = 1;
                    // Example: a 25,000,000-byte file with a limit of 10,000,000 gives 3 parts of
                    // 10,000,000, 10,000,000 and 5,000,000 bytes. A file of exactly the limit
                    // takes the single-part branch instead.
                    int TotalNumber = (int)Math.Ceiling((decimal)allLength / MaxUpLoadSize);
                    while (filelen > 0)
                    {
                        fr.Position = skip;    //移动文件流中的当前指针   
                        per = 0;
                        if (filelen < MaxUpLoadSize)
                        {
                            byte[] tempData = new byte[filelen];
                            per = fr.Read(tempData, 0, Convert.ToInt32(filelen));
                            flag = upload(fileName, PartNumber, TotalNumber, tempData, MD5File, UploadId, FileServiceUrl, UpLoadFilePath);
                        }
                        else
                        {
                            byte[] tempData = new byte[MaxUpLoadSize];
                            per = fr.Read(tempData, 0, MaxUpLoadSize);
                            flag = upload(fileName, PartNumber, TotalNumber, tempData, MD5File, UploadId, FileServiceUrl, UpLoadFilePath);
                        }

                        if (!flag)
                            break;
                        action(String.Format("完成{0}/{1}", PartNumber, TotalNumber));
                        // A Read that returns 0 means the file ended early; stopping here avoids
                        // looping forever with skip and filelen unchanged.
                        if (per == 0)
                            break;

                        skip += per;
                        filelen -= per;

                        PartNumber++;
                    }
                }
                else
                {
                    // An empty file still sends one zero-length part, numbered 1 of 1.
                    byte[] tempData = new byte[(int)allLength];
                    fr.Read(tempData, 0, (int)allLength);
                    flag = upload(fileName, 1, 1, tempData, MD5File, UploadId, FileServiceUrl, UpLoadFilePath);
                }
                return flag;
            }
        }
        /// <summary>
        /// Status 0 in the JSON reply means the part was accepted; 401 and any other code are
        /// logged and give false. A reply that is not JSON makes JObject.Parse throw out through
        /// DoUpLoad.
        /// </summary>
        static bool upload(string fileName, int partNumber, int totalParts, byte[] data, string contentmd5, string UploadId, string FileServiceUrl, string UpLoadFilePath)
        {
            StringBuilder UploadUrl = new StringBuilder();
            UploadUrl.Append(FileServiceUrl + string.Format("?PartNumber={0}", partNumber));
            UploadUrl.Append(string.Format("&TotalNumber={0}", totalParts));
            UploadUrl.Append(string.Format("&PartSize={0}", data.Length));
            // The name and path are escaped because they may hold spaces or non-ASCII characters;
            // the hashes and the id are plain hex and need no escaping.
            UploadUrl.Append("&FileName=" + Uri.EscapeDataString(fileName));
            UploadUrl.Append("&FileMd5=" + contentmd5);
            UploadUrl.Append("&PartMd5=" + GetMD5(data));
            UploadUrl.Append("&UploadId=" + UploadId);
            UploadUrl.Append("&FilePath=" + Uri.EscapeDataString(UpLoadFilePath));
            UploadUrl.Append("&token=YOUR_UPLOAD_TOKEN");
            string UploadResult = string.Empty;
            HttpRequestClient hrc = new HttpRequestClient();
            hrc.SetFieldValue("file", "pic", "application/octet-stream", data);
            hrc.Upload(UploadUrl.ToString(), out UploadResult);
            JObject jcResult = JObject.Parse(UploadResult);

            int code = jcResult.Value<int>("Status");
            if (code == 0)
                return true;
            if (code == 401)
            {
                BzLog.Info("登陆已过期,请退出重新登陆");
            }
            else
            {
                BzLog.Info(jcResult["ErrorMessage"].ToString());
            }
            return false;
        }
        /// <summary>
        /// Each hash byte becomes two lowercase hex digits, so the result is 32 characters long.
        /// </summary>
        static string GetMD5(byte[] file)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            var md5result = md5.ComputeHash(file);
            StringBuilder sb = new StringBuilder();
            for (int i=0; i< md5result.Length; i++)
            {
                sb.Append(md5result[i].ToString("x2"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// ComputeHash reads from the stream's current position to its end and leaves the stream
        /// there.
        /// </summary>
        static string GetMD5(FileStream file)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            var md5result = md5.ComputeHash(file);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < md5result.Length; i++)
            {
                sb.Append(md5result[i].ToString("x2"));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Number 0 tries the plain name first, and each clash retries with the next number. The
        /// name is always rebuilt from the original, so suffixes don't stack. Example: if a.txt and
        /// a(1).txt exist, the result is the path of a(2).txt.
        /// </summary>
        public static string GetdestFileName(string path, string FileName, int Number)
        {
            string oldFileName = FileName;
            if (Number != 0)
            {
                FileName = string.Format("{0}({1}){2}",
                    Path.GetFileNameWithoutExtension(oldFileName),
                    Number,
                    Path.GetExtension(oldFileName));
            }
            string destFilePath = Path.Combine(path, FileName);
            if (File.Exists(destFilePath))
            {
                Number++;
                return GetdestFileName(path, oldFileName, Number);
            }
            else
            {
                return destFilePath;
            }
        }
    }
}
