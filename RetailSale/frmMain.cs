/*
 * The main till form for retail sales. It keeps the current sale in the SaleBillDetail table,
 * which is bound to the Dgv grid. Lines come from inventory search, prescriptions, saved sales and
 * sale plans, and every change to them ends in SetTotal. Checkout runs through Pay: return mode
 * skips the line checks, otherwise it expands plans, raises one registration dialog for controlled
 * lines and then posts the bill through Insert. When a medical-insurance card has been read
 * (IsYb), Pay runs the pre-settlement and settlement round trips instead. The sale's state (VIPID,
 * RID, MID, SID, RegisterSaleId, IsYb and the insured person) lives in fields that InitForm clears
 * after each finished or reset sale. Settings come from SaleConfig.json and the server at load,
 * and keys and bottom buttons reach KeyboardFun through numeric function tags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pin.WinForm;
using RetailSale.Model;
using RetailYB;
using gregn6Lib;
using System.Timers;

namespace RetailSale
{
    public partial class frmMain : BaseForm
    {
        /// <summary>
        /// Member attached to the current sale; 0 means none. GetPrice uses member pricing only
        /// when this is non-zero, SetVip sets it, Insert sends it, and InitForm puts it back to 0.
        /// </summary>
        private int VIPID = 0;
        /// <summary>
        /// Whole-bill discount sent with the bill as "Rebate". It starts at 10, InitForm restores
        /// 10, and SetZK sets it to the dialog percent divided by 10, so a discount of 85 is stored
        /// as 8.5.
        /// </summary>
        private double Rebate = 10;//折扣
        /// <summary>
        /// Warehouse type filter that SearchInventory sends with every inventory query; only type 1
        /// is searched.
        /// </summary>
        private List<int> WarehouseType = new List<int>() { 1 };
        /// <summary>
        /// Lines of the current sale. Bind creates it and binds it to Dgv, and the code reads a
        /// line by using the grid's current row index as a row index into this table, so grid order
        /// and table order must stay the same.
        /// </summary>
        private DataTable SaleBillDetail = null;
        /// <summary>
        /// Time of the last print-toggle key press; SetPrintStatus flips printing only when a
        /// second press comes within one second of this.
        /// </summary>
        private DateTime LastF11Time;
        /// <summary>
        /// Receipt printer choice from config: "LPT打印" prints through BzM on BzModule.PrintPort,
        /// "默认打印机打印" keeps the report's default printer, and any other text is used as the printer
        /// name.
        /// </summary>
        private string PrintType = "";//打印机类型
        /// <summary>
        /// Terminal id that btnReadCard_Click passes to ZJYBAPI.ReadCard; when the config value is
        /// empty a fixed id is used in its place.
        /// </summary>
        private string YBTerminalId = "";//医保接口所需终端Id
        /// <summary>
        /// Prescription id for this sale, set by SetPrescription or the registration dialog. While
        /// it is non-zero, Pay does not flag lines whose SaleControl contains "2" and does not
        /// apply the online-prescription count rule.
        /// </summary>
        private int RID = 0;
        /// <summary>
        /// Id returned by the registration dialog; while non-zero, Pay does not flag lines whose
        /// SaleControl contains "3" or "7".
        /// </summary>
        private int MID = 0;
        /// <summary>
        /// Id returned by the registration dialog; while non-zero, Pay does not flag lines whose
        /// SaleControl contains "6".
        /// </summary>
        private int SID = 0;
        /// <summary>
        /// Registration id from the registration dialog; while non-zero, Pay does not flag lines
        /// whose SaleControl contains "1".
        /// </summary>
        private int RegisterSaleId = 0;
        /// <summary>
        /// When false, lines with SaleControl "6" or "1" raise the dialog only if
        /// systemConfig.IsSaleCloseAlwaysShow is 1, and in that case the dialog's result does not
        /// stop the sale.
        /// </summary>
        public bool IsCheckSpecial = true;//判断是否需要校验单
        /// <summary>
        /// When true, the cash drawer opens after each bill posted by Insert and after each
        /// insurance settlement; the OpenMoneyBox label shows 开 or 关 to match.
        /// </summary>
        private bool IsOpenMoneyBox = false;
        /// <summary>
        /// When true, a product row that carries ActivityIds opens the sale-plan picker instead of
        /// being added as a plain line.
        /// </summary>
        private bool IsShowActivity = false;
        /// <summary>
        /// Window state from config; only the value "最大化" changes anything, by maximizing the form
        /// at load.
        /// </summary>
        private string ScreenStatus = "正常";
        private bool IsUseVIPDate = false;//是否启用会员日
        private bool IsVIPDate = false;//是否是会员日
        /// <summary>
        /// Percent applied to SalePrice on member days. With SalePrice 20.00 and a value of 85,
        /// GetPrice gives 20.00 × 85 / 100 = 17.00.
        /// </summary>
        private decimal VIPDateRebate;
        /// <summary>
        /// Product ids left out of member-day pricing; for these GetPrice falls back to the member
        /// price, then to SalePrice.
        /// </summary>
        private List<int> NoVipdateproduct = new List<int>();
        /// <summary>
        /// Passed to the registration dialog, which decides what to do with it.
        /// </summary>
        public bool IsCheckPrescriptionFinger = false;
        public bool IsPrescriptionFile = false;//是否上传处方笺
        /// <summary>
        /// Chosen in config; ChangeSaleStatus uses it to pick the mode that follows normal selling.
        /// </summary>
        public bool IsPayScan;
        /// <summary>
        /// Read from the config file first; InitSystmConfig runs after that and can only turn it
        /// on, never off.
        /// </summary>
        public bool IsRegisterSale;//如果标识为真则强制弹出登记
        /// <summary>
        /// Fires every second on a thread-pool thread to refresh the clock label through theout; it
        /// is stopped when the form closes.
        /// </summary>
        private System.Timers.Timer maintimer = new System.Timers.Timer(1000);
        /// <summary>
        /// Printer for the insurance settlement slip, using the same "默认打印机打印" rule as PrintType.
        /// </summary>
        public string YBPrintType = "";
        /// <summary>
        /// When true, a settlement slip is printed by PrintYB after each insurance settlement.
        /// </summary>
        public bool IsPrintYB = false;
        /// <summary>
        /// When false, panel9 with the card and diagnosis fields is hidden at load.
        /// </summary>
        public bool IsShowYB;
        /// <summary>
        /// When true, ZJYBSalePreSendData refuses to start pre-settlement while the diagnosis code
        /// box is empty.
        /// </summary>
        public bool IsRequireDiagnosisCode;
        /// <summary>
        /// Report template text for sale receipts, fetched on the first print and reused for the
        /// life of the form.
        /// </summary>
        private string ReportJson = "";
        /// <summary>
        /// Template text for the insurance slip, cached the same way by PrintYB.
        /// </summary>
        private string YBReportJson = "";
        /// <summary>
        /// Template text for the saved-sale slip, cached the same way by PrintSave.
        /// </summary>
        private string SaveReportJson = "";
        /// <summary>
        /// Set only after a card read succeeds in GetReadCardInfo; while true, Pay takes the
        /// insurance path instead of the cash dialog. InitForm clears it.
        /// </summary>
        private bool IsYb = false;
        /// <summary>
        /// Static guard so a background push still running when the next ten-minute tick fires
        /// makes that tick do nothing.
        /// </summary>
        public static bool ZJYBIsDoing;
        /// <summary>
        /// Insured person returned by the card read; ZJYBSalePreSendData takes psn_no and the
        /// insurance records from it.
        /// </summary>
        private ZJYBUserDto user = new ZJYBUserDto();
        /// <summary>
        /// Raw "output" object of the same card-read reply, kept next to the parsed user.
        /// </summary>
        private JObject jsonuser = new JObject();
        /// <summary>
        /// Institution code for electronic-voucher reads, fetched from the server on the first such
        /// read and then reused.
        /// </summary>
        private string InstCode = "";//医药机构编号

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the clock first means theout no longer calls Invoke on a form that is
            // closing.
            maintimer.Stop();
            // Shows BzModule.F1 again when it is set.
            if (BzModule.F1 != null)
            {
                BzModule.F1.Show();
            }
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Load order matters: Bind must create SaleBillDetail before any handler touches it,
            // SetInitData must run before IsUseVIPDate and IsShowYB are read, and InitSystmConfig
            // comes last so server flags are applied over the file values.
            labelStoreName.Text = BzModule.user.StoreName;
            UserName.Text = BzModule.user.Name;
            TimeDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Creates the sale table and the grid columns that the later steps and handlers depend
            // on.
            Bind();
            SetInitData();
            BzModule.popmsg.StartPosition = FormStartPosition.CenterParent;
            // IsUseVIPDate was just set by SetInitData, so the member-day lookup happens only when
            // the config file enables it.
            if (IsUseVIPDate)
            {
                //加载会员日内容
                GetVIPDate();
            }
            PName.Select();
            PName.Focus();
            if (ScreenStatus.Equals("最大化"))
            {
                WindowState = FormWindowState.Maximized;
            }
            // Hooks the focus events that show and hide the diagnosis list under the diagnosis
            // code box.
            BindDiseCodgGotFocus();

            // AutoReset true makes the one-second timer repeat until Stop is called in
            // FormClosing.
            this.maintimer.Elapsed += new System.Timers.ElapsedEventHandler(theout); //到达时间的时候执行事件；
            this.maintimer.AutoReset = true;   //设置是执行一次（false）还是一直执行(true)；               
            this.maintimer.Enabled = true;     //是否执行System.Timers.Timer.Elapsed事件；
            // true is passed only here, so key names are added to button text and Click handlers
            // are attached once; frmMain_ResizeEnd passes false and only resizes.
            SetBtnKeyboardWidth(true);
            if (!IsShowYB)
            {
                panel9.Visible = false;
            }
            InitUserInfo();
            // Setting this raises checkNormal_CheckedChanged, which sets the status text to normal
            // selling; the table is still empty here.
            checkNormal.Checked = true;
            // The ten-minute background push is started only when BzModule.AppCode is "009".
            if (BzModule.AppCode.Equals("009"))
            {
                InitZJYBWoker();
            }
            // Runs after SetInitData so that server flags can switch on IsRegisterSale and
            // IsPrescriptionFile over the file settings.
            InitSystmConfig();
        }
       
        public void theout(object source, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed runs on a pool thread, so the label update is marshalled to the UI thread
            // with Invoke, which waits until it has run.
            this.Invoke(new Action(() =>
            {
                TimeDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }));

        }

        private void CheckScreenStatus()
        {
        }
        private void InitSystmConfig()
        {
            // Loads the system config into BzModule.systemConfig, which Pay reads for the
            // sale-control and online-prescription rules and SearchInventory reads for
            // NearExpiryDay.
            BzModule.systemConfig =BzAjax.Post("/Retail/SystemConfig/GetCacheSystemConfig", BzJObject.AddJProperty(new JObject(), "Id", 0)).ToObject<SystemConfig>();
            // Both server flags can only set their field to true; a value other than 1 leaves the
            // file setting as it was.
            if (BzModule.systemConfig.IsNeedRegistrationSale == 1)
            {
                IsRegisterSale = true;
            }
            if (BzModule.systemConfig.IsNeedUploadPrescription == 1)
            {
                IsPrescriptionFile = true;
            }
        }
        //初始化数据
        private void SetInitData()
        {
            // Loads SaleConfig.json and adds a default string for each missing key. IsJson records
            // that something was added so the file is written back once, below.
            var jobj = BzJson.ReadJson(Application.StartupPath + "/Config/SaleConfig.json");
            bool IsJson = false;
            // Every default is stored as a string, including booleans such as "false"; the
            // Value<bool> reads below convert these strings.
            if (jobj.Property("PrintPort") == null)
            {
                jobj.Add("PrintPort", "LPT1");
                IsJson = true;
            }

            if (jobj.Property("IsOpenMoneyBox") == null)
            {
                jobj.Add("IsOpenMoneyBox", "false");
                IsJson = true;
            }
            if (jobj.Property("IsShowActivity") == null)
            {
                jobj.Add("IsShowActivity", "false");
                IsJson = true;
            }
            if (jobj.Property("IsUseVIPDate") == null)
            {
                jobj.Add("IsUseVIPDate", "false");
                IsJson = true;
            }
            if (jobj.Property("IsCheckSpecial") == null)
            {
                jobj.Add("IsCheckSpecial", "true");
                IsJson = true;
            }
            if (jobj.Property("IsCheckPrescriptionFinger") == null)
            {
                jobj.Add("IsCheckPrescriptionFinger", "false");
                IsJson = true;
            }
            if (jobj.Property("IsPrescriptionFile") == null)
            {
                jobj.Add("IsPrescriptionFile", "false");
                IsJson = true;
            }

            if (jobj.Property("IsPayScan") == null)
            {
                jobj.Add("IsPayScan", "false");
                IsJson = true;
            }
            if (jobj.Property("IsRegisterSale") == null)
            {
                jobj.Add("IsRegisterSale", "false");
                IsJson = true;
            }
            if (jobj.Property("IsPrint") == null)
            {
                jobj.Add("IsPrint", "开");
                IsJson = true;
            }

            if (jobj.Property("Width") == null)
            {
                jobj.Add("Width", "880");
                IsJson = true;
            }
            if (jobj.Property("Height") == null)
            {
                jobj.Add("Height", "530");
                IsJson = true;
            }
            // The keys from here on are added to jobj without setting IsJson, so they reach the
            // file only when one of the keys above was also missing.
            if (jobj.Property("PrintType") == null)
            {
                jobj.Add("PrintType", "默认打印机打印");
            }
            if (jobj.Property("YBTerminalId") == null)
            {
                jobj.Add("YBTerminalId", "");
            }

            if (jobj.Property("ScreenStatus") == null)
            {
                jobj.Add("ScreenStatus", "正常");

            }
            if (jobj.Property("YBPrintType") == null)
            {
                jobj.Add("YBPrintType", "默认打印机打印");

            }
            if (jobj.Property("IsPrintYB") == null)
            {
                jobj.Add("IsPrintYB", "false");

            }
            if (jobj.Property("IsShowYB") == null)
            {
                jobj.Add("IsShowYB", "true");

            }
            if (jobj.Property("IsRequireDiagnosisCode") == null)
            {
                jobj.Add("IsRequireDiagnosisCode", "true");

            }
            // One write of the file covers all the defaults added above.
            if (IsJson)
            {
                BzJson.WriteJson(Application.StartupPath + "/Config/SaleConfig.json", jobj);
            }
            // PrintStatus shows "开" or "关"; SaveSale, Insert and the insurance settlement print
            // only while it reads "开".
            PrintStatus.Text = jobj.Value<string>("IsPrint");
            BzModule.PrintPort = jobj.Value<string>("PrintPort");
            IsOpenMoneyBox = jobj.Value<bool>("IsOpenMoneyBox");
            IsShowActivity = jobj.Value<bool>("IsShowActivity");
            IsUseVIPDate = jobj.Value<bool>("IsUseVIPDate");
            IsCheckSpecial = jobj.Value<bool>("IsCheckSpecial");
            IsPrescriptionFile = jobj.Value<bool>("IsPrescriptionFile");
            IsCheckPrescriptionFinger = jobj.Value<bool>("IsCheckPrescriptionFinger");
            IsPayScan = jobj.Value<bool>("IsPayScan");
            IsRegisterSale = jobj.Value<bool>("IsRegisterSale");
            PrintType = jobj.Value<string>("PrintType");
            YBTerminalId = jobj.Value<string>("YBTerminalId");
            ScreenStatus = jobj.Value<string>("ScreenStatus");
            YBPrintType = jobj.Value<string>("YBPrintType");
            IsPrintYB = jobj.Value<bool>("IsPrintYB");
            IsShowYB = jobj.Value<bool>("IsShowYB");
            IsRequireDiagnosisCode = jobj.Value<bool>("IsRequireDiagnosisCode");

            // The label only mirrors the setting; the drawer itself is opened by I_OpenDoor.
            if (IsOpenMoneyBox)
            {
                OpenMoneyBox.Text = "开";
            }
            else
            {
                OpenMoneyBox.Text = "关";
            }
            // The locals Width and Height hide the form properties, which is why the form size is
            // set through this. below.
            int Width = jobj.Value<int>("Width");
            int Height = jobj.Value<int>("Height");
            // A stored size below 10 falls back to the defaults, so a saved width of 0 gives 880
            // and a saved height of 5 gives 530.
            if (Width < 10)
            {
                Width = 880;
            }
            if (Height < 10)
            {
                Height = 530;
            }
            this.Width = Width;
            this.Height = Height;
            StartPosition = FormStartPosition.CenterScreen;
        }

        //初始化销售数据明细
        private void InitSaleBillDetail()
        {
            // Defines the shape of a sale line. The same column names are used by Bind, the grid
            // handlers and the server, because the whole table is serialized into the bill.
            // OldTaxPrice holds the undiscounted price that SetZK works from, Rebate is a percent
            // where 100 means full price, and InventoryId 0 marks a sale-plan line.
            SaleBillDetail = new DataTable();
            SaleBillDetail.Columns.Add(new DataColumn("PCode", typeof(string)));
            SaleBillDetail.Columns.Add(new DataColumn("PName", typeof(string)));
            SaleBillDetail.Columns.Add(new DataColumn("PID", typeof(int)));
            SaleBillDetail.Columns.Add(new DataColumn("Model", typeof(string)));
            SaleBillDetail.Columns.Add(new DataColumn("FromPlace", typeof(string)));
            SaleBillDetail.Columns.Add(new DataColumn("BaseUnit", typeof(string)));
            SaleBillDetail.Columns.Add(new DataColumn("Quantity", typeof(decimal)));
            SaleBillDetail.Columns.Add(new DataColumn("Batch", typeof(string)));
            SaleBillDetail.Columns.Add(new DataColumn("TaxPrice", typeof(decimal)));
            SaleBillDetail.Columns.Add(new DataColumn("TaxTotal", typeof(decimal)));
            SaleBillDetail.Columns.Add(new DataColumn("ExpiryDate", typeof(string)));
            SaleBillDetail.Columns.Add(new DataColumn("InventoryId", typeof(int)));
            SaleBillDetail.Columns.Add(new DataColumn("InvQuantity", typeof(decimal)));
            SaleBillDetail.Columns.Add(new DataColumn("OldTaxPrice", typeof(decimal)));
            SaleBillDetail.Columns.Add(new DataColumn("MDPrice", typeof(decimal)));
            SaleBillDetail.Columns.Add(new DataColumn("Rebate", typeof(decimal)));
            SaleBillDetail.Columns.Add(new DataColumn("SaleControl", typeof(string)));
            SaleBillDetail.Columns.Add(new DataColumn("ActivityId", typeof(int)));
            SaleBillDetail.Columns.Add(new DataColumn("OTCType", typeof(int)));
            SaleBillDetail.Columns.Add(new DataColumn("CostPrice", typeof(decimal)));

        }

        //初始化表单
        private void InitForm()
        {
            // Clears every per-sale field after a finished sale, a saved sale or the reset key, so
            // nothing from one customer carries into the next.
            VIPID = 0;
            Rebate = 10;
            // Lines are cleared before the dose count and fee are reset, so the ValueChanged
            // handlers they raise recompute a total of 0.00.
            SaleBillDetail.Rows.Clear();
            txtTaxTotal.Text = ".00";
            VIPCode.Text = "";
            VIPName.Text = "";
            VIPintegral.Text = "";
            VIPBalance.Text = "";
            RID = 0;
            MID = 0;
            SID = 0;
            RegisterSaleId = 0;
            PName.Select();
            PName.Focus();
            // Chinese-medicine mode stays on between sales; any other mode returns to normal
            // selling, which raises checkNormal_CheckedChanged.
            if (!checkChineseMedicine.Checked)
            {
                checkNormal.Checked = true;
            }
            // Clearing IsYb and the person data sends the next sale back to the cash path until a
            // card is read again.
            IsYb = false;
            user = new ZJYBUserDto();
            jsonuser = new JObject();
            txtUserName.Text = "";
            txtIDCard.Text = "";
            txtCrtYearBalc.Text = "";
            txtCalYearBalc.Text = "";
            txtDise_codg.Text = "";
            txtDise_name.Text = "";
            // Assigning these raises their ValueChanged handlers only when the value actually
            // changes; both handlers call SetTotal.
            txtPiece.Value = 1;
            txtDecoctingToTal.Value = 0;
        }
        public void InitZJYBWoker()
        {
            // Repeating timer of 600 × 1000 ms, so ZJYBDo runs every ten minutes on a pool thread.
            System.Timers.Timer tms = new System.Timers.Timer(600 * 1000);
            tms.Elapsed += new System.Timers.ElapsedEventHandler(ZJYBDo);
            tms.AutoReset = true;   //设置是执行一次（false）还是一直执行(true)；             
            tms.Enabled = true;     //是否执行System.Timers.Timer.Elapsed事件；
        }
        public void ZJYBDo(object source, System.Timers.ElapsedEventArgs e)
        {
            // Every exception is logged and dropped, so a failed push leaves the next tick to try
            // again.
            try
            {
                ZJDoYouThing();
            }
            catch (Exception ex)
            {
                BzLog.Error(ex.Message, ex);
            }
        }
        public void ZJDoYouThing()
        {

            // When an earlier run is still in progress this tick does nothing; the finally block
            // clears the flag even when the work throws.
            if (!ZJYBIsDoing)
            {
                ZJYBIsDoing = true;
                try
                {
                    // The file upload address is set again on each run from BzAjax.ApiUrl.
                    RetailYB.ZJYBAPI.FileServiceUrl = BzAjax.ApiUrl + "/Manage/FileUpload/Upload";
                    JObject jObject = BzAjax.Post("/Retail/ZJYBWork/GetSendData", new JObject());
                    // The server answers with IsSend 1 when it has data waiting to be sent.
                    if (jObject["IsSend"].Value<byte>() == 1)
                    {
                        ZJJHYBDo(jObject);
                    }
                }
                finally
                {
                    ZJYBIsDoing = false;
                }
            }

        }
        private void ZJJHYBDo(JObject data)
        {
            // Sends one server-prepared request with the key, secret and apply code the server
            // supplied, then reports the reply back. When the server's answer again has IsSend 1,
            // it recurses with that answer, so a chain of requests runs one round trip at a time.
            string p = "";
            try
            {
                p = ZJYBAPI.PostData(data.Value<string>("InstKey"), data.Value<string>("InstSecret"), data.Value<string>("ApplyCode"), data["Data"].ToString());
            }
            catch (Exception ex)
            {
                // A failed send is reported to the server as the exception message instead of a
                // reply, so the server records the failure.
                p = ex.Message;
            }
            JObject back = BzAjax.Post("/Retail/ZJYBOpenWork/SetSendBack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", data.Value<int>("Id")), "Data", p));
            if (back["IsSend"].Value<byte>() == 1)
            {
                ZJJHYBDo(back);
            }
        }
        //绑定form表格信息
        private void Bind()
        {
            // AutoGenerateColumns is false, so only the columns added in the loop appear. Known
            // columns get a header and width; every other table column becomes a hidden text
            // column so cells such as PID and InventoryId can still be read by name.
            InitSaleBillDetail();
            Dgv.Columns.Clear();
            Dgv.MultiSelect = false;
            Dgv.AutoGenerateColumns = false;
            Dgv.AllowUserToAddRows = false;
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToOrderColumns = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Binding the table directly means rows added to or removed from SaleBillDetail appear
            // in the grid without further code.
            Dgv.DataSource = SaleBillDetail;
            Dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            for (int i = 0; i <= SaleBillDetail.Columns.Count - 1; i++)
            {
                switch (SaleBillDetail.Columns[i].ColumnName)
                {
                    case "PCode":
                        Dgv.Columns.Add(BzDgv.NewLinkColumn("商品编码", "PCode", 80));
                        break;
                    case "PName":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("商品名称", "PName", 200,true));
                        break;
                    case "Model":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("规格", "Model", 120,true));
                        break;
                    case "FromPlace":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("生产厂商", "FromPlace", 100,true));
                        break;
                    case "BaseUnit":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("单位", "BaseUnit", 40,true));
                        break;
                    case "Quantity":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("数量", "Quantity", 60,true));
                        break;
                    case "Batch":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("批号", "Batch", 100,true));
                        break;
                    case "TaxPrice":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("销售价", "TaxPrice", 80,true,"",true, true));
                        break;
                    case "TaxTotal":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("金额", "TaxTotal", 80,true, "", true, true));
                        break;
                    case "ExpiryDate":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("有效期", "ExpiryDate", 80,true, "", true, true));
                        break;
                    case "InvQuantity":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("库存", "InvQuantity", 60,true, "", true, true));
                        break;
                    case "CostPrice":
                        // The cost column is added only for users with IsShowCostPrice 1;
                        // otherwise continue skips it, so the grid has no CostPrice column at all,
                        // while the table keeps the value.
                        if (BzModule.user.IsShowCostPrice != 1)
                        {
                            continue;
                        }
                        Dgv.Columns.Add(BzDgv.NewTextColumn("成本价", "CostPrice", 80,true, "", true, true));
                        break;
                    // The same column object is reused as a variable, but a fresh instance is
                    // created for each hidden column.
                    default:
                        column = new DataGridViewTextBoxColumn();
                        //　设置数据来源列
                        column.DataPropertyName = SaleBillDetail.Columns[i].ColumnName;
                        column.Name = SaleBillDetail.Columns[i].ColumnName;
                        column.Visible = false;
                        Dgv.Columns.Add(column);
                        break;
                }
            }
            BzDgv.SetDgvHeadCenter(Dgv);

        }
        private void Dgv_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number, right-aligned, in the row header; row index 0 shows
            // "1". The width is 4 less than the header so the text keeps off the edge.
            Rectangle noRec = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, Dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), Dgv.RowHeadersDefaultCellStyle.Font, noRec, Dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
        private void ChangeSaleStatus()
        {
            // Steps through the modes by current status text: normal goes to check-price when
            // IsPayScan is set and to Chinese medicine otherwise, check-price goes to Chinese
            // medicine, and Chinese medicine and return both go back to normal. Each Checked
            // change raises the radio's handler, which updates SaleStatus.
            if (SaleStatus.Text == "正在销售中" && IsPayScan)
            {
                checkCheckPrice.Checked = true;
            }
            else if (SaleStatus.Text == "正在销售中" && !IsPayScan)
            {
                checkChineseMedicine.Checked = true;
            }
            else if (SaleStatus.Text == "退货模式")
            {
                checkNormal.Checked = true;
            }
            else if (SaleStatus.Text == "核价模式")
            {
                checkChineseMedicine.Checked = true;
            }
            else if (SaleStatus.Text == "中药模式")
            {
                checkNormal.Checked = true;
            }
        }
        //删除选中的行
        private void DgvRowDelete()
        {
            // With no lines this does nothing. Otherwise the table row at the grid's current index
            // is deleted and the total recomputed.
            if (SaleBillDetail.Rows.Count > 0)
            {
                SaleBillDetail.Rows[Dgv.CurrentRow.Index].Delete();
                PName.Focus();
                PName.Select();
                // After a delete the first remaining row is selected again, so arrow-key
                // navigation keeps a starting point.
                if (Dgv.Rows.Count > 0)
                {
                    Dgv.Rows[0].Selected = true;
                }
                SetTotal();
            }
        }


        //设置按钮宽度
        private void SetBtnKeyboardWidth(bool IsFirst)
        {
            // Splits the form width into 14 equal buttons; a width of 912 gives (912 - 2) / 14 =
            // 65 pixels each.
            int Width = (this.Width - 2) / 14;
            for (int i = 1; i < 15; i++)
            {
                // Finds btnKeyboard1 to btnKeyboard14 by name, searching child containers as well.
                Control c = this.Controls.Find("btnKeyboard" + i.ToString(), true)[0];
                c.Width = Width;
                if (IsFirst)
                {
                    // The Tag strings, some with a trailing space such as "46 ", parse to the
                    // function tag that KeyboardFun dispatches on.
                    int FunTag = Convert.ToInt32(c.Tag);
                    // Looks up the configured key for this tag; with none configured the button
                    // text ends in "()".
                    string key = BzModule.keyboardConfigs.Where(p => p.FunTag == FunTag).Select(p => p.KeyName).FirstOrDefault();
                    c.Text = c.Text + "(" + key + ")";
                    // FunTag is declared inside the loop, so each button's handler keeps its own
                    // tag.
                    c.Click += (object obj, EventArgs ex) =>
                    {
                        KeyboardFun(FunTag);
                    };
                }
            }

            if (IsFirst)
            {
                // The drawer and print status labels get the key names for tags 121 and 122, which
                // have no button of their own in this loop.
                string key = BzModule.keyboardConfigs.Where(p => p.FunTag == 121).Select(p => p.KeyName).FirstOrDefault();
                cashboxlabel.Text = cashboxlabel.Text + "(" + key + ")：";
                key = BzModule.keyboardConfigs.Where(p => p.FunTag == 122).Select(p => p.KeyName).FirstOrDefault();
                printlabel.Text = printlabel.Text + "(" + key + ")：";
            }

        }

        //键盘快捷键处理
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this runs before the focused control sees the key. Up and Down
            // move through the lines and return.
            if (e.KeyCode == Keys.Down)
            {
                SelectDown();
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                SelectUp();
                return;
            }
            // Return is handled here only to move focus back to an empty search box; other Return
            // presses are left to PName_KeyPress.
            if (e.KeyCode == Keys.Return)
            {
                if (string.IsNullOrEmpty(PName.Text.Trim()) && !PName.Focused)
                {
                    PName.Focus();
                    return;
                }
            }
            else
            {
                // Every other key is mapped to a function tag through the key config; a key with
                // no mapping gives 0, which no branch of KeyboardFun matches.
                int FunTag = BzModule.keyboardConfigs.Where(p => p.KeyCode == (int)e.KeyCode).Select(p => p.FunTag).FirstOrDefault();
                KeyboardFun(FunTag);
            }
            
        }
        private void KeyboardFun(int FunTag)
        {
            // Central dispatch for the bottom buttons and configured keys. Tags 122, 27, 36 and 35
            // have no button in this form and are reached only through the key config.
            if (FunTag == 113)
            {
                ChangeSaleStatus();
            }
            else if (FunTag == 114)
            {
                new frmZJYBReturn() { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            }
            else if (FunTag == 115)
            {
                PopProductInfo(0);
            }
            else if (FunTag == 116)
            {
                // Always passes true, so the discount applies to every line.
                SetZK(true, "");
            }
            else if (FunTag == 117)
            {
                PopPrescription();
            }
            else if (FunTag == 118)
            {
                UpdatePrice();
            }
            else if (FunTag == 119)
            {
                Pay();
            }
            else if (FunTag == 120)
            {
                this.PopVips();
            }
            else if (FunTag == 122)
            {
                SetPrintStatus();
            }
            else if (FunTag == 27)
            {
                Close();
            }
            else if (FunTag == 18)
            {
                InitForm();
            }
            else if (FunTag == 46)
            {
                DgvRowDelete();
            }
            else if (FunTag == 36)
            {
                SaveSale();
            }
            else if (FunTag == 35)
            {
                GetSaveSale();
            }
            else if (FunTag == 37)
            {
                // The new price, like the new quantity for tag 39, is whatever the operator typed
                // into the search box before pressing the key.
                ChangePrice(PName.Text.Trim());
            }
            else if (FunTag == 39)
            {
                UpdateQuantity(PName.Text.Trim());
            }
            else if (FunTag == 121)
            {
                I_OpenDoor();
            }
            else if (FunTag == 123)
            {
                new frmSaleHistory() { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            }
        }

        //打开商品详情窗口
        private void PopProductInfo(int PID)
        {
            // A PID of 0 from the key opens the window without a product; a click on a product
            // code passes that line's PID.
            new frmProductInfo()
            {
                StartPosition = FormStartPosition.CenterParent,
                PID = PID,
            }.ShowDialog();
        }

        //处方获取
        private void PopPrescription()
        {
            // Asks for the first 20 prescriptions with Status 8. One match is loaded directly,
            // several open a picker, none shows an error; the search box is cleared in every case.
            DataTable dt = JsonConvert.DeserializeObject<DataTable>(BzAjax.Post("/Retail/Prescription/GetList",
                BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "PageNo", "1"), "PageSize", "20"), "Status",
                new List<int>() { 8 }), "FormType", new List<int>())).Value<JArray>("Models").ToString());

            if (dt.Rows.Count == 1)
            {
                SetPrescription(dt.Rows[0]);
            }
            else if (dt.Rows.Count > 1)
            {
                frmPrescription frm = new frmPrescription();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.dt = dt;
                frm.ShowDialog();
                if (frm.Ret != null)
                {
                    SetPrescription(frm.Ret);
                }
            }
            else
            {
                BzMsg.ShowErr("未找到处方");
            }
            PName.Text = "";
        }
        private void SetPrescription(DataRow rdr)
        {
            // Loads a prescription into the sale and sets RID, which stops Pay from flagging
            // prescription lines. Each item's Quantity is copied into RequireQuantity before the
            // detail is sent for inventory matching.
            txtUserName.Text = rdr["UserName"].ToString();
            RID = Convert.ToInt32(rdr["Id"]);
            DataTable dtdetail = JsonConvert.DeserializeObject<DataTable>(BzAjax.Post("/Retail/Prescription/GetDetail",
                BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "PageNo", "1"), "PageSize", "20"), "Id", RID), "Status",
                new List<int>())).Value<JArray>("Models").ToString());
            dtdetail.Columns.Add(new DataColumn("RequireQuantity", typeof(decimal)));
            foreach (DataRow item in dtdetail.Rows)
            {
                item["RequireQuantity"] = item["Quantity"];
            }

            // VIPID is sent so the server can match stock and price for the current member.
            var dtautomact = BzAjax.PostJArray("/Retail/SaleBill/RequiryAutoMatchInventory",
                BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "VIPID", VIPID), "AutoMatchInventoryDetail", JToken.FromObject(dtdetail))).ToObject<DataTable>();

            // A line with zero stock shows a message but is still added.
            foreach (DataRow r in dtautomact.Rows)
            {
                if (Convert.ToInt32(r["InvQuantity"]) == 0)
                {
                    BzMsg.ShowErr("商品【" + r["PName"].ToString() + "】库存不存在。");
                }
                DataRow dr = SaleBillDetail.NewRow();
                dr["PName"] = r["PName"];
                dr["PCode"] = r["PCode"];
                dr["PID"] = r["PID"];
                dr["Model"] = r["Model"];
                dr["FromPlace"] = r["FromPlace"];
                dr["BaseUnit"] = r["BaseUnit"];
                dr["Quantity"] = r["Quantity"];
                dr["Batch"] = r["Batch"];
                dr["TaxPrice"] = r["TaxPrice"];
                // Line total is price × quantity rounded to 2 places; 12.35 × 3 gives 37.05.
                dr["TaxTotal"] = BzMath.Round(Convert.ToDecimal(r["TaxPrice"]) * Convert.ToDecimal(r["Quantity"]), 2);
                dr["ExpiryDate"] = DateTime.Parse(r["ExpiryDate"].ToString()).ToString("yyyy-MM-dd");
                dr["InventoryId"] = r["InventoryId"];
                dr["InvQuantity"] = r["InvQuantity"];
                dr["SaleControl"] = r["SaleControl"];
                // OldTaxPrice and MDPrice start equal to the selling price, with Rebate 100
                // meaning no discount yet.
                dr["OldTaxPrice"] = r["TaxPrice"];
                dr["MDPrice"] = r["TaxPrice"];
                dr["Rebate"] = 100;
                SaleBillDetail.Rows.Add(dr);
            }
            SetTotal();
        }

        //价格调整
        private bool CheckChangePrice(string txtChangePrice)
        {
            // Shared by the change-price key and grid editing. An empty or non-numeric value is
            // rejected, then ValidateRebater checks the user's right; without it frmZKInput asks
            // for an authorized account, and a failed check stops the change.
            if (string.IsNullOrEmpty(txtChangePrice))
            {
                BzMsg.ShowErr("请输入需要调整的价格");
                return false;
            }
            if (!RegValidate.IsNumeric(txtChangePrice))
            {
                BzMsg.ShowMsg("调整的价格必须是数字");
                return false;
            }

            if (!ValidateRebater())
            {
                frmZKInput frm = new frmZKInput();
                frm.IsChangePrice = true;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (!frm.IsCheckOk)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Sets a new unit price on the current row. A price below a non-zero cost price needs
        /// confirmation; an empty cost (lines from a prescription, a saved sale or a plan) or cost 0
        /// is treated as unknown and not checked.
        /// </summary>
        private void ChangePrice(string txtChangePrice)
        {
            if (CheckChangePrice(txtChangePrice))
            {
                // The row is taken from the grid's current row, so the price lands on whichever
                // line is selected.
                decimal changePrice = Convert.ToDecimal(txtChangePrice);

                int cRowNumber = Dgv.CurrentRow.Index;
                var costPrice = SaleBillDetail.Rows[cRowNumber]["CostPrice"] as decimal? ?? 0;
                // A cost of 5.00 with a new price of 4.50 asks for confirmation; a cost of 0 skips
                // the question.
                if (costPrice != 0 && changePrice < costPrice)
                {
                    if (!BzMsg.ShowAsk($"商品【{SaleBillDetail.Rows[cRowNumber]["PName"].ToString()}】销售价【{changePrice}】低于成本价【{costPrice}】是否确认销售？"))
                    {
                        return;
                    }
                }

                SaleBillDetail.Rows[cRowNumber]["TaxPrice"] = changePrice;
                // The total is recomputed as quantity × new price rounded to 2 places; Rebate and
                // OldTaxPrice are left as they were.
                SaleBillDetail.Rows[cRowNumber]["TaxTotal"] = BzMath.Round(Convert.ToDecimal(SaleBillDetail.Rows[cRowNumber]["Quantity"]) * Convert.ToDecimal(SaleBillDetail.Rows[cRowNumber]["TaxPrice"]), 2);
                SetTotal();
                PName.Text = "";
                PName.Select();
                PName.Focus();
            }

        }

        //折让处理
        private void UpdatePrice()
        {
            // Subtracts the typed amount from the current unit price; a price of 25.00 with 3.50
            // typed becomes 21.50, and a line of quantity 2 then totals 43.00.
            if (string.IsNullOrEmpty(PName.Text.Trim()))
            {
                BzMsg.ShowErr("请输入需要折让的价格");
                return;
            }
            if (!RegValidate.IsNumeric(PName.Text.Trim()))
            {
                BzMsg.ShowMsg("折让的价格必须是数字");
                return;
            }
            // An amount above the current price is rejected, so the new price cannot go below
            // zero.
            if (Convert.ToDecimal(Dgv.CurrentRow.Cells["TaxPrice"].Value) < Convert.ToDecimal(PName.Text.Trim()))
            {
                BzMsg.ShowMsg("折让价格不能大于当前价格");
                return;
            }
            // The same permission check as CheckChangePrice, with the same override dialog.
            if (!ValidateRebater())
            {
                frmZKInput frm = new frmZKInput();
                frm.IsChangePrice = true;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (!frm.IsCheckOk)
                {
                    return;
                }
            }

            int cRowNumber = Dgv.CurrentRow.Index;
            SaleBillDetail.Rows[cRowNumber]["TaxPrice"] = Convert.ToDecimal(SaleBillDetail.Rows[cRowNumber]["TaxPrice"]) - Convert.ToDecimal(PName.Text.Trim());
            SaleBillDetail.Rows[cRowNumber]["TaxTotal"] = BzMath.Round(Convert.ToDecimal(SaleBillDetail.Rows[cRowNumber]["Quantity"]) * Convert.ToDecimal(SaleBillDetail.Rows[cRowNumber]["TaxPrice"]), 2);
            SetTotal();
            PName.Text = "";
            PName.Select();
            PName.Focus();


        }
        public bool ValidateRebater()
        {
            // Asks the server for the current user's settings on every call; IsRebate 0 means no
            // right to change prices and returns false after a message.
            JObject back = BzAjax.Post("/Retail/SystemConfig/GetUserConfig", BzJObject.AddJProperty(new JObject(), "Id", 0));
            if (back.Value<int>("IsRebate") == 0)
            {
                BzMsg.ShowErr("您无权修改价格请输入权限账号验证");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared by the quantity key and grid editing. Empty, non-numeric and negative values are
        /// rejected, while 0 is allowed.
        /// </summary>
        private bool CheckUpdateQuantity(string txtChangeQuantity)
        {
            if (string.IsNullOrEmpty(txtChangeQuantity))
            {
                BzMsg.ShowErr("请输入需要调整的数量");
                return false;
            }
            if (!RegValidate.IsNumeric(txtChangeQuantity))
            {
                BzMsg.ShowMsg("修改的数量必须是数字");
                return false;
            }
            decimal changeQuantity = Convert.ToDecimal(txtChangeQuantity);
            if (changeQuantity<0)
            {
                BzMsg.ShowMsg("修改数量不能小于0");
                return false;
            }
            int cRowNumber = Dgv.CurrentRow.Index;
            // The quantity is multiplied by the dose count before the stock test; 3 with 7 doses
            // needs stock of at least 21.
            if (changeQuantity * txtPiece.Value > Convert.ToDecimal(SaleBillDetail.Rows[cRowNumber]["InvQuantity"]))
            {
                BzMsg.ShowMsg("修改数量不能大于库存数量");
                return false;
            }
            // Lines whose SaleControl contains "3" are checked against a per-product limit fetched
            // from the server.
            if (SaleBillDetail.Rows[cRowNumber]["SaleControl"].ToString().Contains("3"))
            {
                // 根据PID获取本次的限购数量
                JObject tmp = BzAjax.Post("/Retail/SaleQuantityLimit/GetSaleQuantityLimit",
                    BzJObject.AddJProperty(BzJObject.AddJProperty(
                        new JObject(),
                        "PID",
                        SaleBillDetail.Rows[cRowNumber]["PID"]), 
                        "SaleLimitType", 1));
                // When the server returns null the limit stays at 2; otherwise the returned
                // Quantity is used.
                int maxnum = 2;
                if (tmp != null)
                {
                    maxnum = tmp.Value<int>("Quantity");
                }
                if (changeQuantity > maxnum)
                {
                    BzMsg.ShowMsg($"含麻黄碱复方制剂销售数量不能超过{maxnum}盒");
                    return false;
                }
            }
            return true;
        }
        private void UpdateQuantity(string txtChangeQuantity)
        {
            // The check runs again here because the key path reaches this method without
            // CellValidating.
            if (CheckUpdateQuantity(txtChangeQuantity))
            {

                decimal changeQuantity = Convert.ToDecimal(txtChangeQuantity);

                int cRowNumber = Dgv.CurrentRow.Index;
                SaleBillDetail.Rows[cRowNumber]["Quantity"] = changeQuantity;
                // The total is quantity × current price rounded to 2 places; Rebate is not applied
                // again, since TaxPrice already holds any discounted price.
                SaleBillDetail.Rows[cRowNumber]["TaxTotal"] = BzMath.Round(Convert.ToDecimal(SaleBillDetail.Rows[cRowNumber]["Quantity"]) * Convert.ToDecimal(SaleBillDetail.Rows[cRowNumber]["TaxPrice"]), 2);
                SetTotal();
                PName.Text = "";
                PName.Select();
                PName.Focus();
            }
        }

        //数据选中向下
        private void SelectDown()
        {
            // Moves to the next line and wraps from the last line to the first; setting
            // CurrentCell is what moves the grid's current row.
            if (Dgv.CurrentRow == null) return;
            int row = Dgv.CurrentRow.Index;
            if (row < Dgv.Rows.Count - 1)
            {
                Dgv.Rows[row + 1].Selected = true;
                Dgv.CurrentCell = Dgv.Rows[row + 1].Cells["PName"];
            }
            else if (row == Dgv.Rows.Count - 1)
            {
                Dgv.Rows[0].Selected = true;
                Dgv.CurrentCell = Dgv.Rows[0].Cells["PName"];
            }

        }

        //数据选中向上
        private void SelectUp()
        {
            // Moves to the previous line and wraps from the first line to the last.
            if (Dgv.CurrentRow == null) return;
            int row = Dgv.CurrentRow.Index;
            if (row > 0)
            {
                Dgv.Rows[row - 1].Selected = true;
                Dgv.CurrentCell = Dgv.Rows[row - 1].Cells["PName"];
            }
            else if (row == 0)
            {
                Dgv.Rows[Dgv.Rows.Count - 1].Selected = true;
                Dgv.CurrentCell = Dgv.Rows[Dgv.Rows.Count - 1].Cells["PName"];
            }
        }

        //获取已暂存销售
        private void GetSaveSale()
        {
            // Replaces the current lines with a saved sale chosen in the list; only the lines come
            // back, and member and registration fields stay as they were.
            frmSaveSaleList frm = new frmSaveSaleList();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.Ret != null)
            {
                DataTable dt = BzAjax.PostJArray("/Retail/TemporaryStorage/GetDetail", BzJObject.AddJProperty(new JObject(), "Id", frm.Ret["Id"])).ToObject<DataTable>();
                SaleBillDetail.Rows.Clear();
                foreach (DataRow r in dt.Rows)
                {
                    SaleBillDetail.ImportRow(r);
                }
                Dgv.Refresh();
                SetTotal();
                // Puts the cursor on the last imported line.
                Dgv.CurrentCell = Dgv.Rows[(Dgv.Rows.Count) - 1].Cells["PName"];
            }
        }
        //保存销售
        private void SaveSale()
        {
            // Parks the current lines on the server as a saved sale and starts a new one. The
            // first three product names go along as keywords (empty when there are fewer lines) so
            // the saved list can show them.
            if (SaleBillDetail.Rows.Count == 0)
            {
                BzMsg.ShowErr("没有任何数据");
                return;
            }
            DataTable dt = SaleBillDetail.Copy();
            string KeyWord1 = dt.Rows.Count > 0 ? dt.Rows[0]["PName"].ToString() : "";
            string KeyWord2 = dt.Rows.Count > 1 ? dt.Rows[1]["PName"].ToString() : "";
            string KeyWord3 = dt.Rows.Count > 2 ? dt.Rows[2]["PName"].ToString() : "";

            // TemporaryStorageType 3 with the copied table as Contents; the returned id is what
            // PrintSave prints.
            int SaveId = BzAjax.Post<int>("/Retail/TemporaryStorage/Insert", BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                    BzJObject.AddJProperty(
                        BzJObject.AddJProperty(
                        BzJObject.AddJProperty(
                            new JObject(),
                            "TemporaryStorageType",
                            3),
                        "KeyWord1", KeyWord1),
                    "KeyWord2", KeyWord2),
                "KeyWord3", KeyWord3),
                "Contents", JArray.FromObject(dt)));
            if (PrintStatus.Text == "开")
            {
                PrintSave(SaveId);
            }

            InitForm();
        }
        private void PrintSave(int SaveId)
        {
            // The report path loads the saved-sale template once and fills a single Master record
            // with the save id, store, login name, line count and total text. The "LPT打印" path
            // sends only the id and port to BzM.
            if (PrintType!="LPT打印")
            {
                GridppReport report = new GridppReport();
                if (string.IsNullOrEmpty(SaveReportJson))
                {
                    SaveReportJson = BzAjax.PostToString("/Retail/PrintTemp/GetPrintTempDetail", BzJObject.AddJProperty(new JObject(), "Id", 16));
                }
                JObject xmlData = BzJObject.AddJProperty(new JObject(), "Master",
                    BzJObject.AddJObject(new JArray(),
                    BzJObject.AddJProperty(
                    BzJObject.AddJProperty(
                    BzJObject.AddJProperty(
                    BzJObject.AddJProperty(
                    BzJObject.AddJProperty(
                        new JObject(),
                        "SaveId", SaveId),
                    "StoreName", BzModule.user.StoreName),
                    "UserName", BzModule.user.LoginName),
                    "TotalCount", SaleBillDetail.Rows.Count),
                    "TaxTotal", txtTaxTotal.Text)));

                // "默认打印机打印" leaves the report's printer unchanged; any other value is used as the
                // printer name.
                if (PrintType!="默认打印机打印")
                {
                    report.Printer.PrinterName = PrintType;
                }

                report.LoadFromStr(SaveReportJson);
                report.LoadDataFromXML(xmlData.ToString());
                report.Print(false);
            }
            else
            {
                BzM bzM = new BzM();
                bzM.PrintSave_USB_LPT(SaveId, BzModule.PrintPort);
            }


            
        }

        //获取和弹出会员信息
        private void PopVips()
        {
            // Opens the member picker; a chosen row is applied through SetVip.
            PopVips frm = new PopVips();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.Ret != null)
            {
                SetVip(frm.Ret);
            }
        }
        //会员信息赋值
        private void SetVip(DataRow dr)
        {

            // Fills the member boxes, sets VIPID and reprices every line now that member pricing
            // applies.
            VIPCode.Text = dr["VIPCode"].ToString();
            VIPName.Text = dr["VIPName"].ToString();
            VIPintegral.Text = dr["integral"].ToString();
            // Balance arrives as an integer in hundredths, so 12345 is shown as 123.45.
            VIPBalance.Text = Math.Round(Convert.ToInt32(dr["Balance"].ToString()) / 100.00, 2).ToString();
            VIPID = Convert.ToInt32(dr["Id"]);
            int i = 0;
            foreach (DataRow r in SaleBillDetail.Rows)
            {
                PriceTypeDto price = GetPrice(r["PID"].ToString());
                // The loop stops at the first product without a price; lines before it keep their
                // new member price.
                if (price.SalePrice == 0)
                {
                    BzMsg.ShowErr("会员价格未设置");
                    return;
                }
                r["TaxPrice"] = price.SalePrice;
                r["OldTaxPrice"] = price.SalePrice;
                r["MDPrice"] = price.SalePrice;
                // Each line keeps its own Rebate: 10.00 × 3 = 30.00, then × 90 / 100 = 27.00,
                // rounded to 2 places at both steps.
                r["TaxTotal"] = BzMath.Round(BzMath.Round(price.SalePrice * Convert.ToDecimal(r["Quantity"]), 2) * (Convert.ToDecimal(r["Rebate"]) / 100), 2);
                // Lines priced at the member-day rate (PriceType 2) are shown in a bright
                // background.
                if (price.PriceType == 2)
                {
                    Dgv.Rows[i].DefaultCellStyle.BackColor = Color.Chartreuse;
                }
                i++;
            }
            SetTotal();
        }
        private void SetPrintStatus()
        {
            // Print output toggles only on a second press within one second of the first; one
            // press just records the time. The new state is saved to SaleConfig.json.
            if (BzTime.DateDiff(LastF11Time, DateTime.Now).TotalSeconds < 1)
            {
                if (PrintStatus.Text == "开")
                {
                    PrintStatus.Text = "关";
                }
                else
                {
                    PrintStatus.Text = "开";
                }
                JObject jobj = BzJson.ReadJson(Application.StartupPath + "/Config/SaleConfig.json");
                jobj["IsPrint"] = PrintStatus.Text;
                BzJson.WriteJson(Application.StartupPath + "/Config/SaleConfig.json", jobj);
                return;
            }
            LastF11Time = DateTime.Now;
        }

        //结算
        private void Pay()
        {
            // In check-price mode an 18-character code in the search box goes straight to scan
            // payment, before any line check.
            if (checkCheckPrice.Checked && PName.Text.Length == 18)
            {
                PayScan();
                return;
            }

            // Return mode skips plan expansion, the empty check and all sale-control checks.
            if (!checkSaleReturn.Checked)
            {
                // When any plan line was expanded, checkout stops so the operator sees the real
                // lines and presses pay again.
                if (CheckSalePlan())
                    return;

                if (SaleBillDetail.Rows.Count == 0)
                {
                    BzMsg.ShowErr("请输入商品信息");
                    return;
                }



                bool IsPrescriptionOnline = false;
                bool IsPrescription = false;
                bool IsMorphine = false;
                bool IsAnaleptic = false;
                bool IsCanNotBeCloset = false;
                bool IsRegister = false;
                bool NotAlwaysShow = false;
                // Builds the flags for the registration dialog from each line's SaleControl codes;
                // a code counts only while the id that covers it is still 0.
                foreach (DataRow dt in SaleBillDetail.Rows)
                {
                    if (dt["SaleControl"].ToString().Contains("2")&& RID==0)
                    {
                        IsPrescription = true;
                    }
                    if (dt["SaleControl"].ToString().Contains("3") && MID == 0)
                    {
                        IsMorphine = true;
                    }
                    if (dt["SaleControl"].ToString().Contains("7") && MID == 0)
                    {
                        IsAnaleptic = true;
                    }
                    // With IsCheckSpecial off, codes "6" and "1" are flagged only when
                    // IsSaleCloseAlwaysShow is 1, and NotAlwaysShow then makes the dialog's
                    // outcome non-blocking.
                    if (dt["SaleControl"].ToString().Contains("6") && SID == 0)
                    {
                        if (IsCheckSpecial)
                        {
                            IsCanNotBeCloset = true;
                        }
                        else
                        {
                            if (BzModule.systemConfig.IsSaleCloseAlwaysShow == 1)
                            {
                                IsCanNotBeCloset = true;
                                NotAlwaysShow = true;
                            }
                        }
                    }
                    if (dt["SaleControl"].ToString().Contains("1") && RegisterSaleId == 0)
                    {
                        if (IsCheckSpecial)
                        {
                            if (IsRegisterSale)
                            {
                                IsRegister = true;
                            }
                        }
                        else
                        {
                            if (BzModule.systemConfig.IsSaleCloseAlwaysShow == 1)
                            {
                                IsRegister = true;
                                NotAlwaysShow = true;
                            }
                        }
                    }
                }
                //药监网购药强制上传
                if (BzModule.systemConfig.ZYYPPrescriptionNumber != 0
                    && !String.IsNullOrEmpty(BzModule.systemConfig.ZYYPOTCType))
                {
                    // The configured OTCType text is placed into the filter as written, for
                    // example "OTCType in (1,2)".
                    DataRow[] rows =  SaleBillDetail.Select("OTCType in (" + BzModule.systemConfig.ZYYPOTCType + ")");
                    List<int> Pids = new List<int>();
                    foreach (var item in rows)
                    {
                        if (!Pids.Contains(Convert.ToInt32(item["PID"])))
                        {
                            Pids.Add(Convert.ToInt32(item["PID"]));
                        }
                    }
                    // Counts distinct products, not lines. With a threshold of 3 and lines for
                    // PIDs 5, 5, 8 and 9 of the listed types, the count is 3 and the sale is
                    // flagged when RID is 0.
                    if (Pids.Count() >= BzModule.systemConfig.ZYYPPrescriptionNumber
                        && RID == 0)
                    {
                        IsPrescriptionOnline = true;
                    }
                }

                // The dialog opens only when some flag is set. The sale stops only when the dialog
                // returns no id and NotAlwaysShow is false, so with NotAlwaysShow the dialog is
                // shown but checkout goes on whatever it returns.
                if ((IsPrescriptionOnline
                    || IsPrescription
                    || IsMorphine
                    || IsAnaleptic
                    || IsCanNotBeCloset
                    || NotAlwaysShow
                    || IsRegister)
                    && !SalesRegistration(IsPrescriptionOnline, IsPrescription, IsMorphine, IsAnaleptic, IsCanNotBeCloset, NotAlwaysShow, IsRegister)
                    && !NotAlwaysShow
                    )
                {
                    return;
                }
            }
          

          


            // After a card read, insurance settlement replaces the cash dialog.
            if (IsYb)
            {
                InsertYBForm();
                return;
            }
            // The 18-character check decides between the cash dialog and scan payment.
            if (PName.Text.Length != 18)
            {
                frmCash frm = new frmCash();
                // The total label is read back as a number, so its "0.00" text from SetTotal is
                // the amount charged.
                frm.TotalMoney = Convert.ToDouble(txtTaxTotal.Text);
                if (VIPID != 0)
                {
                    frm.IsVip = true;
                    frm.VipID = VIPID;
                }
                else
                {
                    // Without a member the cash dialog is narrowed to 417 pixels.
                    frm.Width = 417;
                }
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.IsSuccess)
                {
                    Insert(frm.TaxPaidSum, frm.PayType, frm.Discount, frm.CouponsId);
                }
            }
            else
            {
                //扫码输入结算
                PayScan();
            }
        }
        private bool CheckSalePlan()
        {
            //如果该方案未组合，则弹出组合
            var NoinventoryDtSalePlan = SaleBillDetail.Copy();
            bool BuSuccess = false;
            foreach (DataRow item in NoinventoryDtSalePlan.Rows)
            {
                if (Convert.ToInt32(item["InventoryId"]) == 0 && item["PCode"].ToString().Substring(0, 2) == "99")
                {
                    BuSuccess = true;
                    PlanInventory(Convert.ToInt32(item["ActivityId"]), Convert.ToDecimal(item["Quantity"]));
                }
            }
            if (BuSuccess)
            {
                // The plan placeholders are removed after their real lines were added, so only
                // stock lines reach the bill.
                for (int i = 0; i < SaleBillDetail.Rows.Count; i++)
                {
                    if (Convert.ToInt32(SaleBillDetail.Rows[i]["InventoryId"]) == 0 && SaleBillDetail.Rows[i]["PCode"].ToString().Substring(0, 2) == "99")
                    {
                        SaleBillDetail.Rows.RemoveAt(i);
                        // Stepping back after RemoveAt re-checks the row that moved into index i.
                        i--;
                    }
                }
                SetTotal();
            }

            return BuSuccess;
        }
        /// <summary>
        /// Opens one dialog for all pending controls. Any non-zero id it returns counts as success,
        /// and each non-zero id replaces the one kept; ids the dialog left at 0 stay as they were.
        /// </summary>
        private bool SalesRegistration(bool IsMedicinePrescription, bool IsPrescription, bool IsMorphine, bool IsAnaleptic, bool IsEpidemic, bool CanBeClosed, bool IsShowRegister)
        {
            // The dialog gets a copy of the lines. Pay passes its flags by position, so
            // IsPrescriptionOnline arrives as IsMedicinePrescription, IsCanNotBeCloset as
            // IsEpidemic and NotAlwaysShow as CanBeClosed. CheckRequired is called only after all
            // flags are set.
            frmSalesRegistration frm = new frmSalesRegistration();
            frm.dt = SaleBillDetail.Copy();
            frm.IsCheckPrescriptionFinger = IsCheckPrescriptionFinger;
            frm.IsPrescriptionFile = IsPrescriptionFile;
            frm.IsMedicinePrescription = IsMedicinePrescription;
            frm.IsPrescription = IsPrescription;
            frm.IsMorphine = IsMorphine;
            frm.IsAnaleptic = IsAnaleptic;
            frm.IsEpidemic = IsEpidemic;
            frm.CanBeClosed = CanBeClosed;
            frm.IsShowRegister = IsShowRegister;
            frm.CheckRequired();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.RID != 0 || frm.MID != 0 || frm.SID != 0 || frm.RegisterSaleId != 0)
            {
                if (frm.RID != 0) RID = frm.RID;
                if (frm.MID != 0) MID = frm.MID;
                if (frm.SID != 0) SID = frm.SID;
                if (frm.RegisterSaleId != 0) RegisterSaleId = frm.RegisterSaleId;
                return true;
            }
            return false;
        }
       
        private bool PopPrescriptionOnline()
        {
            frmPrescriptionOnline frm = new frmPrescriptionOnline();
            frm.dt = SaleBillDetail.Copy();
            frm.IsCheckPrescriptionFinger = IsCheckPrescriptionFinger;
            frm.IsPrescriptionFile = IsPrescriptionFile;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.RID != 0)
            {
                RID = frm.RID;
                return true;
            }
            return false;
        }
        private bool PopMorphine(int IsNotCheckQuantity)
        {
            frmMorphine frm = new frmMorphine();
            frm.dt = SaleBillDetail.Copy();
            frm.IsNotCheckQuantity = IsNotCheckQuantity;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.MID != 0)
            {
                MID = frm.MID;
                return true;
            }
            return false;
        }
        private bool PopCheckSpecial()
        {
            frmSpecialDrugCheck frm = new frmSpecialDrugCheck();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.dt = SaleBillDetail.Copy();
            frm.ShowDialog();
            if (frm.SID != 0)
            {
                SID = frm.SID;
                return true;
            }
            return false;
        }
        private bool PopRegisterSale()
        {
            frmRegisterSale frm = new frmRegisterSale();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.dt = SaleBillDetail.Copy();
            frm.ShowDialog();
            if (frm.RegisterSaleId != 0)
            {
                RegisterSaleId = frm.RegisterSaleId;
                return true;
            }
            return false;
        }

        public void Insert(double TaxPaidSum, int PayType, double Discount, int CouponsId)
        {
            // In check-price mode nothing is posted; the form is only reset, also when this is
            // reached from scan payment.
            if (checkCheckPrice.Checked)
            {
                InitForm();
                return;
            }
            // Properties are added from the innermost call outward, ending with the whole line
            // table under "SaleBillDetail". SalesId is the selected value of the salesperson list,
            // and Piece is the dose count as an integer.
            JObject dt = BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
            BzJObject.AddJProperty(new JObject(), "TaxPaidSum",TaxPaidSum),
            "Discount", Discount),
            "CouponsId", CouponsId),
            "PayType", PayType),
            "AuditStatus", 1),
            "VIPID", VIPID),
            "RID", RID),
            "MID", MID),
            "SID", SID),
            "RegisterSaleId", RegisterSaleId),
            "Piece", (int)txtPiece.Value),
            "DecoctingToTal", txtDecoctingToTal.Value),
            "IsChineseMedicine", checkChineseMedicine.Checked ? 1 : 0),
            "Rebate", Rebate),
            "SalesId", comSalesId.SelectedValue),
                "SaleBillDetail", JToken.FromObject(SaleBillDetail));

            AuditResultVo res = BzAjax.PostModel<AuditResultVo>("/Retail/SaleBill/ApplyNew", dt);

            // A status of 10 shows the server's message and keeps the sale on screen so the
            // operator can change it; any other status counts as posted.
            if (res.AuditStatus == 10)
            {
                BzMsg.ShowErr(res.Message);
                return;
            }
           
            if (PrintStatus.Text == "开")
            {
                // Receipt data is fetched by the bill id the server returned.
                Print(res.FID);
            }
           

            if (IsOpenMoneyBox)
            {
                I_OpenDoor();
            }
            // Reset comes last, after printing and the drawer, because printing reads the current
            // form values.
            InitForm();
        }

        //打开钱箱
        private void I_OpenDoor()
        {
            BzM bzM = new BzM();
            bzM.OpenDoor();
        }

        private void SetZK(bool IsAll, string PName)
        {
            // With no lines this stops. A returned SaleZK of 0 changes nothing.
            if (SaleBillDetail.Rows.Count == 0)
            {
                BzMsg.ShowErr("请选择销售商品");
                return;
            }
            frmZKInput frm = new frmZKInput();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.PName = PName;
            frm.ShowDialog();
            if (frm.SaleZK != 0)
            {
                if (IsAll)
                {
                    foreach (DataRow r in SaleBillDetail.Rows)
                    {
                        r["Rebate"] = (decimal)frm.SaleZK;
                        // Every discount starts again from OldTaxPrice, so 90 followed by 80 gives
                        // 80 percent, not 72. With 9.99 × 3 = 29.97 and SaleZK 85, the total is
                        // 25.47.
                        r["TaxTotal"] = BzMath.Round(BzMath.Round(Convert.ToDecimal(r["OldTaxPrice"]) * Convert.ToDecimal(r["Quantity"]), 2) * ((decimal)frm.SaleZK / 100), 2);
                        // The unit price is derived back from the rounded total to 8 places, so
                        // price × qty matches the total; a line of quantity 0 takes the discounted price.
                        r["TaxPrice"] = Convert.ToDecimal(r["Quantity"]) == 0 ? BzMath.Round(Convert.ToDecimal(r["OldTaxPrice"]) * ((decimal)frm.SaleZK / 100), 8) : BzMath.Round(Convert.ToDecimal(r["TaxTotal"]) / Convert.ToDecimal(r["Quantity"]), 8);
                    }
                }
                else
                {
                    // The line is found by the current row's InventoryId rather than by row
                    // position.
                    string InventoryId = Dgv.CurrentRow.Cells["InventoryId"].Value.ToString();
                    DataRow r = SaleBillDetail.Select("InventoryId=" + InventoryId)[0];
                    r["Rebate"] = (decimal)frm.SaleZK;
                    r["TaxTotal"] = BzMath.Round(BzMath.Round(Convert.ToDecimal(r["OldTaxPrice"]) * Convert.ToDecimal(r["Quantity"]), 2) * ((decimal)frm.SaleZK / 100), 2);
                    r["TaxPrice"] = Convert.ToDecimal(r["Quantity"]) == 0 ? BzMath.Round(Convert.ToDecimal(r["OldTaxPrice"]) * ((decimal)frm.SaleZK / 100), 8) : BzMath.Round(Convert.ToDecimal(r["TaxTotal"]) / Convert.ToDecimal(r["Quantity"]), 8);
                }
                // SaleZK is a percent out of 100; dividing by 10 stores 85 as 8.5 in Rebate.
                Rebate = frm.SaleZK / 10;
                SetTotal();
            }
        }

        //打印
        private void Print(int FID)
        {
            // Sale receipt for a posted bill. The report path loads the template once and fetches
            // print data for the bill id each time; the "LPT打印" path fetches the same data as JSON
            // for BzM.
            if (PrintType!="LPT打印")
            {
                GridppReport report = new GridppReport();
                if (string.IsNullOrEmpty(ReportJson))
                {
                    ReportJson = BzAjax.PostToString("/Retail/PrintTemp/GetPrintTempDetail", BzJObject.AddJProperty(new JObject(), "Id", 1));
                }
                string PrintData = BzAjax.PostToString("/Retail/PrintData/GetRetailSaleBill", BzJObject.AddJProperty(new JObject(), "Id", FID));
                if (PrintType != "默认打印机打印")
                {
                    report.Printer.PrinterName = PrintType;
                }
                report.LoadFromStr(ReportJson);
                report.LoadDataFromXML(PrintData);
                report.Print(false);
            }
            else
            {
                var retdata = BzAjax.Post("/Retail/PrintData/GetRetailSaleBill", BzJObject.AddJProperty(new JObject(), "Id", FID));
                BzM bzM = new BzM();
                bzM.PrintBill_USB_LPT(retdata,BzModule.PrintPort);
            }

        }
        private void PrintYB(int FID)
        {
            // Insurance slip for a settlement id, always printed through the report engine with
            // its own cached template and printer setting.
            GridppReport report = new GridppReport();
            if (string.IsNullOrEmpty(YBReportJson))
            {
                YBReportJson = BzAjax.PostToString("/Retail/PrintTemp/GetPrintTempDetail", BzJObject.AddJProperty(new JObject(), "Id", 22));
            }
            string PrintData = BzAjax.PostToString("/Retail/PrintData/ZJYBSalePrint", BzJObject.AddJProperty(new JObject(), "Id", FID));
            if (YBPrintType != "默认打印机打印")
            {
                report.Printer.PrinterName = YBPrintType;
            }
            report.LoadFromStr(YBReportJson);
            report.LoadDataFromXML(PrintData);
            report.Print(false);
        }

        //向下处理查询 回车处理添加商品
        private void PName_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Enter in the search box chooses by content, in order: empty text pays (so a second
            // Enter finishes the sale), a "99" prefix opens plan search, 18 characters pays by
            // scan, and anything else searches Chinese medicine or inventory by mode.
            if (e.KeyChar == (char)13)
            {
                if (string.IsNullOrEmpty(PName.Text))
                {
                    Pay();
                    return;
                }
                // The "99" test comes before the length test, so an 18-character text that starts
                // with "99" opens plan search.
                if (PName.Text.Length > 1 && PName.Text.Substring(0,2)=="99")
                {
                    SearchSalePlan("",null);
                    return;
                }
                if (PName.Text.Length == 18)
                {
                    Pay();
                    return;
                }
                if (checkChineseMedicine.Checked)
                {
                    SearchChineseMedicine();
                }
                else
                {
                    SearchInventory();
                }
                

            }
        }
        private void SearchSalePlan(string ActivityIds,DataRow productrow)
        {
            // Used two ways: with the typed text as a plan name, or with a product's
            // comma-separated ActivityIds, in which case the name is cleared so the picker shows
            // those activities.
            PopSalePlan popSalePlan = new PopSalePlan();
            popSalePlan.PlanName = PName.Text;
            if (!string.IsNullOrEmpty(ActivityIds))
            {
                string[] vs = ActivityIds.Split(new char[] { ',' });
                List<int> ids = new List<int>();
                foreach (var item in vs)
                {
                    // Each item must be an integer; int.Parse throws on anything else.
                    ids.Add(int.Parse(item));
                }
                popSalePlan.ActivityIds = ids;
                popSalePlan.PlanName = "";
            }
            popSalePlan.StartPosition = FormStartPosition.CenterParent;
            popSalePlan.ShowDialog();
            if (popSalePlan.Ret != null)
            {
                // The chosen plan is added as one placeholder line: PID 0, InventoryId 0, quantity
                // 1 and stock 9999. CheckSalePlan later recognizes it by InventoryId 0 and the
                // "99" code prefix.
                DataRow dr = SaleBillDetail.NewRow();
                dr["PName"] = popSalePlan.Ret["PlanName"];
                dr["PCode"] = popSalePlan.Ret["PlanCode"];
                dr["PID"] = 0;
                dr["Model"] = "-";
                dr["FromPlace"] = "-";
                dr["BaseUnit"] = "-";
                dr["Quantity"] = 1;
                dr["Batch"] = "-";
                dr["TaxPrice"] = popSalePlan.Ret["PlanPrice"];
                dr["TaxTotal"] = BzMath.Round(Convert.ToDecimal(dr["Quantity"]) * Convert.ToDecimal(popSalePlan.Ret["PlanPrice"]), 2);
                dr["ExpiryDate"] = "";
                dr["InventoryId"] = 0;
                dr["InvQuantity"] = 9999;
                dr["SaleControl"] = "";
                dr["OldTaxPrice"] = popSalePlan.Ret["PlanPrice"];
                dr["MDPrice"] = popSalePlan.Ret["PlanPrice"];
                dr["Rebate"] = 100;
                dr["ActivityId"] = popSalePlan.Ret["Id"];
                SaleBillDetail.Rows.Add(dr);
                Dgv.Rows[(Dgv.Rows.Count) - 1].Selected = true;
                Dgv.CurrentCell = Dgv.Rows[(Dgv.Rows.Count) - 1].Cells["PName"];
                SetTotal();
                PName.Text = "";
            }
            else
            {
                // When the product's plan picker is cancelled, ActivityIds on the row is cleared
                // before SetProduct runs, so SetProduct adds the product as a plain line instead
                // of opening the picker again.
                if (!string.IsNullOrEmpty(ActivityIds))
                {
                    productrow["ActivityIds"] = "";
                    SetProduct(productrow);
                }
            }
        }

        private void PlanInventory(int PlanId,decimal RequireQuantity)
        {
            // Asks the server to match stock for one plan: the plan id goes in both PID and
            // ActivityId, and the plan quantity becomes RequireQuantity.
            DataTable autoMatchInventoryDetail = new DataTable();
            autoMatchInventoryDetail.Columns.Add(new DataColumn("PID", typeof(int)));
            autoMatchInventoryDetail.Columns.Add(new DataColumn("ActivityId", typeof(int)));
            autoMatchInventoryDetail.Columns.Add(new DataColumn("RequireQuantity", typeof(decimal)));

            DataRow dtrow = autoMatchInventoryDetail.NewRow();
            dtrow["PID"] = PlanId;
            dtrow["RequireQuantity"] = RequireQuantity;
            dtrow["ActivityId"] = PlanId;

            autoMatchInventoryDetail.Rows.Add(dtrow);

            DataTable dtautomact = BzAjax.PostJArray("/Retail/SaleBill/RequiryAutoMatchInventory",
                BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "VIPID", VIPID), "AutoMatchInventoryDetail", JToken.FromObject(autoMatchInventoryDetail))).ToObject<DataTable>();
            // An empty match means no stock for the plan, and nothing is added.
            if (dtautomact.Rows.Count == 0)
            {
                BzMsg.ShowErr("活动商品库存不足");
                return;
            }
            foreach (DataRow r in dtautomact.Rows)
            {
                if (Convert.ToInt32(r["InvQuantity"]) == 0)
                {
                    BzMsg.ShowErr("商品【" + r["PName"].ToString() + "】库存不存在。");
                }
            
                // A matched batch merges with a line only when both InventoryId and TaxPrice are
                // equal, so the same batch at another price stays a separate line.
                var dr = SaleBillDetail.Select("InventoryId=" + r["InventoryId"].ToString() + " and TaxPrice="+ r["TaxPrice"].ToString());
                if (dr.Count() > 0)
                {
                    // The merged quantity times the dose count must fit in stock; 2 + 3 with 5
                    // doses needs at least 25.
                    if (Convert.ToDecimal(dr[0]["InvQuantity"]) < (Convert.ToDecimal(dr[0]["Quantity"]) + Convert.ToDecimal(r["Quantity"])) * txtPiece.Value)
                    {
                        BzMsg.ShowErr("销售数量不能大于库存数量");
                        return;
                    }
                    dr[0]["Quantity"] = Convert.ToDecimal(dr[0]["Quantity"]) + Convert.ToDecimal(r["Quantity"]);
                    dr[0]["TaxTotal"] = BzMath.Round(Convert.ToDecimal(dr[0]["Quantity"]) * Convert.ToDecimal(dr[0]["TaxPrice"]), 2);

                }
                else
                {
                    DataRow dr_new = SaleBillDetail.NewRow();
                    dr_new["PName"] = r["PName"];
                    dr_new["PCode"] = r["PCode"];
                    dr_new["PID"] = r["PID"];
                    dr_new["Model"] = r["Model"];
                    dr_new["FromPlace"] = r["FromPlace"];
                    dr_new["BaseUnit"] = r["BaseUnit"];
                    dr_new["Quantity"] = r["Quantity"];
                    dr_new["Batch"] = r["Batch"];
                    dr_new["TaxPrice"] = r["TaxPrice"];
                    dr_new["TaxTotal"] = BzMath.Round(Convert.ToDecimal(r["TaxPrice"]) * Convert.ToDecimal(r["Quantity"]), 2);
                    dr_new["ExpiryDate"] = DateTime.Parse(r["ExpiryDate"].ToString()).ToString("yyyy-MM-dd");
                    dr_new["InventoryId"] = r["InventoryId"];
                    dr_new["InvQuantity"] = r["InvQuantity"];
                    dr_new["SaleControl"] = r["SaleControl"];
                    dr_new["OldTaxPrice"] = r["TaxPrice"];
                    dr_new["MDPrice"] = r["TaxPrice"];
                    dr_new["Rebate"] = 100;
                    SaleBillDetail.Rows.Add(dr_new);
                }

            }
            SetTotal();
            PName.Text = "";
        }
        private void SearchChineseMedicine()
        {    
            // Opens the Chinese-medicine list with the typed text; a chosen row goes through
            // SetProduct like any other product.
            frmChineseMedicineList frm = new frmChineseMedicineList();
            frm.PName = PName.Text;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.Ret != null)
            {
                SetProduct(frm.Ret);
                PName.Text = "";
                PName.Focus();
            }
        }
        //启用库存搜索
        private void SearchInventory()
        {
            DataTable dt_tmp_test;
            // Searches stock (first 50 matches) by the typed text, filtered by warehouse type and
            // the Chinese-medicine-only box, and clears the search box at the end.
            dt_tmp_test = JsonConvert.DeserializeObject<DataTable>(BzAjax.Post("/Retail/Inventory/InventoryList", BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "PageNo", "1"), "PageSize", "50"), "WarehouseType", WarehouseType), "WarehouseId", "0"), "ProductFlowType", "2"), "PName", PName.Text), "IsChineseMedicine", this.IsChineseMedicine.Checked ? 1 : 0)).Value<JArray>("Models").ToString());
            if (dt_tmp_test.Rows.Count == 1)//如果只找到一条
            {
                string ActivityIds = dt_tmp_test.Rows[0]["ActivityIds"].ToString();
                // A single hit with activities opens the plan picker when IsShowActivity is set.
                if (!string.IsNullOrEmpty(ActivityIds) && IsShowActivity)
                {
                    SearchSalePlan(ActivityIds, dt_tmp_test.Rows[0]);
                }
                else
                {
                    DateTime expirydate = Convert.ToDateTime(dt_tmp_test.Rows[0]["ExpiryDate"]);
                    DateTime nowdate = DateTime.Now.Date;
                    // A single batch expiring before today plus NearExpiryDay days goes through
                    // the picker so the date is seen; with 90 days, today at 1 January flags
                    // anything expiring before 1 April.
                    if (expirydate < nowdate.AddDays(BzModule.systemConfig.NearExpiryDay))
                    {
                        //效期小于config配置的天数   弹窗
                        PopInventory pi = new PopInventory();
                        pi.dt = dt_tmp_test;
                        pi.VIPID = VIPID;
                        pi.StartPosition = FormStartPosition.CenterParent;
                        pi.ShowDialog();
                        if (pi.Ret != null)
                        {
                            SetProduct(pi.Ret);
                        }
                    }
                    else
                    {
                        //效期大于  直接加入
                        SetProduct(dt_tmp_test.Rows[0]);
                    }
                }

            }
            else if (dt_tmp_test.Rows.Count > 1)
            {
                PopInventory pi = new PopInventory();
                pi.dt = dt_tmp_test;
                pi.VIPID = VIPID;
                pi.StartPosition = FormStartPosition.CenterParent;
                pi.ShowDialog();
                if (pi.Ret != null)
                {
                    SetProduct(pi.Ret);
                }
            }
            else if (dt_tmp_test.Rows.Count == 0)
            {
                // With no stock match, products without stock are listed with prices for reference
                // only; the picker's choice is not added.
                dt_tmp_test = JsonConvert.DeserializeObject<DataTable>(BzAjax.Post("/Retail/Inventory/ProuctList", BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "PageNo", "1"), "PageSize", "20"), "ProductFlowType", "2"), "PName", PName.Text)).Value<JArray>("Models").ToString());
                if (dt_tmp_test.Rows.Count > 0)
                {
                    PopInventory pi = new PopInventory();
                    pi.dt = dt_tmp_test;
                    pi.VIPID = VIPID;
                    pi.IsShowPrice = true;
                    pi.StartPosition = FormStartPosition.CenterParent;
                    pi.ShowDialog();
                }
                else
                {
                    BzMsg.ShowErr("未找到商品");
                }
            }
            PName.Text = "";
        }
        private void SetProduct(DataRow Ret)
        {
            // PBID is sent only when the source row has that column; otherwise 0 is sent.
            int PBID = 0;
            if (Ret.Table.Columns.Contains("PBID"))
            {
                PBID = Convert.ToInt32(Ret["PBID"]);
            }
            // Server check for this product: a forbid message, a warning, extra SaleControl codes
            // and the cost price.
            JObject job = BzAjax.Post("/Retail/SaleBill/CheckSaleBeforeProductControl", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", Convert.ToInt32(Ret["PID"])), "PBID", PBID));
            string ForbidMessage = job.Value<string>("ForbidMessage");
            string WarnMessage = job.Value<string>("WarnMessage");
            string SaleCon = job.Value<string>("SaleControl");
            string SaleControl = Ret["SaleControl"].ToString();
            // Codes from the server are merged into the row's codes without repeats, keeping the
            // row's codes first; "1,3" plus "3,6" gives the items 1, 3 and 6, joined by GetIds.
            if (!string.IsNullOrEmpty(SaleCon))
            {
                if (string.IsNullOrEmpty(SaleControl))
                {
                    SaleControl = SaleCon;
                }
                else
                {
                    string[] conarr = SaleCon.Split(new char[] { ',' });
                    List<string> retsalecontrol = SaleControl.Split(new char[] { ',' }).ToList();
                    foreach (string item in conarr)
                    {
                        if (!retsalecontrol.Contains(item))
                        {
                            retsalecontrol.Add(item);
                        }
                    }
                    SaleControl = retsalecontrol.GetIds(p => p);
                }
            }
            decimal CostPrice = job.Value<decimal>("CostPrice");
            // A forbid message stops the add; a warning is shown and the add goes on.
            if (!string.IsNullOrEmpty(ForbidMessage))
            {
                BzMsg.ShowErr(ForbidMessage);
                return;
            }
            if (!string.IsNullOrEmpty(WarnMessage))
            {
                BzMsg.ShowMsg(WarnMessage);
            }
            string ActivityIds = Ret["ActivityIds"].ToString();
            if (!string.IsNullOrEmpty(ActivityIds)&&IsShowActivity)
            {
                SearchSalePlan(ActivityIds,Ret);
                return;
            }
            // When the same stock batch is already a line, its quantity goes up by 1 at the line's
            // own price, without repeating the price or cost checks.
            DataRow[] dr = SaleBillDetail.Select("InventoryId=" + Ret["InventoryId"].ToString());
            if (dr.Count() > 0)
            {
                // Stock 10 with 4 already and 2 doses gives (4 + 1) × 2 = 10, which fits; with 5
                // already it gives 12 and is rejected.
                if (Convert.ToDecimal(dr[0]["InvQuantity"]) < (Convert.ToDecimal(dr[0]["Quantity"]) + 1) * txtPiece.Value)
                {
                    BzMsg.ShowErr("销售数量不能大于库存数量");
                    return;
                }
                dr[0]["Quantity"] = Convert.ToDecimal(dr[0]["Quantity"]) + 1;
                dr[0]["TaxTotal"] = BzMath.Round(Convert.ToDecimal(dr[0]["Quantity"]) * Convert.ToDecimal(dr[0]["TaxPrice"]), 2);
            }
            else
            {
                //价格验证
                PriceTypeDto price = GetPrice(Ret["PID"].ToString());
                if (price.SalePrice == 0)
                {
                    BzMsg.ShowErr("价格未设置");
                    return;
                }
                DataRow dr_ = SaleBillDetail.NewRow();
                dr_["PName"] = Ret["PName"];
                dr_["PCode"] = Ret["PCode"];
                dr_["PID"] = Ret["PID"];
                dr_["Model"] = Ret["Model"];
                dr_["FromPlace"] = Ret["FromPlace"];
                // A retail unit rate above 1 sells the product in retail units: 2 packs at rate 10
                // become 20 units in stock, and a cost of 30.00 becomes 3.00 per unit. Ret is also
                // updated so the checks below use the scaled stock.
                if (Convert.ToInt32(Ret["RetailUnitRate"]) > 1)
                {
                    dr_["BaseUnit"] = Ret["RetailUnit"];
                    dr_["InvQuantity"] = Convert.ToDecimal(Ret["InvQuantity"]) * Convert.ToInt32(Ret["RetailUnitRate"]);
                    Ret["InvQuantity"] = Convert.ToDecimal(Ret["InvQuantity"]) * Convert.ToInt32(Ret["RetailUnitRate"]);
                    CostPrice = CostPrice / Convert.ToInt32(Ret["RetailUnitRate"]);
                }
                else
                {
                    dr_["BaseUnit"] = Ret["BaseUnit"];
                    dr_["InvQuantity"] = Ret["InvQuantity"];
                }
                // Stock below 1, such as 0.5, becomes the starting quantity instead of 1.
                if (Convert.ToDecimal(Ret["InvQuantity"]) < 1)
                {
                    dr_["Quantity"] = Convert.ToDecimal(Ret["InvQuantity"]);
                }
                else
                {
                    dr_["Quantity"] = 1;
                }
                // The starting quantity times the dose count must fit in stock.
                if (Convert.ToDecimal(dr_["Quantity"]) * txtPiece.Value > Convert.ToDecimal(Ret["InvQuantity"]))
                {
                    BzMsg.ShowMsg("当前贴数大于1，选择的商品库存无法满足");
                    return;
                }
                dr_["Batch"] = Ret["Batch"];
                dr_["TaxPrice"] = price.SalePrice;
                dr_["TaxTotal"] = BzMath.Round(Convert.ToDecimal(dr_["Quantity"]) * price.SalePrice, 2);
                dr_["ExpiryDate"] = DateTime.Parse(Ret["ExpiryDate"].ToString()).ToString("yyyy-MM-dd");
                dr_["InventoryId"] = Ret["InventoryId"];
                dr_["SaleControl"] = SaleControl;
                dr_["OTCType"] = Ret["OTCType"];
                dr_["OldTaxPrice"] = price.SalePrice;
                dr_["MDPrice"] = price.SalePrice;
                dr_["Rebate"] = 100;
                dr_["ActivityId"] = 0;
                // Known cost above the selling price asks for confirmation; declining adds
                // nothing.
                if (CostPrice != 0 && price.SalePrice < CostPrice)
                {
                    if (!BzMsg.ShowAsk($"商品【{Ret["PName"].ToString()}】销售价【{price.SalePrice}】低于成本价【{ CostPrice}】是否确认销售？"))
                    {
                        return;
                    }
                }
                dr_["CostPrice"] = CostPrice;
                SaleBillDetail.Rows.Add(dr_);
                Dgv.Rows[(Dgv.Rows.Count) - 1].Selected = true;
                Dgv.CurrentCell = Dgv.Rows[(Dgv.Rows.Count) - 1].Cells["PName"];
                if (price.PriceType == 2)
                {
                    Dgv.Rows[Dgv.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Chartreuse;
                }
            }

            SetTotal();
        }

        private PriceTypeDto GetPrice(string strPID)
        {
            // Returns a price of 0 when the server answers empty or "null", and callers treat 0 as
            // a missing price.
            PriceTypeDto priceTypeDto = new PriceTypeDto();
            int PID = int.Parse(strPID);
            //查询价格
            string p = BzAjax.PostToString("/Retail/ProductPrice/GetPrice", BzJObject.AddJProperty(new JObject(), "Id", PID));
            if (string.IsNullOrEmpty(p))
            {
                priceTypeDto.SalePrice = 0;
                return priceTypeDto;
            }
            if (p=="null")
            {
                priceTypeDto.SalePrice = 0;
                return priceTypeDto;
            }
            JObject price = JObject.Parse(p);

            decimal SalePrice = 0;
            // Without a member only SalePrice is used. With a member on a member day, products not
            // excluded get SalePrice × VIPDateRebate / 100 (type 2); otherwise the member price is
            // used (type 1), falling back to SalePrice (type 0) when that is 0.
            if (VIPID != 0)
            {
                if (IsVIPDate)
                {
                    if (!NoVipdateproduct.Contains(PID))
                    {
                        SalePrice = price.Value<decimal>("SalePrice");
                        // Rounded to 2 places; 19.99 × 85 / 100 = 16.9915 gives 16.99.
                        SalePrice = Math.Round(SalePrice * VIPDateRebate / 100, 2);
                        priceTypeDto.PriceType = 2;
                    }
                    else
                    {
                        SalePrice = price.Value<decimal>("VIPPirce");
                        priceTypeDto.PriceType = 1;
                        if (SalePrice == 0)
                        {
                            priceTypeDto.PriceType = 0;
                            SalePrice = price.Value<decimal>("SalePrice");
                        }
                    }
                }
                else
                {
                    SalePrice = price.Value<decimal>("VIPPirce");
                    priceTypeDto.PriceType = 1;
                    if (SalePrice == 0)
                    {
                        priceTypeDto.PriceType = 0;
                        SalePrice = price.Value<decimal>("SalePrice");
                    }
                }
            }
            else
            {
                SalePrice = price.Value<decimal>("SalePrice");
            }
            priceTypeDto.SalePrice = SalePrice;
            return priceTypeDto;
        }

        //计算总金额
        private void SetTotal()
        {
            decimal ttotal = 0;
            foreach (DataRow r in SaleBillDetail.Rows)
            {
                ttotal = ttotal + Convert.ToDecimal(r["TaxTotal"])*txtPiece.Value;
            }
            ttotal = ttotal + txtDecoctingToTal.Value;
            // Pay and PayScan parse this text back as the amount due.
            txtTaxTotal.Text = ttotal.ToString("0.00");
        }

        private void VIPCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.PopVips();
            }
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            // Saves the new size to SaleConfig.json, with a width of 0 or less saved as 880 × 530,
            // then resizes the buttons without attaching handlers again.
            JObject jobj = BzJson.ReadJson(Application.StartupPath + "/Config/SaleConfig.json");
            if (this.Width > 0)
            {
                jobj["Width"] = this.Width;
                jobj["Height"] = this.Height;
            }
            else
            {
                jobj["Width"] = 880;
                jobj["Height"] = 530;
            }
            BzJson.WriteJson(Application.StartupPath + "/Config/SaleConfig.json", jobj);
            SetBtnKeyboardWidth(false);
        }

        //加载会员日
        private void GetVIPDate()
        {
            // Type 1 lists days of the month and type 2 lists days of the week. This runs only at
            // load, so a form left open past midnight keeps that day's result.
            JObject vipDate = BzAjax.Post("/Retail/VIPDate/GetVIPDate");
            int VIPDateType = vipDate.Value<int>("VIPDateType");
            VIPDateRebate = vipDate.Value<decimal>("Rebate");
            if (VIPDateType == 1)
            {
                string DateConfig = vipDate.Value<string>("DateConfig");
                if (!string.IsNullOrEmpty(DateConfig))
                {
                    string[] vs = DateConfig.Split(new char[] { ',' });
                    int day = DateTime.Now.Day;
                    foreach (string item in vs)
                    {
                        if (day == int.Parse(item))
                        {
                            IsVIPDate = true;
                        }
                    }
                }
            }
            else if (VIPDateType == 2)
            {
                string DateConfig = vipDate.Value<string>("DateConfig");
                if (!string.IsNullOrEmpty(DateConfig))
                {
                    string[] vs = DateConfig.Split(new char[] { ',' });
                    // DayOfWeek counts Sunday as 0, so +1 gives Sunday 1 through Saturday 7; a
                    // Monday matches a config item of 2.
                    int week = (int)DateTime.Now.DayOfWeek+1;
                    foreach (string item in vs)
                    {
                        if (week == int.Parse(item))
                        {
                            IsVIPDate = true;
                        }
                    }
                }
            }
            if (IsVIPDate)
            {
                // The excluded products are loaded only when today is a member day.
                JArray PIDs = vipDate.Value<JArray>("PIDs");
                NoVipdateproduct = PIDs.ToObject<List<int>>();
            }

        }

        private void InsertYBForm()
        {
            // Builds the same bill as Insert, with paid sum and pay type 0 and without discount or
            // coupon, and starts pre-settlement. The progress popup stays up until
            // ZJYBSalePreSendData hides it.
            BzModule.popmsg.ShowPop("正在链接医保中心.....");
            JObject dt = BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                BzJObject.AddJProperty(
            BzJObject.AddJProperty(new JObject(), "TaxPaidSum", 0),
            "PayType", 0),
            "AuditStatus", 1),
            "VIPID", VIPID),
            "RID", RID),
            "MID", MID),
            "SID", SID),
            "RegisterSaleId", RegisterSaleId),
            "Piece", (int)txtPiece.Value),
            "DecoctingToTal", txtDecoctingToTal.Value),
            "IsChineseMedicine", checkChineseMedicine.Checked ? 1 : 0),
            "Rebate", Rebate),
            "SalesId", comSalesId.SelectedValue),
                "SaleBillDetail", JToken.FromObject(SaleBillDetail));
            BzModule.popmsg.SetMessage("向医保中心发送预结算请求.....");
            ZJYBSalePreSendData(dt);
        }
        public int WNMZSaleStockSendData(JObject salebill)
        {
            JObject Data = BzAjax.Post("/Retail/WNSaleStock/GetSaleStockSendData", salebill);
            foreach (JToken item in Data.Value<JArray>("Stock"))
            {
                string p = YBSend((JObject)item);
                JObject jetform = BzAjax.Post("/Retail/WNSaleStock/SetWNFormNewBack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", item.Value<int>("Id")), "Data", p));
                string p1 = YBSend(jetform);
                JObject jetDetail = BzAjax.Post("/Retail/WNSaleStock/SetWNFormDetailBack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", jetform.Value<int>("Id")), "Data", p1));
                string p2 = YBSend(jetDetail);
                BzAjax.PostToString("/Retail/WNSaleStock/SetWNFormCheckBack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", jetDetail.Value<int>("Id")), "Data", p2));

            }
            return Data.Value<int>("Id");
        }
        private void ZJYBSalePreSendData(JObject salebill)
        {
            // When the code is required and missing, the popup is hidden and focus moves to the
            // code box.
            if (string.IsNullOrEmpty(txtDise_codg.Text) && IsRequireDiagnosisCode)
            {
                BzMsg.ShowErr("诊断编码不能为空");
                BzModule.popmsg.Hide();
                txtDise_codg.Select();
                txtDise_codg.Focus();
                return;
            }
            JObject BaseData = new JObject();
            // The certificate type follows the read mode; the voucher number is the token that
            // GetReadCardInfo stored in the radio's Tag.
            if (radioPhysicalCard.Checked)
            {
                BaseData.Add("mdtrt_cert_type", "03");
                BaseData.Add("mdtrt_cert_no", txtIDCard.Text);
            }
            else if (radioElectronicVoucher.Checked)
            {
                BaseData.Add("mdtrt_cert_type", "01");
                BaseData.Add("mdtrt_cert_no", radioElectronicVoucher.Tag.ToString());
            }
            else if (radioElectronicCard.Checked)
            {
                BaseData.Add("mdtrt_cert_type", "02");
                BaseData.Add("mdtrt_cert_no", txtIDCard.Text);
            }
            BaseData.Add("psn_no", user.baseinfo.psn_no);
            // Uses the first insurance record whose psn_insu_stas is "1", otherwise the first
            // record; with none the popup is hidden and an exception ends checkout.
            ZJYBInsuinfoDto ZJYBInsuinfoDto = user.insuinfo.Where(p => p.psn_insu_stas == "1").FirstOrDefault();
            if (ZJYBInsuinfoDto == null)
            {
                ZJYBInsuinfoDto = user.insuinfo.FirstOrDefault();
            }
            if (ZJYBInsuinfoDto == null)
            {
                BzModule.popmsg.Hide();
                throw new Exception("人员未参保");

            }
            BaseData.Add("insutype", ZJYBInsuinfoDto.insutype);
            BaseData.Add("insuplc_admdvs", ZJYBInsuinfoDto.insuplc_admdvs);
            BaseData.Add("dise_codg", txtDise_codg.Text);
            BaseData.Add("dise_name", txtDise_name.Text);
            BaseData.Add("crtYearBalc", txtCrtYearBalc.Text);
            BaseData.Add("calYearBalc", txtCalYearBalc.Text);
            BaseData.Add("recer_sys_code", ZJYBAPI.GetSysCode());
            BaseData.Add("salebill", JToken.FromObject(salebill));
            //前置准备信息
            JObject Response = BzAjax.Post("/Retail/ZJYBSale/DrugstoreSettleAccountsPreA", BaseData);
            string back = ZJYBAPI.PostData(Response.Value<string>("InstKey"), Response.Value<string>("InstSecret"), Response.Value<string>("ApplyCode"), Response["Data"].ToString());

            JObject jrt = BzAjax.Post("/Retail/ZJYBSale/DrugstoreSettleAccountsPreABack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", Response.Value<int>("Id")), "Data", back));
            BzModule.popmsg.Hide();
            frmZJYBSalePay frm = new frmZJYBSalePay();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ret = back;
            frm.ShowDialog();
            // After the operator accepts the pre-settlement, the cash dialog charges only
            // psn_cash_pay, the share not covered by insurance.
            if (frm.IsPay)
            {
                frmCash frm1 = new frmCash();
                frm1.IsYB = true;
                frm1.StartPosition = FormStartPosition.CenterParent;
                frm1.TotalMoney = frm.setlinfo.Value<double>("psn_cash_pay");
                if (VIPID != 0)
                {
                    frm1.IsVip = true;
                    frm1.VipID = VIPID;
                }
                frm1.ShowDialog();
                if (frm1.IsSuccess)
                {
                    BzModule.popmsg.ShowPop("向医保中心发送结算请求.....");
                    // The final settlement runs only when the cash dialog succeeded; cancelling
                    // either dialog ends without settling.
                    ZJYBSaleSettlementSendSendData(jrt, frm1.TaxPaidSum, frm1.PayType,frm1.Discount);
                }
            }
            else
            {
                BzMsg.ShowMsg("已取消");
            }

        }
        private bool ZJYBAudit(string DrugstoreSettleAccountsPreABack, string insutype, int DrugstoreSettleAccountsPreAId)
        {
            JObject Response = BzAjax.Post("/Retail/ZJYBAudit/DrugstoreSettleAccountsPreABack", BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                    BzJObject.AddJProperty(
                        BzJObject.AddJProperty(
                            BzJObject.AddJProperty(
                                BzJObject.AddJProperty(
                                    BzJObject.AddJProperty(
                                        BzJObject.AddJProperty(
                                            BzJObject.AddJProperty(
                                                BzJObject.AddJProperty(
                                                    new JObject(),
                                                "DrugstoreSettleAccountsPreABack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", DrugstoreSettleAccountsPreAId), "Data", DrugstoreSettleAccountsPreABack)),
                                                "psn_no", user.baseinfo.psn_no),
                                            "psn_name", user.baseinfo.psn_name),
                                            "gend", user.baseinfo.gend),
                                            "brdy", user.baseinfo.brdy),
                                            "matn_stas", "0"),
                                            "reim_flag", "1"),
                                            "insutype", insutype),
                    "dise_codg", txtDise_codg.Text),
                "dise_name", txtDise_name.Text));
            string back = ZJYBAPI.PostData(Response.Value<string>("InstKey"), Response.Value<string>("InstSecret"), Response.Value<string>("ApplyCode"), Response["Data"].ToString());
            JObject back2 = BzAjax.Post("/Retail/ZJYBAudit/AuditBack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", Response.Value<int>("Id")), "Data", back));
            if (back2.Value<byte>("IsViolation") == 1)
            {
                BzModule.popmsg.Hide();
                frmZJYBViolationInfo frmZJYBViolationInfo = new frmZJYBViolationInfo();
                frmZJYBViolationInfo.ViolationDetail = back2.Value<JArray>("ViolationDetail");
                frmZJYBViolationInfo.StartPosition = FormStartPosition.CenterParent;
                frmZJYBViolationInfo.ShowDialog();
                if (!frmZJYBViolationInfo.IsContinue)
                {
                    return false;
                }
            }
            return true;
        }
        //最后结算
        private void ZJYBSaleSettlementSendSendData(JObject json, double TaxPaidSum, int PayType,double Discount)
        {
            // Sends the prepared settlement request, attaches paid sum, discount and pay type to
            // the reply, and posts it to the server, which returns the ids of the sale bill and
            // the settlement used for printing.
            JObject srrt = JObject.Parse(ZJYBAPI.PostData(json.Value<string>("InstKey"), json.Value<string>("InstSecret"), json.Value<string>("ApplyCode"), json["Data"].ToString()));
            BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(srrt, "TaxPaidSum", TaxPaidSum), "Discount", Discount), "PayType", PayType);
            JObject Response = BzAjax.Post("/Retail/ZJYBSale/DrugstoreSettleAccountsABack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", json.Value<int>("Id")), "Data", srrt.ToString()));
            BzModule.popmsg.Hide();
            BzMsg.ShowMsg("结算成功");
            if (PrintStatus.Text == "开")
            {
                Print(Response.Value<int>("SaleBillId"));
            }
            if (IsPrintYB)
            {
                PrintYB(Response.Value<int>("SettleAccountId"));
            }


            // As after a cash sale, the drawer opens when configured and the form is reset for the
            // next customer.
            if (IsOpenMoneyBox)
            {
                I_OpenDoor();
            }
            InitForm();
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            // The ID-card reader returns one code that is used as both certificate number and
            // certno.
            if (radioElectronicCard.Checked)
            {
                frmZJYBReadCard frm = new frmZJYBReadCard();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (!string.IsNullOrEmpty(frm.CardCode))
                {
                    GetReadCardInfo(frm.CardCode, "", "", "", frm.CardCode);
                }
            }
            else if (radioElectronicVoucher.Checked)
            {
                // The voucher read needs the institution code, which is fetched once and kept in
                // InstCode; a code other than 0 in the reply means the read failed.
                if (string.IsNullOrEmpty(InstCode))
                {
                    InstCode = BzAjax.PostToString("/Retail/ZJYBStore/GetStoreInfo", new JObject());
                }
                JObject retInfo = RetailYB.ZJYBAPI.ReadNationEcTrans(InstCode);
                if (retInfo.Value<int>("code") != 0)
                {
                    BzMsg.ShowErr("电子凭证获取失败");
                    return;
                }
                GetReadCardInfo(retInfo.Value<JObject>("data").Value<string>("ecToken"), "", retInfo.Value<JObject>("data").Value<string>("idType"), retInfo.Value<JObject>("data").Value<string>("userName"), retInfo.Value<JObject>("data").Value<string>("idNo"));
            }
            else
            {
                // With no terminal id configured a fixed id is used; a failed read shows the
                // device's message.
                if (string.IsNullOrEmpty(YBTerminalId))
                {
                    YBTerminalId = "ZJ_JH_321000";
                }
                JObject retInfo = RetailYB.ZJYBAPI.ReadCard(YBTerminalId);
                if (!retInfo.Value<bool>("Success"))
                {
                    BzMsg.ShowErr(retInfo.Value<string>("Message"));
                    return;
                }
                GetReadCardInfo(retInfo.Value<string>("CardNum"), retInfo.Value<string>("CardIDCode"), "90", retInfo.Value<string>("Name"), "");
            }
        }
        private void GetReadCardInfo(string mdtrt_cert_no, string card_sn, string psn_cert_type, string psn_name, string certno)
        {
            // Builds the person query; the certificate type follows the read mode, and for a
            // voucher the token is kept in the radio's Tag for pre-settlement.
            JObject data = BzJObject.AddJProperty(
                BzJObject.AddJProperty(
                        BzJObject.AddJProperty(
                            BzJObject.AddJProperty(
                                        BzJObject.AddJProperty(
                                            BzJObject.AddJProperty(
                                                new JObject(),
                                            "mdtrt_cert_no", mdtrt_cert_no),
                                            "card_sn", card_sn),
                                        "psn_cert_type", psn_cert_type),
                                    "certno", certno),
                                "psn_name", psn_name),
                            "recer_sys_code", ZJYBAPI.GetSysCode());
            if (radioPhysicalCard.Checked)
            {
                data.Add("mdtrt_cert_type", "03");
            }
            else if (radioElectronicVoucher.Checked)
            {
                data.Add("mdtrt_cert_type", "01");
                radioElectronicVoucher.Tag = mdtrt_cert_no;
            }
            else if (radioElectronicCard.Checked)
            {
                data.Add("mdtrt_cert_type", "02");
            }


            // Same three-step exchange as pre-settlement: the server prepares, PostData sends, and
            // the reply is recorded on the server.
            BzModule.popmsg.ShowPop("连接医保中心获取个人信息.....");
            JObject data1 = BzAjax.Post("/Retail/ZJYBUser/QueryPsnInfo", data);
            string back = ZJYBAPI.PostData(data1.Value<string>("InstKey"), data1.Value<string>("InstSecret"), data1.Value<string>("ApplyCode"), data1["Data"].ToString());
            BzAjax.PostToString("/Retail/ZJYBUser/QueryPsnInfoBack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", data1.Value<int>("Id")), "Data", back));
            BzModule.popmsg.Hide();
            JObject ret = JObject.Parse(back);
            // A negative infcode shows err_msg and leaves IsYb off, so checkout stays on the cash
            // path.
            if (ret.Value<int>("infcode") < 0)
            {
                BzMsg.ShowErr(ret.Value<string>("err_msg"));
                return;
            }
            // From here on Pay uses insurance settlement until InitForm clears it.
            IsYb = true;
            jsonuser = ret.Value<JObject>("output");
            user = JsonConvert.DeserializeObject<ZJYBUserDto>(ret["output"].ToString());
            txtUserName.Text = user.baseinfo.psn_name;
            txtIDCard.Text = user.baseinfo.certno;
            // exp_content is a JSON string inside the reply that holds the current-year and
            // previous-years balances.
            JObject Exp_content = JObject.Parse(user.baseinfo.exp_content);
            txtCrtYearBalc.Text = Exp_content.Value<decimal>("crtYearBalc").ToString("0.00");
            txtCalYearBalc.Text = Exp_content.Value<decimal>("calYearBalc").ToString("0.00");
            // "0.##" drops trailing zeros, so 45.0 shows as 45 and 45.5 as 45.5.
            txtAge.Text = user.baseinfo.age.ToString("0.##");
            // Only "1" and "2" map to a sex; "0" and any other value show as unknown.
            if (user.baseinfo.gend == "0")
            {
                txtSex.Text = "未知";
            }
            else if (user.baseinfo.gend == "1")
            {
                txtSex.Text = "男";
            }
            else if (user.baseinfo.gend == "2")
            {
                txtSex.Text = "女";
            }
            else
            {
                txtSex.Text = "未知";
            }
            PName.Select();
            PName.Focus();


        }


        //向医保中心发送联网接口
        private string YBSend(JObject json)
        {
            if (radioPhysicalCard.Checked)
            {
                return JHYBAPI.SendData(json.Value<string>("InstCode"), json.Value<string>("ApplyCode"), json["Data"].ToString());
            }
            else if (radioElectronicVoucher.Checked)
            {
                string mes = $"{json.Value<string>("InstCode")}|02121|{YBTerminalId}|1|操作员||";
                string jk = "";
                if (json.Value<string>("ApplyCode") == "YB001")
                {
                    jk = "V0";
                }
                else
                {
                    jk = "V1";
                }
                return JHYBAPI.ESendData(json.Value<string>("InstCode"), json.Value<string>("ApplyCode"), json["Data"].ToString(), mes, jk);
            }
            else if (radioElectronicCard.Checked)
            {
                return "";
            }
            else
            {
                throw new Exception("请选择读卡类型");
            }
            
        }
        //诊断获取
        private void BindDiseCodgGotFocus()
        {
            // Focus on the code box shows the diagnosis list for the current products. Losing
            // focus hides it unless focus moved into the list, and the list hides itself the same
            // way, so the operator can click from one to the other.
            txtDise_codg.GotFocus += (object obj, EventArgs ex) =>
            {
                BindDgvZ();
            };
            txtDise_codg.LostFocus += (object obj, EventArgs ex) =>
            {
                if (!DgvZ.Focused)
                {
                    DgvZ.Visible = false;
                }
            };
            DgvZ.LostFocus += (object obj, EventArgs ex) =>
            {
                if (!txtDise_codg.Focused)
                {
                    DgvZ.Visible = false;
                }
            };
        }
        private void BindDgvZ()
        {
            // Collects product ids for the lines; with no lines the list is not shown.
            List<int> ids = new List<int>(SaleBillDetail.Rows.Count);
            foreach (DataRow item in SaleBillDetail.Rows)
            {
                ids.Add(int.Parse(item["PID"].ToString()));
            }
            if (ids.Count > 0)
            {
                DataTable dt = JsonConvert.DeserializeObject<DataTable>(BzAjax.PostJArray("/Retail/ZJYBProduct/GetProductDiagnosis", BzJObject.AddJProperty(new JObject(), "Ids", ids)).ToString());
                // Columns are cleared first because this runs on every focus of the code box.
                DgvZ.Columns.Clear();
                DgvZ.AllowUserToDeleteRows = false;
                DgvZ.AllowUserToAddRows = false;
                DgvZ.RowHeadersWidth = 20;
                DgvZ.AutoGenerateColumns = false;
                DgvZ.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DgvZ.DataSource = dt;
                DgvZ.RowTemplate.Height = 30;
                DgvZ.AllowUserToOrderColumns = false;
                DgvZ.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
                DgvZ.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                DgvZ.Columns.Add(BzDgv.NewTextColumn("诊断代码", "ZDDM", 160, true, "",true, true));
                DgvZ.Columns.Add(BzDgv.NewTextColumn("诊断名称", "ZDMC", 160, true, "", true, true));
                BzDgv.SetDgvHeadCenter(DgvZ);
                DgvZ.Visible = true;
            }
        }
        private void DgvZ_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers (index -1) are ignored; a double-click on a row copies its code
            // and name and returns focus to the search box.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            txtDise_codg.Text = DgvZ.CurrentRow.Cells["ZDDM"].Value.ToString();
            txtDise_name.Text = DgvZ.CurrentRow.Cells["ZDMC"].Value.ToString();
            DgvZ.Visible = false;
            PName.Select();
            PName.Focus();
        }

        private void Dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A product code click opens its details. A click on quantity or price makes that
            // column editable and starts editing; the edit is checked in Dgv_CellValidating and
            // applied in Dgv_CellValueChanged.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            if (Dgv.Columns[e.ColumnIndex].Name == "PCode")
            {
                PopProductInfo(Convert.ToInt32(Dgv.CurrentRow.Cells["PID"].Value));
            }
            else if (Dgv.Columns[e.ColumnIndex].Name == "Quantity")
            {
                // ReadOnly is turned off for the whole column and stays off for the rest of the
                // session.
                Dgv.Columns["Quantity"].ReadOnly = false;
                Dgv.Columns["Quantity"].DefaultCellStyle.BackColor = Color.White;
                DataGridViewCell cell = Dgv.Rows[e.RowIndex].Cells["Quantity"];
                Dgv.CurrentCell = cell;
                Dgv.BeginEdit(true);
            }
            else if (Dgv.Columns[e.ColumnIndex].Name == "TaxPrice")
            {
                Dgv.Columns["TaxPrice"].ReadOnly = false;
                Dgv.Columns["TaxPrice"].DefaultCellStyle.BackColor = Color.White;
                DataGridViewCell cell = Dgv.Rows[e.RowIndex].Cells["TaxPrice"];
                Dgv.CurrentCell = cell;
                Dgv.BeginEdit(true);
            }
        }

        private void SpeechVoid()
        {
            //创建语音对象  
            SpeechSynthesizer speech = new SpeechSynthesizer();
            speech.Rate = -1;//语速
            speech.Volume = 100;
            string txt = "支付宝到账100元";
            speech.SpeakAsync(txt);
        }
       
        private void PayScan()
        {
            // Passes the total and the scanned code to the payment dialog. A paid amount that
            // differs from the total stops without posting; otherwise the sale is posted with no
            // discount or coupon.
            frmPayCheck frmPayCheck = new frmPayCheck();
            frmPayCheck.StartPosition = FormStartPosition.CenterParent;
            frmPayCheck.PayAmount = Double.Parse(txtTaxTotal.Text);
            frmPayCheck.AuthCode = PName.Text;
            frmPayCheck.ShowDialog();
            if (frmPayCheck.PayStatus)//判断是否支付完成  
            {
                if (Double.Parse(frmPayCheck.pay_amt) != Double.Parse(txtTaxTotal.Text))
                {
                    BzMsg.ShowMsg("支付金额不一致");
                    return;
                }
                Insert(Double.Parse(frmPayCheck.pay_amt), frmPayCheck.PayType, 0, 0);
                PName.Text = "";
            }
        }

        private void txtDise_codg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter searches diagnoses by the typed text; a chosen row fills code and name and
            // returns focus to the search box.
            if (e.KeyChar == (char)13)
            {
                frmZJYBDiagnosis frmZJYBDiagnosis = new frmZJYBDiagnosis();
                frmZJYBDiagnosis.SearchTest = txtDise_codg.Text;
                frmZJYBDiagnosis.StartPosition = FormStartPosition.CenterParent;
                frmZJYBDiagnosis.ShowDialog();
                if (frmZJYBDiagnosis.Ret != null)
                {
                    txtDise_codg.Text = frmZJYBDiagnosis.Ret["ZDDM"].ToString();
                    txtDise_name.Text = frmZJYBDiagnosis.Ret["ZDMC"].ToString();
                    PName.Select();
                    PName.Focus();
                }
            }
        }

        private void LogoPictureBox_Click(object sender, EventArgs e)
        {
            new frmSystemConfig() { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void checkSaleReturn_CheckedChanged(object sender, EventArgs e)
        {
            // Return mode negates every positive line, so quantity 2 totaling 30.00 becomes -2 and
            // -30.00. The handler of the mode that becomes checked does the work; the one being
            // unchecked only sets focus.
            if (checkSaleReturn.Checked)
            {
                SaleStatus.Text = "退货模式";
                foreach (DataRow r in SaleBillDetail.Rows)
                {
                    if (Convert.ToDecimal(r["Quantity"]) > 0)
                    {
                        r["Quantity"] = 0 - Convert.ToDecimal(r["Quantity"]);
                        r["TaxTotal"] = 0 - Convert.ToDecimal(r["TaxTotal"]);
                        SetTotal();
                    }
                }
            }
            PName.Focus();
        }

        private void checkCheckPrice_CheckedChanged(object sender, EventArgs e)
        {
            // Leaving return mode for check-price turns negative lines positive again.
            if (checkCheckPrice.Checked)
            {
                SaleStatus.Text = "核价模式";
                foreach (DataRow r in SaleBillDetail.Rows)
                {
                    if (Convert.ToDecimal(r["Quantity"]) < 0)
                    {
                        r["Quantity"] = 0 - Convert.ToDecimal(r["Quantity"]);
                        r["TaxTotal"] = 0 - Convert.ToDecimal(r["TaxTotal"]);
                        SetTotal();
                    }
                }
            }
            PName.Focus();
        }

        private void checkChineseMedicine_CheckedChanged(object sender, EventArgs e)
        {
            // Chinese-medicine mode hides batch, expiry and maker columns. This handler also runs
            // when the radio is unchecked, so entering or leaving the mode clears all lines.
            if (checkChineseMedicine.Checked)
            {
                SaleStatus.Text = "中药模式";
                Dgv.Columns["Batch"].Visible = false;
                Dgv.Columns["ExpiryDate"].Visible = false;
                Dgv.Columns["FromPlace"].Visible = false;
            }
            else
            {
                Dgv.Columns["Batch"].Visible = true;
                Dgv.Columns["ExpiryDate"].Visible = true;
                Dgv.Columns["FromPlace"].Visible = true;
            }
            SaleBillDetail.Rows.Clear();
            SetTotal();
            PName.Focus();
        }

        private void checkNormal_CheckedChanged(object sender, EventArgs e)
        {
            // Normal selling turns any negative return lines positive again.
            if (checkNormal.Checked)
            {
                SaleStatus.Text = "正在销售中";
                foreach (DataRow r in SaleBillDetail.Rows)
                {
                    if (Convert.ToDecimal(r["Quantity"]) < 0)
                    {
                        r["Quantity"] = 0 - Convert.ToDecimal(r["Quantity"]);
                        r["TaxTotal"] = 0 - Convert.ToDecimal(r["TaxTotal"]);
                        SetTotal();
                    }
                }
            }
            PName.Focus();
        }

        private void txtPiece_ValueChanged(object sender, EventArgs e)
        {
            // The designer sets a minimum of 1. Above 1, the first line whose quantity × doses
            // exceeds stock resets the count to 1, which raises this handler again.
            if (txtPiece.Value>1)
            {
                foreach (DataRow dr in SaleBillDetail.Rows)
                {
                    if(Convert.ToDecimal(dr["Quantity"])*txtPiece.Value > Convert.ToDecimal(dr["InvQuantity"]))
                    {
                        BzMsg.ShowErr("商品【" + Convert.ToString(dr["PName"]) + "】库存不足");
                        txtPiece.Value = 1;
                        break;
                    }
                }
            }
            SetTotal();
            PName.Focus();
        }

        private void txtDecoctingToTal_ValueChanged(object sender, EventArgs e)
        {
            // The fee is added once to the total by SetTotal.
            SetTotal();
            PName.Focus();
        }
        private void InitUserInfo()
        {
            // Fills the salesperson list from the server, using Id as the value that Insert sends
            // as SalesId.
            DataTable dt = JsonConvert.DeserializeObject<DataTable>(BzAjax.PostToString("/Retail/User/GetUserList", new JObject()));
            comSalesId.DataSource = dt;
            comSalesId.ValueMember = "Id";
            comSalesId.DisplayMember = "AdminName";
            // Id is an Int64 column (JSON numbers); under Mono an Int32 value matches no item.
            comSalesId.SelectedValue = (long)BzModule.user.UserId;
        }

        private void Dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // After a grid edit is committed, the same method used by the keys re-checks the value
            // and writes it into the row, so the check and the price or quantity rules run again.
            if (Dgv.Columns[e.ColumnIndex].Name == "Quantity")
            {
                UpdateQuantity(Dgv.Rows[e.RowIndex].Cells["Quantity"].Value.ToString());
            }
            else if(Dgv.Columns[e.ColumnIndex].Name == "TaxPrice")
            {
                ChangePrice(Dgv.Rows[e.RowIndex].Cells["TaxPrice"].Value.ToString());
            }
        }

        private void Dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // A failed check cancels the edit and puts back the old value. Each committed edit is
            // checked here and again in Dgv_CellValueChanged, so the permission query can run
            // twice.
            if (Dgv.Columns[e.ColumnIndex].Name == "Quantity")
            {
                if (!CheckUpdateQuantity(e.FormattedValue.ToString()))
                {
                    e.Cancel = true;
                    Dgv.CancelEdit();
                    return;
                }
            }
            else if(Dgv.Columns[e.ColumnIndex].Name == "TaxPrice")
            {
                if (!CheckChangePrice(e.FormattedValue.ToString()))
                {
                    e.Cancel = true;
                    Dgv.CancelEdit();
                    return;
                }
            }
        }
    }
}
