/*
 * Sits in the tray and polls a web server once a minute for pending jobs, runs each job and posts
 * its result back. On each tick, ZJYBDo calls ZJDoYouThing, which reads the server url from
 * Config/YBConfig.json and asks for a job. When the reply's Data has IsSend 1, ZJJHYBDo runs it
 * through ZJYBAPI.PostData, posts the answer and follows any next job in the reply. YBDo,
 * DoYouThing and JHYBDo take the same path against a store-keyed endpoint, using JHYBAPI.SendData.
 * The static IsDoing flag keeps passes from overlapping.
 */
using System;
using System.Windows.Forms;
using Pin.WinForm;
using Newtonsoft.Json.Linq;
namespace RetailYB
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Set while a polling pass runs, and a pass that finds it set does nothing. The end of
        /// each pass and each exception handler clear it; otherwise every later tick would be
        /// skipped.
        /// </summary>
        public static bool IsDoing = false;
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Mono raises Load again while ShowInTaskbar below recreates the handle; that second
            // Load would start a second timer, and every task would be sent twice.
            if (RecreatingHandle) return;
            // Fires every 60,000 ms (one minute), repeatedly, on a thread-pool thread, so the
            // handlers run off the UI thread.
            System.Timers.Timer TM = new System.Timers.Timer(1000*60);
            TM.Elapsed += new System.Timers.ElapsedEventHandler(ZJYBDo);
            TM.AutoReset = true;
            TM.Enabled = true;
            // At startup the form is hidden and only the tray icon is left. Show makes the form
            // visible after Load returns, so the hiding is queued to run after that.
            this.BeginInvoke(new Action(this.Hide));
            this.notifyIcon1.Visible = true;
            this.ShowInTaskbar = true;
            this.Opacity = 1;
        }
        public void ZJYBDo(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                ZJDoYouThing();
            }
            catch(Exception er)
            {
                // Clearing the flag here matters because an exception skips the reset at the end
                // of ZJDoYouThing.
                IsDoing = false;
                BzLog.Error(er.Message, er);
            }
        }
        public void ZJDoYouThing()
        {
            if(IsDoing == false)
            {
                // The config is read on every pass, so an edited url takes effect at the next tick
                // without a restart.
                JObject jsonconfig = BzJson.ReadJson(Application.StartupPath + "/Config/YBConfig.json");

                IsDoing = true;
                string url = jsonconfig.Value<string>("url");      
                ZJYBAPI.FileServiceUrl = url + "/Manage/FileUpload/Upload";
               
                string sGetSend = HttpSend.GetByUrl(url + "/Retail/ZJYBOpenWork/GetSendDataAll");
                JObject GetSendResult = JObject.Parse(sGetSend);
                int Status = GetSendResult.Value<int>("Status");
                // Status 0 carries a Data object, in which IsSend 1 means a job to run and any
                // other value means none is pending. A 401 or any other code is only logged.
                if (Status == 0)
                {
                    JObject IsSendObject = GetSendResult["Data"].Value<JObject>();
                    var IsSend = IsSendObject.Value<byte>("IsSend");
                    if (IsSend == 1)
                    {
                        ZJJHYBDo(IsSendObject, url);
                    }
                    else
                    {
                        BzLog.Debug("无医保任务");
                    }
                }
                else if (Status == 401)
                {
                    BzLog.Debug("登陆已过期,请退出重新登陆");
                }
                else
                {
                    BzLog.Debug(GetSendResult["ErrorMessage"].ToString());
                }
                IsDoing = false;
            }
        }
        /// <summary>
        /// Runs one job and reports it by Id. A failure inside PostData is caught and its message
        /// is sent back as the job's Data, so the server still gets an answer for that Id.
        /// </summary>
        void ZJJHYBDo(JObject data, string url)
        {
            string backData = "";
            try
            {
                backData = ZJYBAPI.PostData(data.Value<string>("InstKey"), data.Value<string>("InstSecret"), data.Value<string>("ApplyCode"), data["Data"].ToString());
            }
            catch (Exception er)
            {
                backData = er.Message;
            }
            JObject jo = new JObject().AddJProperty("Id", data.Value<int>("Id")).AddJProperty("Data", backData);//<===添加key和value

            // The reply to the result post may itself carry the next job. The recursion below
            // keeps running jobs until a reply has IsSend other than 1, and each job adds a nested
            // stack frame.
            string sSetSendBack = HttpSend.PostByUrl(url + "/Retail/ZJYBOpenWork/SetSendAllBack", jo.ToString());
            BzLog.Debug(sSetSendBack);
            JObject SetSendBackResult = JObject.Parse(sSetSendBack);
            int Status = SetSendBackResult.Value<int>("Status");
            if (Status == 0)
            {
                JObject IsSendObject = SetSendBackResult["Data"].Value<JObject>();
                var IsSend = IsSendObject.Value<byte>("IsSend");
                if (IsSend == 1)
                {
                    ZJJHYBDo(IsSendObject, url);
                }
                else
                {
                    BzLog.Debug("无医保任务");
                }
            }
            else if (Status == 401)
            {
                BzLog.Debug("登陆已过期,请退出重新登陆");
            }
            else
            {
                BzLog.Debug(SetSendBackResult["ErrorMessage"].ToString());
            }
            
        }
        /// <summary>
        /// Same shape as ZJYBDo, for the DoYouThing pass.
        /// </summary>
        public void YBDo(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                DoYouThing();
            }
            catch (Exception er)
            {
                IsDoing = false;
                BzLog.Error(er.Message, er);
            }
        }
        public void DoYouThing()
        {
            if (IsDoing == false)
            {
                BzLog.Debug("执行医保服务");
                JObject jsonconfig = BzJson.ReadJson(Application.StartupPath + "/Config/YBConfig.json");

                IsDoing = true;
                string url = jsonconfig.Value<string>("url");
                string StoreKey = jsonconfig.Value<string>("StoreKey");
               
                // This pass asks for jobs for the StoreKey from the config, sent as the Id query
                // value.
                string sGetSend = HttpSend.GetByUrl(url + "/Retail/WNYBOpenWork/GetSendData?Id=" + StoreKey);
                JObject GetSendResult = JObject.Parse(sGetSend);
                int Status = GetSendResult.Value<int>("Status");
                if (Status == 0)
                {
                    JObject IsSendObject = GetSendResult["Data"].Value<JObject>();
                    var IsSend = IsSendObject.Value<byte>("IsSend");
                    if (IsSend == 1)
                    {
                        JHYBDo(IsSendObject, url);
                    }
                    else
                    {
                        BzLog.Debug("无医保任务");
                    }
                }
                else if (Status == 401)
                {
                    BzLog.Debug("登陆已过期,请退出重新登陆");
                }
                else
                {
                    BzLog.Debug(GetSendResult["ErrorMessage"].ToString());
                }
                IsDoing = false;
            }
        }
        /// <summary>
        /// Unlike ZJJHYBDo, this does not catch an exception from JHYBAPI.SendData. Such an
        /// exception ends the pass and is logged by YBDo, and no result is posted for that job.
        /// </summary>
        void JHYBDo(JObject data, string url)
        {
            string strReq = JHYBAPI.SendData(data.Value<string>("InstCode"), data.Value<string>("ApplyCode"), data["Data"].ToString());
            JObject jo = new JObject().AddJProperty("Id", data.Value<int>("Id")).AddJProperty("Data", strReq);//<===添加key和value

            string sSetSendBack = HttpSend.PostByUrl(url + "/Retail/WNYBOpenWork/SetSendBack", jo.ToString());
            BzLog.Debug(sSetSendBack);
            JObject SetSendBackResult = JObject.Parse(sSetSendBack);
            int Status = SetSendBackResult.Value<int>("Status");
            if (Status == 0)
            {
                JObject IsSendObject = SetSendBackResult["Data"].Value<JObject>();
                var IsSend = IsSendObject.Value<byte>("IsSend");
                if (IsSend == 1)
                {
                    JHYBDo(IsSendObject, url);
                }
                else
                {
                    BzLog.Debug("无医保任务");
                }
            }
            else if (Status == 401)
            {
                BzLog.Debug("登陆已过期,请退出重新登陆");
            }
            else
            {
                BzLog.Debug(SetSendBackResult["ErrorMessage"].ToString());
            }

        }
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Minimizing hides the form and leaves only the tray icon; any other size change hides the
        /// icon, so the form and the icon are not shown together.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                this.notifyIcon1.Visible = true;
            }
            else
            {
                this.notifyIcon1.Visible = false;
            }
        }

        /// <summary>
        /// Closing the main form ends the message loop started in Program.Main.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
