/*
 * Tests the tray program's form and its insurance task handling against the stub server. Tasks are
 * queued on the stub with AddYBTask. Tick calls a tray tick method on a new, unshown form while
 * YBConfig points the settings at the stub, and polls until the task's Done field appears. The
 * tests then check the reply stored on the task, the stub's tables and uploaded files, and the log
 * files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RetailYB;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>The tray program: start, tray, and its insurance task cycles against the stub server.</summary>
    public class TrayTests
    {
        /// <summary>
        /// Each task's message has infno equal to the apply code and msgid "M" plus the code. The
        /// JObject the stub returns later gains the Done and Reply fields read by the tests.
        /// </summary>
        private static JObject ZJTask(string applyCode, JObject input)
        {
            return Stub.Server.AddYBTask(new JObject
            {
                ["InstKey"] = "P33010000001",
                ["InstSecret"] = "yb-secret-0001",
                ["ApplyCode"] = applyCode,
                ["Data"] = new JObject { ["infno"] = applyCode, ["msgid"] = "M" + applyCode, ["input"] = input }
            });
        }

        /// <summary>
        /// Does a timer tick's work on a tray form, with its settings pointed at the stub server, and
        /// waits until done holds (a tick of the timer a shown tray form starts may do it instead).
        /// </summary>
        private static void Tick(Action<frmMain> work, Func<bool> done)
        {
            // Created but not shown.
            frmMain tray = Ui.Run(() => new frmMain());
            try
            {
                using (new YBConfig())
                {
                    work(tray);
                    // Polls up to 100 times at 100 ms, about ten seconds; the final check comes
                    // after the config is put back and the form is disposed.
                    for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(100);
                }
            }
            finally
            {
                Ui.Run(() => tray.Dispose());
            }
            Assert.True(done());
        }

        [Fact]
        public void StartsInTrayAndExits()
        {
            // Shown, then given 100 ms of message pumping so that its load can move it to the
            // tray.
            frmMain tray = Ui.Run(() =>
            {
                frmMain f = new frmMain();
                f.Show();
                return f;
            });
            Ui.Pump(100);
            Ui.Run(() =>
            {
                NotifyIcon icon = Reflect.Get<NotifyIcon>(tray, "notifyIcon1");
                Assert.False(tray.Visible);
                Assert.True(icon.Visible);
                // The exit menu item disposes the form.
                Reflect.Get<ToolStripMenuItem>(tray, "退出ToolStripMenuItem").PerformClick();
                Assert.True(tray.IsDisposed);
            });
        }

        [Fact]
        public void TickRelaysChainedTasksAndUploadsTheDownloadedZip()
        {
            JObject signIn = ZJTask("9001", new JObject { ["signIn"] = new JObject { ["opter_no"] = "007", ["opter_name"] = "王药师" } });
            JObject download = ZJTask("9102", new JObject { ["fsDownloadIn"] = new JObject { ["file_qury_no"] = "F0001", ["filename"] = "ypml.txt" } });
            bool busyKept = false;
            // As on a till whose system code page is 936; the request body goes out in UTF-8.
            Encoding codePage = Encoding.Default;
            // Sets Encoding's private static field so that Encoding.Default returns code page 936
            // during the tick; finally restores the previous value.
            Reflect.Set(typeof(Encoding), "defaultEncoding", Encoding.GetEncoding(936));
            try
            {
                Tick(tray =>
                {
                    // A tick that comes while a run is busy skips it and leaves that run's busy flag.
                    frmMain.IsDoing = true;
                    tray.ZJDoYouThing();
                    busyKept = frmMain.IsDoing;
                    frmMain.IsDoing = false;
                    // With the flag cleared, this call processes the queued tasks.
                    tray.ZJDoYouThing();
                }, () => download["Done"] != null);
            }
            finally
            {
                Reflect.Set(typeof(Encoding), "defaultEncoding", codePage);
            }

            Assert.True(busyKept);

            // The sign-in reply echoes the task's msgid as inf_refmsgid, and its sign_no is the
            // one the stub recorded for operator 007.
            JObject signed = JObject.Parse((string)signIn["Reply"]);
            Assert.Equal(0, signed.Value<int>("infcode"));
            Assert.Equal("M9001", signed.Value<string>("inf_refmsgid"));
            JToken record = Stub.Server.Table("FsiSignIns").Last();
            Assert.Equal("007", record.Value<string>("opter_no"));
            Assert.Equal(record.Value<string>("sign_no"), (string)signed.SelectToken("output.signinoutb.sign_no"));
            // 9102: the reply is saved as a zip under yyyy-MM and uploaded; the server holds the same bytes.
            Assert.Equal("", (string)download["Reply"]);
            // The newest zip in the current directory's folder for this month.
            FileInfo zip = new DirectoryInfo(Path.Combine(Directory.GetCurrentDirectory(), DateTime.Now.ToString("yyyy-MM")))
                .GetFiles("*.zip").OrderBy(f => f.LastWriteTimeUtc).Last();
            byte[] saved = File.ReadAllBytes(zip.FullName);
            // "PK" opens every zip file.
            Assert.Equal("PK", Encoding.ASCII.GetString(saved, 0, 2));
            // The stub keys uploaded files by folder and file name.
            Assert.Equal(saved, Stub.Server.Files["智慧医保/" + zip.Name]);
            zip.Delete();
        }

        [Fact]
        public void StatusAnswersAreLoggedAndTheQueueGoesOn()
        {
            // Starts one second back so that log files written in the same second as the start
            // still count.
            DateTime start = DateTime.Now.AddSeconds(-1);
            // A unique text, so a match in the log comes from this run only.
            string down = "医保服务维护中 " + Guid.NewGuid().ToString("N");
            Stub.Server.AddYBTask(new JObject { ["Status"] = 401 });
            Stub.Server.AddYBTask(new JObject { ["Status"] = 500, ["ErrorMessage"] = down });
            JObject after = ZJTask("9001", new JObject { ["signIn"] = new JObject { ["opter_no"] = "009" } });

            Tick(tray =>
            {
                // Up to five ticks, enough for the two status tasks ahead of the sign-in task.
                for (int i = 0; i < 5 && after["Done"] == null; i++) tray.ZJDoYouThing();
            }, () => after["Done"] != null);

            string log = string.Concat(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"))
                .GetFiles("Debug*.txt").Where(f => f.LastWriteTime >= start).Select(f => File.ReadAllText(f.FullName)));
            // A 401 status is logged as an expired login; a 500 status logs its ErrorMessage.
            Assert.Contains("登陆已过期,请退出重新登陆", log);
            Assert.Contains(down, log);
        }

        [Fact]
        public void UploadSendsPartsTheServerJoins()
        {
            string path = Path.GetTempFileName();
            byte[] data = new byte[2500];
            new Random(3).NextBytes(data);
            File.WriteAllBytes(path, data);
            string url = Stub.Server.Url + "/Manage/FileUpload/Upload";
            List<string> progress = new List<string>();

            // 2500 bytes in parts of 1000 make three parts of 1000, 1000 and 500 bytes, each one
            // reported as 完成i/3.
            Assert.True(BzFile.DoUpLoad(path, url, "测试", 1000, progress.Add));
            Assert.Equal(new[] { "完成1/3", "完成2/3", "完成3/3" }, progress);
            // The stub joins the parts back into the original bytes.
            Assert.Equal(data, Stub.Server.Files["测试/" + Path.GetFileName(path)]);
            File.Delete(path);
        }

        [Fact]
        public void WnTickAnswersTheStoresTasksThroughTheInsuranceLibrary()
        {
            // YBConfig sets StoreKey 1, so only the store 1 task is answered, and the store 2
            // task's Done stays null.
            JObject mine = Stub.Server.AddYBTask(new JObject { ["Kind"] = "WN", ["Store"] = "1", ["InstCode"] = "P33010000001", ["ApplyCode"] = "1101", ["Data"] = new JObject { ["psn_name"] = "李四" } });
            JObject other = Stub.Server.AddYBTask(new JObject { ["Kind"] = "WN", ["Store"] = "2", ["InstCode"] = "P33010000002", ["ApplyCode"] = "1101", ["Data"] = new JObject() });

            Tick(tray => tray.DoYouThing(), () => mine["Done"] != null);

            // The tray's reply is exactly what the library returns for the same call.
            Assert.Equal(JHYBAPI.SendData("P33010000001", "1101", mine["Data"].ToString()), (string)mine["Reply"]);
            JObject reply = JObject.Parse((string)mine["Reply"]);
            Assert.Equal("P33010000001", (string)reply["InstCode"]);
            Assert.Equal("李四", (string)reply.SelectToken("output.psn_name"));
            // The other calls, and the cashier program's copy of them, send the same whole.
            string data = mine["Data"].ToString();
            foreach (string sent in new[] { JHYBAPI.ESendData("P33010000001", "1101", data, "P33010000001|02121", "V0"),
                RetailSale.JHYBAPI.SendData("P33010000001", "1101", data), RetailSale.JHYBAPI.ESendData("P33010000001", "1101", data, "P33010000001|02121", "V0"),
                RetailSale.JHYBAPI.CSendData("P33010000001", "1101", data, "A12345678") })
                Assert.Equal("李四", (string)JObject.Parse(sent).SelectToken("output.psn_name"));
            Assert.Null(other["Done"]);
        }
    }
}
