/*
 * Runs the login window: on load it checks for a newer version and restores a remembered login
 * name, then signs the user in with two server requests. The first request returns a key for the
 * login name and store. The key is mixed into a double MD5 of the password, which is then
 * DES-encrypted under a one-off GUID-based key and sent with this computer's id. If the result
 * carries a key, the code fills the shared BzModule.user, sets BzAjax.apploginid and BzAjax.key,
 * loads store info, saves the remember-name choice, and swaps this form for frmMain. If the key is
 * empty, it opens frmLoginApplication instead.
 */
using Newtonsoft.Json.Linq;
using Pin.WinForm;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace RetailSale
{
    /// <summary>
    /// 登陆窗口
    /// </summary>
    public class frmLogin : BaseForm
    {
        /// <summary>
        /// Holds designer components; it is disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.LinkLabel LinkLabel1;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        internal System.Windows.Forms.TextBox Psw;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox LoginID;
        /// <summary>
        /// Its state sets the SaveLoginID flag (1 or 0) written to Config/Config.json. Login_Load
        /// refills LoginID only when that flag is 1.
        /// </summary>
        internal System.Windows.Forms.CheckBox SaveLoginID;
        internal System.Windows.Forms.Label PasswordLabel;
        internal System.Windows.Forms.Button OK;
        internal System.Windows.Forms.Label UsernameLabel;
        internal System.Windows.Forms.Button Cancel;

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            //如果记住密码就道勾储存用户名
            if (this.SaveLoginID.Checked == true)
            {
                // The login name is written in both branches; only the SaveLoginID flag differs,
                // so Config.json always holds the last typed name.
                JObject dy = BzJObject.AddJProperty(new JObject(), "LoginId", this.LoginID.Text.Trim());
                BzJObject.AddJProperty(dy, "SaveLoginID", 1);

                BzJson.WriteJson(Application.StartupPath + "/Config/Config.json", dy);
            }
            else
            {
                JObject dy = BzJObject.AddJProperty(new JObject(), "LoginId", this.LoginID.Text.Trim());
                BzJObject.AddJProperty(dy, "SaveLoginID", 0);

                BzJson.WriteJson(Application.StartupPath + "/Config/Config.json", dy);
            }

            // Closes without logging in; the config is written first so an unchecked box clears
            // the remembered flag.
            this.Close();
        }
        /// <summary>
        /// 确认登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, EventArgs e)
        {
            // Inputs are trimmed, so whitespace-only entries count as empty. The password is also
            // trimmed before hashing.
            if (this.LoginID.Text.Trim() == "")
            {
                BzMsg.ShowErr("请输入登陆名");
                return;
            }
            if (this.Psw.Text.Trim() == "")
            {
                BzMsg.ShowErr("请输入密码");
                return;
            }

            this.Login();
        }
        /// <summary>
        /// 用户登陆
        /// </summary>
        public void Login()
        {
            JObject address = BzJson.ReadJson(Application.StartupPath + @"\Config\Address.json");
            // First request: posts the login name, LoginStoreId from Config/Address.json and a
            // fixed keyword constant. The returned string is the key used in every later step.
            string key = BzAjax.Post<string>("/Retail/Login/GetUser", BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(),
                    "LoginID", this.LoginID.Text.Trim()),"LoginStoreId",address.Value<int>("LoginStoreId")),
                    "PassWord", "YOUR_LOGIN_KEY_PLACEHOLDER"));  //加密关键字

            // value = upper(Md5Str16(upper(Md5Str16(password)) + key)), so the same password gives
            // a different value for each returned key.
            string value = Md5Helper.Md5Str16((Md5Helper.Md5Str16(this.Psw.Text.Trim()).ToUpper() + key)).ToUpper();//明文双重加密

            // A fresh GUID without dashes gives 32 hex characters. keys becomes
            // upper(Md5Str16(guid)) + space + guid, so each login uses a new DES key and carries
            // the raw GUID in it.
            string jiami = Guid.NewGuid().ToString().Replace("-", "");
            string keys = Md5Helper.Md5Str16(jiami).ToUpper() + " " + jiami;

            string pwdKey = DesHelper.DesEncrypt(value, keys);

            // The second request sends this hash of the key as LoginID, not the typed name.
            string appLoginId = Md5Helper.Md5Str32(key).ToUpper();

            LoginUser loginUser = BzAjax.PostModel<LoginUser>("/Retail/Login/ManageLogin",
                BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(),
                    "LoginID", appLoginId),
                    "PassWord", pwdKey),
                    "ComputerId", GetComputerId()));
            // An empty Key leads to frmLoginApplication, which gets the hashed id and this
            // computer's id. This form stays shown.
            if (loginUser.Key == "")
            {//需要平台登录
                frmLoginApplication ApplicationDialog = new frmLoginApplication();
                ApplicationDialog.LoginId = appLoginId;
                ApplicationDialog.ComputerId = GetComputerId();
                ApplicationDialog.StartPosition = FormStartPosition.CenterParent;
                ApplicationDialog.ShowDialog();
            }
            else
            {
                BzModule.user = loginUser;
                // apploginid and key are set before the store-info request is posted.
                BzAjax.apploginid = loginUser.LoginId;
                BzAjax.key = loginUser.Key;
                JObject descInfo = BzAjax.Post("/Retail/Store/GetLoginStoreInfo");

                BzModule.user.StoreName = descInfo.Value<string>("StoreName");
                BzModule.user.StoreType = descInfo.Value<string>("StoreType");
                BzModule.user.UserId = descInfo.Value<int>("UserId");
                BzModule.user.IsShowCostPrice = descInfo.Value<byte>("IsShowCostPrice");
                // LoginName keeps the typed name; the server-side LoginId came from the hashed
                // key.
                BzModule.user.LoginName = this.LoginID.Text.Trim();

                //如果记住密码就道勾储存用户名
                if (this.SaveLoginID.Checked == true)
                {
                    JObject dy = BzJObject.AddJProperty(new JObject(), "LoginId", this.LoginID.Text.Trim());
                    BzJObject.AddJProperty(dy, "SaveLoginID", 1);

                    BzJson.WriteJson(Application.StartupPath + "/Config/Config.json", dy);
                }
                else
                {
                    JObject dy = BzJObject.AddJProperty(new JObject(), "LoginId", this.LoginID.Text.Trim());
                    BzJObject.AddJProperty(dy, "SaveLoginID", 0);

                    BzJson.WriteJson(Application.StartupPath + "/Config/Config.json", dy);
                }

                // The main form is kept in BzModule.FMX. This form is hidden rather than closed,
                // and is reachable as BzModule.F1.
                BzModule.FMX = new frmMain();
                BzModule.FMX.StartPosition = FormStartPosition.CenterScreen;
                BzModule.FMX.Show();
                this.Hide();
            }

        }

        /// <summary>
        /// 得到电脑唯一标识
        /// </summary>
        /// <returns></returns>
        public string GetComputerId()
        {
            return BzHardware.ComputerId;
        }

        private bool CheckVersion()
        {
            // Reads UpgradeConfig.xml beside the executable. First() throws if root/AppCode or
            // root/UpgradeUrl is missing.
            XmlReader reader = XmlReader.Create(new StringReader(File.ReadAllText(Path.Combine(Application.StartupPath, "UpgradeConfig.xml"))));

            XDocument xdoc = XDocument.Load(reader);

            string appCode = xdoc.Elements("root").Elements("AppCode").First().Value;
            string upgradeUrl = xdoc.Elements("root").Elements("UpgradeUrl").First().Value;

            //更新BzModule.AppCode值
            BzModule.AppCode = appCode;

            JObject dataPar = new JObject();
            dataPar["AppCode"] = appCode;
            dataPar["AppWebId"] = -1;
            JObject response = BzAjax.CheckVersion(upgradeUrl, dataPar);

            string versionStr = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Only a strictly greater server version starts an upgrade; equal versions return
            // true.
            if (BzVersion.VersionNumber(response.Value<string>("Version")) > BzVersion.VersionNumber(versionStr))
            {
                string appFileName = response.Value<string>("AppFileName");
                string upgradeZipName = response.Value<string>("UpgradeZipName");
                string DownUrl = response.Value<string>("DownUrl");

                string upgradeCMD = "HFUpgrade.exe";

                // Prefers HFUpgrade.exe and falls back to HFAutoUpgrade.exe when the first is
                // absent from the startup folder.
                if (!File.Exists(Path.Combine(Application.StartupPath, upgradeCMD)))
                {
                    upgradeCMD = "HFAutoUpgrade.exe";
                }

                Process p = new Process();

                p.StartInfo.FileName = upgradeCMD;
                p.StartInfo.Arguments = QuoteArgument(appFileName) + " " + QuoteArgument(upgradeZipName) + " " + QuoteArgument(DownUrl);

                // The upgrader is named by a relative file name, so the current directory is set
                // to the startup folder first.
                System.IO.Directory.SetCurrentDirectory(Application.StartupPath);

                p.Start();
                Application.Exit();
                // Returning false makes Login_Load stop right after Application.Exit.
                return false;

            }

            return true;
        }

        /// <summary>
        /// 将参数作为单个命令行参数引用
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Quotes are stripped and trailing backslashes are doubled. Under Windows command-line
            // parsing, a backslash right before the closing quote would otherwise escape it.
            // Example: C:\a"b\ becomes "C:\ab\\". A null value gives "".
            string text = (value ?? "").Replace("\"", "");
            int trailing = text.Length - text.TrimEnd('\\').Length;
            return "\"" + text + new string('\\', trailing) + "\"";
        }


        private void Login_Load(object sender, EventArgs e)
        {
            
			// When an upgrade starts, the rest of the load is skipped, including the BzModule.F1
			// assignment.
			if (!CheckVersion()) return;

            this.StartPosition = FormStartPosition.CenterScreen;
            //读取本地登录名
            JObject json = BzJson.ReadJson(Application.StartupPath + "/Config/Config.json");
            // The property is checked for existence before it is read as an int.
            if (json.Property("SaveLoginID") != null && json.Value<int>("SaveLoginID") == 1)
            {
                this.LoginID.Text = json.Value<string>("LoginId");
                this.SaveLoginID.Checked = true;
            }
            BzModule.F1 = this;
        }

        private void LoginID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the name box moves focus to the password box.
                this.Psw.Focus();
            }
        }

        private void Psw_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the password box runs the same checks as the OK button; the handler
                // does not use its arguments.
                this.OK_Click(null, null);
            }
        }

        /// <summary>
        /// A double-click on the logo opens the frmInstallConfig dialog modally.
        /// </summary>
        private void LogoPictureBox_DoubleClick(object sender, EventArgs e)
        {
            frmInstallConfig Dialog = new frmInstallConfig();
            Dialog.StartPosition = FormStartPosition.CenterParent;
            Dialog.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The password box masks input with '*', LinkLabel1 starts hidden,
        /// Cancel's DialogResult is Cancel, and Login_Load is wired to Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.Psw = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.LoginID = new System.Windows.Forms.TextBox();
            this.SaveLoginID = new System.Windows.Forms.CheckBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.UsernameLabel = new System.Windows.Forms.Label();
            this.Cancel = new System.Windows.Forms.Button();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LinkLabel1
            // 
            this.LinkLabel1.AutoSize = true;
            this.LinkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabel1.Location = new System.Drawing.Point(428, 149);
            this.LinkLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new System.Drawing.Size(53, 12);
            this.LinkLabel1.TabIndex = 37;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Text = "使用指纹";
            this.LinkLabel1.Visible = false;
            // 
            // Psw
            // 
            this.Psw.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Psw.Location = new System.Drawing.Point(258, 111);
            this.Psw.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Psw.Name = "Psw";
            this.Psw.PasswordChar = '*';
            this.Psw.Size = new System.Drawing.Size(234, 24);
            this.Psw.TabIndex = 29;
            this.Psw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Psw_KeyDown);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label1.Location = new System.Drawing.Point(275, 22);
            this.Label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 25);
            this.Label1.TabIndex = 32;
            this.Label1.Text = "欢迎使用";
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Desktop;
            this.Label2.Location = new System.Drawing.Point(145, 15);
            this.Label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(1, 220);
            this.Label2.TabIndex = 34;
            // 
            // LoginID
            // 
            this.LoginID.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LoginID.Location = new System.Drawing.Point(258, 76);
            this.LoginID.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.LoginID.Name = "LoginID";
            this.LoginID.Size = new System.Drawing.Size(234, 24);
            this.LoginID.TabIndex = 27;
            this.LoginID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LoginID_KeyDown);
            // 
            // SaveLoginID
            // 
            this.SaveLoginID.AutoSize = true;
            this.SaveLoginID.BackColor = System.Drawing.Color.Transparent;
            this.SaveLoginID.Location = new System.Drawing.Point(258, 149);
            this.SaveLoginID.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.SaveLoginID.Name = "SaveLoginID";
            this.SaveLoginID.Size = new System.Drawing.Size(144, 16);
            this.SaveLoginID.TabIndex = 33;
            this.SaveLoginID.Text = "在此电脑上记住用户名";
            this.SaveLoginID.UseVisualStyleBackColor = false;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.PasswordLabel.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PasswordLabel.Location = new System.Drawing.Point(163, 111);
            this.PasswordLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(90, 28);
            this.PasswordLabel.TabIndex = 28;
            this.PasswordLabel.Text = "密码(&P)";
            this.PasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(273, 173);
            this.OK.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(85, 34);
            this.OK.TabIndex = 30;
            this.OK.Text = "确定(&O)";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // UsernameLabel
            // 
            this.UsernameLabel.BackColor = System.Drawing.Color.Transparent;
            this.UsernameLabel.Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UsernameLabel.Location = new System.Drawing.Point(163, 76);
            this.UsernameLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(90, 28);
            this.UsernameLabel.TabIndex = 26;
            this.UsernameLabel.Text = "用户名(&U)";
            this.UsernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(396, 173);
            this.Cancel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(85, 34);
            this.Cancel.TabIndex = 31;
            this.Cancel.Text = "取消(&C)";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.LogoPictureBox.Image = global::RetailSale.Properties.Resources.favicon;
            this.LogoPictureBox.Location = new System.Drawing.Point(21, 57);
            this.LogoPictureBox.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(100, 100);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoPictureBox.TabIndex = 35;
            this.LogoPictureBox.TabStop = false;
            this.LogoPictureBox.DoubleClick += new System.EventHandler(this.LogoPictureBox_DoubleClick);
            // 
            // frmLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 252);
            this.Controls.Add(this.LinkLabel1);
            this.Controls.Add(this.LogoPictureBox);
            this.Controls.Add(this.Psw);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.LoginID);
            this.Controls.Add(this.SaveLoginID);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.UsernameLabel);
            this.Controls.Add(this.Cancel);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(3874, 1480);
            this.Name = "frmLogin";
            this.Padding = new System.Windows.Forms.Padding(0, 79, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "和烽医药信息管理系统";
            this.Load += new System.EventHandler(this.Login_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
