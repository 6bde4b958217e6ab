/*
 * Unit tests for the Pin.WinForm helper library, each working on its own data: rounding, SQLite
 * access, JSON files, version numbers, times, list extensions, DES login encryption, logging, file
 * hashing, grid columns and number checks. BzAjax and HttpRequestClient are tested in a separate
 * class placed in a collection with parallel runs turned off, because BzAjax holds its address and
 * login in statics. That class starts its own HttpListener on a free port and records every path
 * and body it receives, so tests can check what was sent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Makes a fresh folder under the temp path on each call, so tests never share files.
        /// Nothing deletes it afterwards.
        /// </summary>
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "LibraryTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void BzMathRoundsHalfAwayFromZero()
        {
            // Half away from zero: 2.345 goes to 2.35 and -2.345 to -2.35. Math.Round's default
            // banker's rounding would give 2.34.
            Assert.Equal(2.35m, BzMath.Round(2.345m, 2));
            Assert.Equal(-2.35m, BzMath.Round(-2.345m, 2));
        }

        [Fact]
        public void BzSQLiteBindsParametersAndNulls()
        {
            // BzSQLite keeps its connection string in a static member, so each run points it at a
            // new database file.
            BzSQLite.connectionString = "Data Source=" + Path.Combine(TempDir(), "t.db");
            BzSQLite.ExecuteSql("CREATE TABLE T (Id INTEGER, Name, Qty)");
            // A C# null value binds as SQL NULL.
            Assert.Equal(1, BzSQLite.ExecuteSql("INSERT INTO T VALUES (@Id, @Name, @Qty)",
                new[] { new SQLiteParameter("@Id", 1), new SQLiteParameter("@Name", "甲'); DROP TABLE T; --"), new SQLiteParameter("@Qty", null) }));
            // From a JObject every value binds as text and a JSON null as "".
            BzSQLite.ExecuteSql("INSERT INTO T VALUES (@Id, @Name, @Qty)",
                BzSQLite.GetParameter(new JObject { ["Id"] = 2, ["Name"] = null, ["Qty"] = 3 }));
            // From a Hashtable null stays NULL and DBNull becomes "".
            BzSQLite.ExecuteSql("INSERT INTO T VALUES (@Id, @Name, @Qty)",
                BzSQLite.GetParameter(new Hashtable { ["Id"] = 3, ["Name"] = null, ["Qty"] = DBNull.Value }));

            // typeof() shows the storage class each bound value took.
            DataTable dt = BzSQLite.GetDataTable("SELECT Id, Name, typeof(Name) AS tn, Qty, typeof(Qty) AS tq FROM T WHERE Id >= @Id ORDER BY Id",
                new[] { new SQLiteParameter("@Id", 1) });
            Assert.Equal("甲'); DROP TABLE T; --", dt.Rows[0]["Name"]);
            // Row 1's Qty is null. Row 2 has Qty "3" and Name "", both stored as text. Row 3 has
            // Qty "" as text and Name null.
            Assert.Equal(new object[] { "null", "text", "3", "text", "", "text", "", "null" },
                new[] { dt.Rows[0]["tq"], dt.Rows[1]["tq"], dt.Rows[1]["Qty"], dt.Rows[1]["tn"], dt.Rows[1]["Name"], dt.Rows[2]["tq"], dt.Rows[2]["Qty"], dt.Rows[2]["tn"] });

            // A NULL cell and no row at all both give null.
            Assert.Null(BzSQLite.GetSingle("SELECT Qty FROM T WHERE Id = @Id", new[] { new SQLiteParameter("@Id", 1) }));
            Assert.Null(BzSQLite.GetSingle("SELECT Qty FROM T WHERE Id = 99"));
            // COUNT comes back as a long, because SQLite returns integers as 64-bit values.
            Assert.Equal(3L, BzSQLite.GetSingle("SELECT COUNT(*) FROM T"));
            // The data set's table is named ds.
            Assert.Equal(3, BzSQLite.GetDataSet("SELECT * FROM T").Tables["ds"].Rows.Count);
            // The proc helpers run their text as SQLite has no stored procedures.
            Assert.Equal(1, BzSQLite.ExecuteProc("UPDATE T SET Qty = @Qty WHERE Id = @Id", new[] { new SQLiteParameter("@Qty", 5), new SQLiteParameter("@Id", 1) }));
            Assert.Equal(5L, BzSQLite.GetProcSingle("SELECT Qty FROM T WHERE Id = @Id", new[] { new SQLiteParameter("@Id", 1) }));
            // The unparameterised reads rewrap SQLite errors as a plain Exception.
            Exception ex = Assert.ThrowsAny<Exception>(() => BzSQLite.GetDataTable("SELECT * FROM Missing"));
            // The exception is exactly Exception, not a subclass.
            Assert.Equal(typeof(Exception), ex.GetType());
            Assert.Contains("Missing", ex.Message);
        }

        [Fact]
        public void BzJsonMissingAndEmptyFilesAndRoundTrip()
        {
            string dir = TempDir();
            string missing = Path.Combine(dir, "Config", "a.json");
            // Reading a missing file gives an empty object and creates the file, Config folder
            // included, holding {}.
            Assert.Empty(BzJson.ReadJson(missing));
            Assert.Equal("{}", File.ReadAllText(missing).Trim());
            // A missing array file gives an empty array.
            Assert.Empty(BzJson.ReadJarray(Path.Combine(dir, "b.json")));

            string empty = Path.Combine(dir, "empty.json");
            // A file holding only spaces reads as empty for both readers.
            File.WriteAllText(empty, "  ");
            Assert.Empty(BzJson.ReadJson(empty));
            Assert.Empty(BzJson.ReadJarray(empty));

            // Dates are written as new Date(...) and read back; nulls are left out; a rewrite
            // replaces the whole file.
            BzJson.WriteJson(missing, new { ApiUrl = "http://127.0.0.1:1/long/value/to/overwrite", Gone = (string)null });
            DateTime when = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            // The first write is longer than this one, so any leftover tail from it would spoil
            // the read below.
            BzJson.WriteJson(missing, new { ApiUrl = "x", When = when, Gone = (string)null });
            Assert.Contains("new Date(", File.ReadAllText(missing));
            JObject read = BzJson.ReadJson(missing);
            // Only ApiUrl and When remain, because the null Gone was not written.
            Assert.Equal(new[] { "ApiUrl", "When" }, new List<string>(((IDictionary<string, JToken>)read).Keys));
            Assert.Equal("x", read.Value<string>("ApiUrl"));
            // Compared in UTC, since the value read back may come in local time.
            Assert.Equal(when, read.Value<DateTime>("When").ToUniversalTime());
        }

        [Fact]
        public void BzVersionComparesSameLengthVersions()
        {
            // Each part after the first gets four digits: 1, 0002 and 0010 make 100020010. So
            // 2.0.0 (200000000) beats 1.9999.9999 (199999999).
            Assert.Equal(100020010L, BzVersion.VersionNumber("1.2.10"));
            Assert.True(BzVersion.VersionNumber("1.2.10") > BzVersion.VersionNumber("1.2.9"));
            Assert.True(BzVersion.VersionNumber("2.0.0") > BzVersion.VersionNumber("1.9999.9999"));
        }

        [Fact]
        public void BzTimeStampsAndDifferences()
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // Seconds and milliseconds since the Unix epoch, within two seconds of now.
            Assert.InRange(BzTime.UnixStamp(), now - 2, now + 2);
            Assert.InRange(BzTime.UnixStampLong(), now * 1000 - 2000, now * 1000 + 2000);
            DateTime local = DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime;
            // A local time converts back to the same stamp.
            Assert.Equal(1700000000, BzTime.UnixStampDate(local));
            Assert.Equal(1700000000500L, BzTime.UnixStampLongDate(local.AddMilliseconds(500)));
            // No time zone change on the way back.
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20), BzTime.ParseFromTimestamp(1700000000));
            // DateDiff gives the same positive span in either order.
            DateTime a = new DateTime(2024, 1, 1, 8, 0, 0), b = a.AddMinutes(90);
            Assert.Equal(TimeSpan.FromMinutes(90), BzTime.DateDiff(a, b));
            Assert.Equal(TimeSpan.FromMinutes(90), BzTime.DateDiff(b, a));
        }

        /// <summary>
        /// A line with a key and a price for the list extension test.
        /// </summary>
        private class Line
        {
            public int PID;
            public decimal Price;
        }

        [Fact]
        public void ListExtensionMergesJoinsAndTotals()
        {
            List<Line> lines = new List<Line> { new Line { PID = 1, Price = 1.5m }, new Line { PID = 2, Price = 2m }, new Line { PID = 3, Price = 0.25m } };
            List<KeyValuePair<int, decimal>> prices = new List<KeyValuePair<int, decimal>> { new KeyValuePair<int, decimal>(3, 9m), new KeyValuePair<int, decimal>(1, 7m), new KeyValuePair<int, decimal>(5, 1m) };
            // Merge pairs lines and prices by key. PID 1 gets 7 and PID 3 gets 9. PID 2 has no
            // price and keeps 2. Key 5 has no line and is ignored.
            lines.Merge(prices, l => l.PID, p => p.Key, (l, p) => l.Price = p.Value);
            Assert.Equal(new[] { 7m, 2m, 9m }, lines.GetIdList(l => l.Price));
            // GetIds joins the keys with commas; empty and null lists give an empty string.
            Assert.Equal("1,2,3", lines.GetIds(l => l.PID));
            Assert.Equal("2,3", lines.Where(l => l.PID > 1).GetIds(l => l.PID));
            Assert.Equal("", new List<Line>().GetIds(l => l.PID));
            Assert.Equal("", ((List<Line>)null).GetIds(l => l.PID));
            Assert.Empty(((List<Line>)null).GetIdList(l => l.PID));
            // 7 + 2 + 9 = 18.
            Assert.Equal(18m, lines.GetTotal(l => l.Price));
        }

        [Fact]
        public void DesHelperResultCanBeDecryptedFromItsSeed()
        {
            // The key as frmLogin builds it: "MD5_16(seed) seed".
            string seed = Guid.NewGuid().ToString().Replace("-", "");
            string text = Md5Helper.Md5Str16("密码ABC");
            // The key argument is the uppercase MD5-16 of the seed, a space, then the seed.
            string result = DesHelper.DesEncrypt(text, Md5Helper.Md5Str16(seed).ToUpper() + " " + seed);

            // What the server does: take the seed from the result, recompute the check string,
            // its first 8 characters are the DES key and the next 8 the IV.
            string[] parts = result.Split(' ');
            // The result is the Base64 cipher text, a space, then the seed in clear.
            Assert.Equal(seed, parts[1]);
            string check = Md5Helper.Md5Str16(parts[1]).ToUpper();
            byte[] cipher = Convert.FromBase64String(parts[0]);
            Assert.NotEqual(text, Encoding.UTF8.GetString(cipher));
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                // DES takes an 8-byte key and IV: the first and second halves of the 16-character
                // check string.
                des.Key = Encoding.ASCII.GetBytes(check.Substring(0, 8));
                des.IV = Encoding.ASCII.GetBytes(check.Substring(8, 8));
                byte[] plain = des.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length);
                Assert.Equal(text, Encoding.UTF8.GetString(plain));
            }
        }

        [Fact]
        public void BzLogWritesTheTimeBeforeTheMessage()
        {
            string marker = Guid.NewGuid().ToString("N");
            BzLog.Debug(marker);
            // Flushing makes NLog write the line before the file is read.
            NLog.LogManager.Flush();
            // Single fails if the marker appears in no line or in more than one.
            string line = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"), "Debug*.txt")
                .SelectMany(File.ReadAllLines).Single(l => l.EndsWith(marker));
            // The line is the time as hh:mm:ss, a space, then the message.
            Assert.Matches(@"^\d\d:\d\d:\d\d " + marker + "$", line);
        }

        [Fact]
        public void BzHardwareHashesAFileOthersAreReading()
        {
            string file = Path.Combine(TempDir(), "id.dll");
            File.WriteAllText(file, "abc");
            // Another reader keeps the file open with read sharing, so the hash has to open it
            // without exclusive access.
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", BzHardware.GetMD5HashFromFile(file));
        }

        [Fact]
        public void BzDgvImageColumnsAreBoundAndNamedByTheirField()
        {
            DataGridView grid = new DataGridView();
            // NewImageColumn names the column after its field and uses the title as its header.
            grid.Columns.Add(BzDgv.NewImageColumn("图一", "Pic1", null, 20));
            grid.Columns.Add(BzDgv.NewImageColumn("图二", "Pic2", null, 20));
            Assert.Equal(new[] { "图一", "Pic1", "图二", "Pic2" },
                new[] { grid.Columns["Pic1"].HeaderText, grid.Columns["Pic1"].DataPropertyName, grid.Columns["Pic2"].HeaderText, grid.Columns["Pic2"].DataPropertyName });
        }

        [Fact]
        public void RegValidateIsNumeric()
        {
            // A sign, a leading point or a trailing point still counts as a number.
            foreach (string s in new[] { "12", "-3.5", "+0.25", ".5", "12." })
                Assert.True(RegValidate.IsNumeric(s), s);
            // Null, empty text, letters, two points, an exponent, a lone sign, a unit and
            // full-width digits are all rejected.
            foreach (string s in new[] { null, "", "abc", "1.2.3", "1e5", "-", "12元", "１２" })
                Assert.False(RegValidate.IsNumeric(s), s);
        }
    }

    /// <summary>
    /// Tests in this collection do not run alongside others, so BzAjax's static address and login
    /// do not change under a running test.
    /// </summary>
    [CollectionDefinition("BzAjax", DisableParallelization = true)]
    public class BzAjaxCollection { }

    /// <summary>
    /// BzAjax keeps its address and login in statics, so these tests run alone, against a small
    /// HttpListener of their own that answers by path and records each request.
    /// </summary>
    [Collection("BzAjax")]
    public class BzAjaxTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Each request's path with its query, and its raw body, in arrival order. Both lists are
        /// guarded by locking urls.
        /// </summary>
        private readonly List<string> urls = new List<string>();
        private readonly List<byte[]> bodies = new List<byte[]>();
        private readonly string url;
        /// <summary>
        /// Read when the object is made, before the constructor changes ApiUrl, and restored in
        /// Dispose.
        /// </summary>
        private readonly string oldApiUrl = BzAjax.ApiUrl, oldLoginId = BzAjax.apploginid, oldKey = BzAjax.key;

        public BzAjaxTests()
        {
            // Binding to port 0 lets the system pick a free port. The port is released and then
            // given to the HttpListener.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(url + "/");
            listener.Start();
            // Requests are answered one at a time on a background thread, so the recorded order
            // matches arrival.
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { return; }
                    Answer(ctx);
                }
            }) { IsBackground = true }.Start();
            BzAjax.ApiUrl = url;
        }

        private void Answer(HttpListenerContext ctx)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ctx.Request.InputStream.CopyTo(ms);
                lock (urls)
                {
                    urls.Add(ctx.Request.Url.PathAndQuery);
                    bodies.Add(ms.ToArray());
                }
            }
            string path = ctx.Request.Url.AbsolutePath;
            // /ok gives an object and /list an array, /expired gives status 401, and any other
            // path gives a logical error with status 3.
            string json = path == "/ok" ? "{\"Status\":0,\"Data\":{\"Name\":\"甲\",\"Qty\":2},\"ErrorMessage\":\"\"}"
                : path == "/list" ? "{\"Status\":0,\"Data\":[1,2],\"ErrorMessage\":\"\"}"
                : path == "/expired" ? "{\"Status\":401,\"Data\":null,\"ErrorMessage\":\"x\"}"
                : "{\"Status\":3,\"Data\":null,\"ErrorMessage\":\"库存不足\"}";
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            // /broken falls through to the status-3 body, but with HTTP 500.
            ctx.Response.StatusCode = path == "/broken" ? 500 : 200;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
            BzAjax.ApiUrl = oldApiUrl;
            BzAjax.apploginid = oldLoginId;
            BzAjax.key = oldKey;
        }

        [Fact]
        public void EnvelopeGivesDataOrThrows()
        {
            // An empty apploginid means not logged in.
            BzAjax.apploginid = "";
            JObject data = BzAjax.Post("/ok", new JObject { ["PID"] = 1 });
            Assert.Equal("甲", data.Value<string>("Name"));
            // The body is the posted JObject as JSON.
            Assert.Equal("{\"PID\":1}", JObject.Parse(Encoding.UTF8.GetString(bodies[0])).ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(2, BzAjax.PostJArray("/list", new JObject()).Count);
            // Status 401 becomes a BzException with a fixed re-login message, not the server's
            // text.
            Assert.Equal("登陆已过期,请退出重新登陆", Assert.Throws<BzException>(() => BzAjax.PostToString("/expired", new JObject())).Message);
            // Any other non-zero status gives the server's ErrorMessage and the LogicalError code.
            BzException ex = Assert.Throws<BzException>(() => BzAjax.PostModel<JObject>("/fail", new JObject()));
            Assert.Equal("库存不足", ex.Message);
            Assert.Equal(BzExceptionCode.LogicalError, ex.ExceptionCode);
            // Before login no token is sent.
            Assert.Equal(new[] { "/ok", "/list", "/expired", "/fail" }, urls.ToArray());
        }

        [Fact]
        public void TokenCarriesHashOfKeyAndLoginId()
        {
            // The token has the layout the stub server's CheckToken takes apart: 16 random
            // characters, the lowercase MD5-16 of them plus the key, then the login id.
            BzAjax.apploginid = "LOGIN42";
            BzAjax.key = "SESSIONKEY";
            BzAjax.Post("/ok", new JObject());
            // A path that already has a query gets the token after &; otherwise it comes after ?.
            BzAjax.Post("/ok?PID=5", new JObject());
            Assert.StartsWith("/ok?token=", urls[0]);
            Assert.StartsWith("/ok?PID=5&token=", urls[1]);
            foreach (string u in urls)
            {
                string token = u.Substring(u.IndexOf("token=") + 6);
                Assert.Equal(16 + 16 + "LOGIN42".Length, token.Length);
                string a = token.Substring(0, 16);
                Assert.Equal(Md5Helper.Md5Str16(a + "SESSIONKEY").ToLower(), token.Substring(16, 16));
                Assert.EndsWith("LOGIN42", token);
            }
            // The random part differs between calls. It sits right after token=, at offset 10 in
            // the first URL and 16 in the second.
            Assert.NotEqual(urls[0].Substring(10, 16), urls[1].Substring(16, 16));
        }

        [Fact]
        public void HttpRequestClientPostsMultipartFile()
        {
            HttpRequestClient client = new HttpRequestClient();
            // Bytes 0 and 255 and a CRLF check that the file is sent byte for byte.
            byte[] data = { 0, 1, 2, 255, 13, 10 };
            client.SetFieldValue("file", "pic", "application/octet-stream", data);
            string result;
            // Upload returns true on an HTTP success and gives the reply text in result.
            Assert.True(client.Upload(url + "/ok?PartNumber=1", out result));
            Assert.Equal("甲", JObject.Parse(result)["Data"].Value<string>("Name"));
            // ISO-8859-1 maps each byte to one character, so raw bytes can be compared as text.
            string body = Encoding.GetEncoding("ISO-8859-1").GetString(bodies[0]);
            Assert.Contains("Content-Disposition: form-data; name=\"file\"; filename=\"pic\"\r\nContent-Type: application/octet-stream\r\n\r\n"
                + Encoding.GetEncoding("ISO-8859-1").GetString(data) + "\r\n--", body);
            // The body ends with the closing boundary's -- and a CRLF.
            Assert.EndsWith("--\r\n", body);
            // An HTTP failure gives false and the error text.
            Assert.False(client.Upload(url + "/broken", out result));
            Assert.Contains("500", result);
        }
    }
}
