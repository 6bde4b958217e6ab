using System.IO;
using System.Windows.Forms;
using Pin.WinForm;
using RetailSale;

namespace Tests.Support
{
    /// <summary>
    /// Logs in through the cashier program's own login form against the stub server, as a user
    /// does, and hands back the sale screen it opens.
    /// </summary>
    public static class Session
    {
        /// <summary>Points the version check at the stub server (the shipped file names port 5080).</summary>
        public static void WriteUpgradeConfig(string appCode = "001")
        {
            // The store a former test may have switched to is put back too.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Config", "Address.json"),
                "{\"ApiUrl\": \"" + Stub.Server.Url + "\", \"LoginStoreId\": 1}");
            File.WriteAllText(Path.Combine(Application.StartupPath, "UpgradeConfig.xml"),
                "<root><AppCode>" + appCode + "</AppCode><UpgradeUrl>" + Stub.Server.Url + "/Manage/AppVersion/CheckVersion</UpgradeUrl></root>");
        }

        /// <summary>A login form, loaded (its version check done) and shown.</summary>
        public static frmLogin ShowLogin()
        {
            WriteUpgradeConfig();
            // As Program.Main does before it opens the login form.
            BzModule.keyboardConfigs = BzJson.ReadJarray(Application.StartupPath + "/Config/KeyboardConfig.json").ToObject<System.Collections.Generic.List<KeyboardConfig>>();
            return Ui.Run(() =>
            {
                frmLogin login = new frmLogin();
                login.Show();
                return login;
            });
        }

        /// <summary>
        /// Logs in and returns the sale screen. Closes any sale screen a former test left open, and
        /// resets the token so the login starts from scratch.
        /// </summary>
        public static frmMain OpenMain(string loginName = "admin", string password = "123456")
        {
            Close();
            BzAjax.apploginid = "";
            BzAjax.key = "";
            frmLogin login = ShowLogin();
            Ui.Run(() =>
            {
                login.LoginID.Text = loginName;
                login.Psw.Text = password;
                login.Login();
            });
            return BzModule.FMX;
        }

        /// <summary>Closes the sale screen and the login form, if open.</summary>
        public static void Close()
        {
            Ui.Run(() =>
            {
                if (BzModule.FMX != null && !BzModule.FMX.IsDisposed) BzModule.FMX.Close();
                BzModule.FMX = null;
                if (BzModule.F1 != null && !BzModule.F1.IsDisposed) BzModule.F1.Close();
                BzModule.F1 = null;
            });
        }
    }
}
