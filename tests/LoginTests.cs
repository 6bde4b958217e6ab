/*
 * Drives the RetailSale login form and sale screen against Stub.Server. It covers a successful
 * login and the files it writes, the version check that starts the upgrader, the install-config
 * dialog, input checks, remembering the login name, and approval of an unknown computer. Each test
 * begins with Ui.Reset and ends with Session.Close, and all but the first also close any open
 * session before Session.ShowLogin gives them a fresh login form. Private controls and handlers
 * are reached by name through Reflect, so renaming them in the forms breaks these tests only when
 * they run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;
using RetailSale;
using Tests.Support;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Holds ApiUrl and LoginStoreId; two tests overwrite it to point the login at another
        /// address or store.
        /// </summary>
        private static readonly string AddressFile = Path.Combine(Application.StartupPath, "Config", "Address.json");

        [Fact]
        public void LoginOpensTheSaleScreen()
        {
            Ui.Reset();
            string saleConfig = Path.Combine(Application.StartupPath, "Config", "SaleConfig.json");
            // Removed first so the PrintPort and IsPrint checks below read a file this login
            // wrote, not one left by an earlier run; if none is written, ReadAllText throws.
            File.Delete(saleConfig);
            frmMain main = Session.OpenMain();
            Assert.NotNull(main);
            Ui.Run(() =>
            {
                Assert.Equal("和平路药店", Reflect.Get<Label>(main, "labelStoreName").Text);
                Assert.Equal("张药师", Reflect.Get<Label>(main, "UserName").Text);
                Assert.Equal("结算\r\n(F8)", Reflect.Get<Button>(main, "btnKeyboard5").Text);
                ComboBox sales = Reflect.Get<ComboBox>(main, "comSalesId");
                // The comSalesId list holds two entries, and the one with value 1 is preselected.
                Assert.Equal(2, sales.Items.Count);
                Assert.Equal(1, Convert.ToInt32(sales.SelectedValue));
            });
            Assert.Equal(90, BzModule.systemConfig.NearExpiryDay);
            JObject written = JObject.Parse(File.ReadAllText(saleConfig));
            Assert.Equal("LPT1", (string)written["PrintPort"]);
            Assert.Equal("开", (string)written["IsPrint"]);
            Assert.Empty(Ui.Messages);
            Session.Close();
        }

        [Fact]
        public void VersionCheckStartsTheUpgraderOnlyForANewerVersion()
        {
            Ui.Reset();
            Session.Close();
            string argsFile = Path.Combine(Application.StartupPath, "upgrade_args.txt");
            File.Delete(argsFile);
            frmLogin login = Session.ShowLogin();
            // Against the seeded version CheckVersion returns true; raising the server's entry for
            // AppCode 001 above it makes the next call return false and ask the application to
            // exit.
            Assert.True((bool)Ui.Run(() => Reflect.Call(login, "CheckVersion")));
            JToken app = Stub.Server.Table("AppVersions").First(a => (string)a["AppCode"] == "001");
            app["Version"] = "1.0.1.0";
            // Application.Exit would close every form, the harness's too, and end its message loop:
            // the first open form it asks cancels it, so the request is only recorded.
            bool exitAsked = false;
            FormClosingEventHandler keep = (s, e) =>
            {
                if (e.CloseReason == CloseReason.ApplicationExitCall)
                {
                    exitAsked = true;
                    e.Cancel = true;
                }
            };
            // A snapshot of the forms open now: any form opened after this line is not hooked.
            List<Form> open = Ui.Run(() => Application.OpenForms.Cast<Form>().ToList());
            try
            {
                Ui.Run(() => open.ForEach(f => f.FormClosing += keep));
                Assert.False((bool)Ui.Run(() => Reflect.Call(login, "CheckVersion")));
            }
            finally
            {
                // Restored in finally so later tests see the seeded version and their forms close
                // normally even if an assertion above fails.
                app["Version"] = "1.0.0.0";
                Ui.Run(() => open.ForEach(f => f.FormClosing -= keep));
            }
            Assert.True(exitAsked);
            // The upgrader arguments file appears asynchronously: up to 100 polls of 100 ms, about
            // ten seconds, then a further 200 ms before its three lines are read.
            for (int i = 0; i < 100 && !File.Exists(argsFile); i++) Thread.Sleep(100);
            Thread.Sleep(200);
            // Expected lines: the executable, the package name and the package's download address
            // on the test server.
            Assert.Equal(new[] { "RetailSale.exe", "RetailSale.zip", "http://127.0.0.1:5080/Upgrade/RetailSale.zip" }, File.ReadAllLines(argsFile));
            File.Delete(argsFile);
            Session.Close();
        }

        [Fact]
        public void InstallConfigIsSavedAndUsedByTheLogin()
        {
            Ui.Reset();
            Session.Close();
            frmLogin login = Session.ShowLogin();
            try
            {
                // A server address that answers nothing, as the program would have read it at start.
                File.WriteAllText(AddressFile, "{\"ApiUrl\":\"http://127.0.0.1:1\",\"LoginStoreId\":1}");
                // Saving in the dialog must replace both this live value and the file, which the
                // assertions after the dialog check separately.
                BzAjax.ApiUrl = "http://127.0.0.1:1";
                frmInstallConfig dialog = null;
                string shown = null;
                // Queued before the double-click that opens the dialog: records the address it
                // displayed, points it at Stub.Server and store 2, then saves.
                Ui.When<frmInstallConfig>(f =>
                {
                    dialog = f;
                    shown = f.txtApiUrl.Text;
                    f.txtApiUrl.Text = Stub.Server.Url;
                    f.txtLoginStoreId.Value = 2;
                    Reflect.Call(f, "btnSave_Click", null, EventArgs.Empty);
                });
                Ui.Run(() => Reflect.Call(login, "LogoPictureBox_DoubleClick", null, EventArgs.Empty));
                // The login leaves its dialogs to the finalizer, which under Mono may fail when the
                // test run ends; dispose it here.
                Ui.Run(() => dialog.Dispose());
                Assert.Equal("http://127.0.0.1:1", shown);
                JObject saved = JObject.Parse(File.ReadAllText(AddressFile));
                Assert.Equal(Stub.Server.Url, (string)saved["ApiUrl"]);
                Assert.Equal(2, (int)saved["LoginStoreId"]);
                Assert.Equal(Stub.Server.Url, BzAjax.ApiUrl);
                // admin belongs to store 1: in store 2 the server knows no such user.
                Ui.Run(() =>
                {
                    login.LoginID.Text = "admin";
                    login.Psw.Text = "123456";
                });
                // The refusal arrives as an exception from Login, not as a message box.
                Exception ex = Assert.ThrowsAny<Exception>(() => Ui.Run(() => login.Login()));
                Assert.Equal("用户不存在", ex.Message);
            }
            finally
            {
                // Restored even on failure so later tests reach Stub.Server.
                BzAjax.ApiUrl = Stub.Server.Url;
            }
            Session.Close();
        }

        [Fact]
        public void LoginStopsOnEmptyNameEmptyPasswordOrWrongPassword()
        {
            Ui.Reset();
            Session.Close();
            frmLogin login = Session.ShowLogin();
            // Three steps on one form: no name gives the name prompt, a password of one space
            // counts as empty and gives the password prompt, and the wrong password is left in
            // place for the call below.
            Ui.Run(() =>
            {
                login.Psw.Text = "123456";
                Reflect.Call(login, "OK_Click", null, EventArgs.Empty);
                login.LoginID.Text = "admin";
                login.Psw.Text = " ";
                Reflect.Call(login, "OK_Click", null, EventArgs.Empty);
                login.Psw.Text = "654321";
            });
            Assert.Equal(new[] { "请输入登陆名", "请输入密码" }, Ui.Messages);
            // A wrong password surfaces as an exception rather than a message, and BzModule.FMX
            // stays unset.
            Exception ex = Assert.ThrowsAny<Exception>(() => Ui.Run(() => Reflect.Call(login, "OK_Click", null, EventArgs.Empty)));
            Assert.Equal("密码错误", ex.Message);
            Assert.Null(BzModule.FMX);
            Session.Close();
        }

        [Fact]
        public void CancelRemembersTheLoginName()
        {
            Ui.Reset();
            Session.Close();
            frmLogin login = Session.ShowLogin();
            Ui.Run(() =>
            {
                login.LoginID.Text = "cashier";
                login.SaveLoginID.Checked = true;
                // Cancel with SaveLoginID checked stores the name, which the next login form reads
                // back along with the check box.
                Reflect.Call(login, "Cancel_Click", null, EventArgs.Empty);
            });
            frmLogin again = Session.ShowLogin();
            Ui.Run(() =>
            {
                Assert.Equal("cashier", again.LoginID.Text);
                Assert.True(again.SaveLoginID.Checked);
            });
            // Removes the stored name so it cannot prefill later login forms.
            File.Delete(Path.Combine(Application.StartupPath, "Config", "Config.json"));
            Session.Close();
        }

        [Fact]
        public void UnapprovedComputerAppliesAndLogsInOnceApproved()
        {
            Ui.Reset();
            Session.Close();
            frmLogin login = Session.ShowLogin();
            // wang's store checks the machine; the next ShowLogin puts the shipped store back.
            File.WriteAllText(AddressFile, "{\"ApiUrl\":\"" + Stub.Server.Url + "\",\"LoginStoreId\":2}");
            string shownComputerId = null;
            frmLoginApplication dialog = null;
            // Queued before Login: notes the machine id the dialog shows and fills the remark
            // before the deferred submit.
            Ui.When<frmLoginApplication>(f =>
            {
                dialog = f;
                shownComputerId = Reflect.Get<TextBox>(f, "txtComputerId").Text;
                f.txtRemark.Text = "新收银台";
                // Later, from the dialog's own loop: the harness closes the message box it shows.
                f.BeginInvoke(new Action(() => Reflect.Call(f, "btnSubmit_Click", null, EventArgs.Empty)));
            });
            // Login returns once the application has been submitted, without opening the sale
            // screen; the dialog is then disposed inside the same Ui.Run.
            Ui.Run(() =>
            {
                login.LoginID.Text = "wang";
                login.Psw.Text = "222222";
                login.Login();
                dialog.Dispose();
            });
            Assert.Null(BzModule.FMX);
            Assert.Equal(BzHardware.ComputerId, shownComputerId);
            Assert.Equal(new[] { "申请已提交,请等待平台审核后重新登录" }, Ui.Messages);
            JToken application = Stub.Server.Table("ComputerApplications").Last();
            Assert.Equal(BzHardware.ComputerId, (string)application["ComputerId"]);
            Assert.Equal("新收银台", (string)application["Remark"]);

            // Once Stub.Server approves this machine, the same login form succeeds and the user
            // takes store 2's name.
            Stub.Server.ApproveComputer(BzHardware.ComputerId);
            Ui.Run(() => login.Login());
            Assert.NotNull(BzModule.FMX);
            Assert.Equal("新华路药店", BzModule.user.StoreName);
            Session.Close();
        }
    }
}
