/*
 * Records a retail sale under up to four kinds of registration: a plain sale, a prescription sale,
 * a sale against an ID card, and an epidemic-control sale. The caller sets the bool flags and the
 * sale lines in dt before the form loads. CheckRequired hides the groups that are not needed and
 * shrinks the window to fit. Load fills defaults, loads the staff lists, shows the right red
 * asterisks and wires handlers that keep the duplicated controls equal. Submit validates with
 * CheckForm, may ask for a fingerprint, posts one record per enabled kind, stores the returned ids
 * in RegisterSaleId, MID, RID and SID, and then closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pin.WinForm;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RetailSale.Model;
using System.Diagnostics;
using ZalraNix;
using System.Linq;

namespace RetailSale
{
    public partial class frmSalesRegistration : BaseForm
    {
        /// <summary>
        /// Set by SavePrescription from the "FID" in the /Retail/Prescription/ApplyNew reply. It
        /// stays 0 when no prescription is saved.
        /// </summary>
        public int RID { get; set; }
        /// <summary>
        /// Set by SaveMorphine from the "FID" in the /Retail/Morphine/ApplyNew reply. It is saved
        /// when IsMorphine or IsAnaleptic is set.
        /// </summary>
        public int MID { get; set; }
        /// <summary>
        /// Set by SaveEpidemic from the integer text returned by /Retail/SpecialSale/Set.
        /// </summary>
        public int SID { get; set; }
        /// <summary>
        /// 零售独立销售ID
        /// </summary>
        public int RegisterSaleId { get; set; }
        /// <summary>
        /// 是否验证处方指纹
        /// </summary>
        public bool IsCheckPrescriptionFinger { get; set; }
        /// <summary>
        /// 是否关闭窗体
        /// </summary>
        public bool CanBeClosed { get; set; }
        /// <summary>
        /// Drives four things together: whether groupShowRegister is shown, the phone asterisk, the
        /// first branch of CheckForm and whether SaveRegister runs.
        /// </summary>
        public bool IsShowRegister { get; set; }
        /// <summary>
        /// 是否需要选择处方附件
        /// </summary>
        public bool IsPrescriptionFile { get; set; }
        /// <summary>
        /// 处方药品（西药）
        /// </summary>
        public bool IsMedicinePrescription { get; set; }
        /// <summary>
        /// 处方药品（中/中成药）
        /// </summary>
        public bool IsPrescription { get; set; }
        /// <summary>
        /// 麻醉管控
        /// </summary>
        public bool IsMorphine { get; set; }
        /// <summary>
        /// 精一管控
        /// </summary>
        public bool IsAnaleptic { get; set; }
        /// <summary>
        /// 疫情管控
        /// </summary>
        public bool IsEpidemic { get; set; }
        /// <summary>
        /// 是否不验证数量
        /// </summary>
        int IsNotCheckQuantity { get; set; }

        /// <summary>
        /// The sale lines. SavePrescription and SaveMorphine send the whole table, while
        /// SaveEpidemic keeps only the rows whose SaleControl text contains 6 and reads their PID
        /// and Quantity columns.
        /// </summary>
        public DataTable dt;

        /// <summary>
        /// Only builds the controls. The flags are read later, in Load and CheckRequired, so they
        /// must be set before the form is shown.
        /// </summary>
        public frmSalesRegistration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters here. Defaults and staff names are written before SetEvent wires the
        /// mirroring handlers, so BindUser has to set both copies of each staff list itself.
        /// IsEpidemic must already be set so that InitDefault fetches County.
        /// </summary>
        private void frmSalesRegistration_Load(object sender, EventArgs e)
        {
            InitDefault();
            BindUser();
            CheckTextRequired();
            SetEvent();
        }

        /// <summary>
        /// 事件
        /// </summary>
        private void SetEvent()
        {
            // Each handler copies its text to the other copies. A TextBox raises TextChanged only
            // when the text really changes, so the echo stops after one round. Typing in any of
            // the three diagnosis boxes ends with all three holding the same text, because setting
            // DiagnosisContent2 also runs its own handler.
            DiagnosisContent.TextChanged += (a, b) =>
            {
                DiagnosisContent2.Text = DiagnosisContent.Text;
                DiagnosisContent3.Text = DiagnosisContent.Text;
            };
            DiagnosisContent2.TextChanged += (a, b) =>
            {
                DiagnosisContent.Text = DiagnosisContent2.Text;
                DiagnosisContent3.Text = DiagnosisContent2.Text;
            };
            DiagnosisContent3.TextChanged += (a, b) =>
            {
                DiagnosisContent2.Text = DiagnosisContent3.Text;
                DiagnosisContent3.Text = DiagnosisContent3.Text;
            };

            // IDCard sits in the ID-card group and IDCard2 in the epidemic group. Keeping them
            // equal lets btnSearchUserList fill only IDCard.
            IDCard.TextChanged += (a, b) =>
            {
                IDCard2.Text = IDCard.Text;
            };
            IDCard2.TextChanged += (a, b) =>
            {
                IDCard.Text = IDCard2.Text;
            };


            // The staff lists are DropDownList combos, so setting Text selects the item with that
            // display name, and that raises the partner's SelectedValueChanged in turn. The pairs
            // are comAuditUser/comAuditUser2, comAllocateUser/comAllocateUser2 and
            // comCheckUser/comCheckUser2.
            comAuditUser.SelectedValueChanged += (a, b) =>
            {
                comAuditUser2.Text = comAuditUser.Text;
            };
            comAuditUser2.SelectedValueChanged += (a, b) =>
            {
                comAuditUser.Text = comAuditUser2.Text;
            };
            comAllocateUser.SelectedValueChanged += (a, b) =>
            {
                comAllocateUser2.Text = comAllocateUser.Text;
            };
            comAllocateUser2.SelectedValueChanged += (a, b) =>
            {
                comAllocateUser.Text = comAllocateUser2.Text;
            };
            comCheckUser2.SelectedValueChanged += (a, b) =>
            {
                comCheckUser.Text = comCheckUser2.Text;
            };
            comCheckUser.SelectedValueChanged += (a, b) =>
            {
                comCheckUser2.Text = comCheckUser.Text;
            };

        }

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void InitDefault()
        {
            // "yyyy-MM-dd" yields eight digits and two dashes, which fits the "0000-00-00" mask of
            // txtRxDate exactly.
            txtRxDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            // With DropDownList combos, each of these texts only takes effect if it matches one of
            // the items added in InitializeComponent.
            Sex.Text = "男";
            HealthCode.Text = "绿";
            IsPurchasingAgent.Text = "否";
            IsCloseContact.Text = "无";
            IsHighRisk.Text = "无";
            XGCheckStatus.Text = "未检测";

            if (IsEpidemic)
            {
                // Pre-fills the county with the text the server returns for the last county; the
                // call is made only for epidemic sales.
                County.Text = BzAjax.PostToString("/Retail/SpecialSale/GetLastCounty", new JObject());
            }
        }

        /// <summary>
        /// 检查文本框是否显示必填项符合
        /// </summary>
        private void CheckTextRequired()
        {
            // The phone asterisk follows the same rule CheckForm enforces. Phone is required in
            // the register branch when the IsPrescriptionPhone setting is 1, and always for
            // epidemic sales.
            if (BzModule.systemConfig.IsPrescriptionPhone == 1 && IsShowRegister)
                labelPhone.Visible = true;
            else if (IsEpidemic)
                labelPhone.Visible = true;
            else
                labelPhone.Visible = false;

            // Age and sex asterisks appear for either kind of prescription, matching the Sex and
            // Age checks in CheckForm.
            if (IsPrescription || IsMedicinePrescription)
            {
                labelAge.Visible = true;
                labelSex.Visible = true;
            }
            else
            {
                labelAge.Visible = false;
                labelSex.Visible = false;
            }

            // The doctor is required only when the IsPrescriptionDoctor setting is 1 and the sale
            // is a prescription, which is the same condition CheckForm uses for txtDoctor.
            if (BzModule.systemConfig.IsPrescriptionDoctor == 1 && (IsPrescription || IsMedicinePrescription))
                labeltxtDoctor.Visible = true;
            else
                labeltxtDoctor.Visible = false;

            // Matches the IsPrescriptionFile check on txtImgPath in CheckForm.
            if (IsPrescriptionFile)
                labelPrescriptionFile.Visible = true;
            else
                labelPrescriptionFile.Visible = false;
        }

        /// <summary>
        /// 绑定职员信息
        /// </summary>
        private void BindUser()
        {
            // A local table that hides the dt field. The staff list arrives as a JSON array, and
            // its Id and AdminName columns feed all six combos.
            var dt = JsonConvert.DeserializeObject<DataTable>(BzAjax.PostJArray("/Retail/User/GetUserList", new JObject()).ToString());

            comAuditUser.DataSource = dt;
            comAuditUser.ValueMember = "Id";
            comAuditUser.DisplayMember = "AdminName";

            // Each combo after the first gets its own copy. Combos bound to one DataTable share a
            // single position in the form's BindingContext, so choosing a name in one list would
            // also move the others.
            comAllocateUser.DataSource = dt.Copy();
            comAllocateUser.ValueMember = "Id";
            comAllocateUser.DisplayMember = "AdminName";

            comCheckUser.DataSource = dt.Copy();
            comCheckUser.ValueMember = "Id";
            comCheckUser.DisplayMember = "AdminName";

            comAuditUser2.DataSource = dt.Copy();
            comAuditUser2.ValueMember = "Id";
            comAuditUser2.DisplayMember = "AdminName";

            comAllocateUser2.DataSource = dt.Copy();
            comAllocateUser2.ValueMember = "Id";
            comAllocateUser2.DisplayMember = "AdminName";

            comCheckUser2.DataSource = dt.Copy();
            comCheckUser2.ValueMember = "Id";
            comCheckUser2.DisplayMember = "AdminName";

            // The server may return the staff names to preselect. Each name is applied to both
            // copies of its list only when it is not empty.
            var user = BzAjax.Post("/Retail/Prescription/GetPrescriptionUser");
            if (user != null)
            {
                if (!string.IsNullOrEmpty(user.Value<string>("AuditUser")))
                {
                    comAuditUser.Text = user.Value<string>("AuditUser");
                    comAuditUser2.Text = user.Value<string>("AuditUser");
                }
                if (!string.IsNullOrEmpty(user.Value<string>("AllocateUser")))
                {
                    comAllocateUser.Text = user.Value<string>("AllocateUser");
                    comAllocateUser2.Text = user.Value<string>("AllocateUser");
                }
                if (!string.IsNullOrEmpty(user.Value<string>("CheckUser")))
                {
                    comCheckUser.Text = user.Value<string>("CheckUser");
                    comCheckUser2.Text = user.Value<string>("CheckUser");
                }
            }
            else if (user == null)
            {
                // When no preset comes back, the first staff row is selected in all six lists, so
                // the staff list must have at least one row.
                comAuditUser.Text = (dt.Rows[0])["AdminName"].ToString();
                comAuditUser2.Text = (dt.Rows[0])["AdminName"].ToString();
                comAllocateUser.Text = (dt.Rows[0])["AdminName"].ToString();
                comAllocateUser2.Text = (dt.Rows[0])["AdminName"].ToString();
                comCheckUser.Text = (dt.Rows[0])["AdminName"].ToString();
                comCheckUser2.Text = (dt.Rows[0])["AdminName"].ToString();
            }
        }

        /// <summary>
        /// 根据传入的控制参数，组合界面
        /// </summary>
        public void CheckRequired()
        {
            // The height of every hidden group is added up and taken off the full form height.
            // Groups docked to the top collapse when hidden, and panel1, which fills the rest,
            // moves up.
            int height = 0;
            // Only SaveMorphine sends this value. When both flags are set, IsMorphine runs last
            // and leaves it at 0.
            if (IsAnaleptic)
                IsNotCheckQuantity = 1;
            if (IsMorphine)
                IsNotCheckQuantity = 0;

            if (IsMedicinePrescription || IsPrescription)
                groupPrescription.Visible = true;
            else
            {
                groupPrescription.Visible = false;
                height += 149;
            }
            if (IsMorphine || IsAnaleptic)
                groupMorphine.Visible = true;
            else
            {
                groupMorphine.Visible = false;
                height += 76;
            }
            if (IsEpidemic)
                groupEpidemic.Visible = true;
            else
            {
                groupEpidemic.Visible = false;
                height += 254;
            }
            if (IsShowRegister)
                groupShowRegister.Visible = true;
            else
            {
                groupShowRegister.Visible = false;
                height += 77;
            }

            // 729 is the outer height for the 690-pixel client area. For example, with register
            // and prescription shown but the ID-card group (76) and epidemic group (254) hidden,
            // the height is 729 - 330 = 399.
            this.Height = 729 - height;
        }

        /// <summary>
        /// 点击提交
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // CheckForm shows its own message and focuses the first missing field. When it returns
            // false, nothing is posted and the form stays open.
            if (CheckForm())
            {
                bool isNext = false;
                // The fingerprint dialog is only for prescription sales with
                // IsCheckPrescriptionFinger set. If the check fails, isNext stays false and
                // nothing is saved.
                if (IsPrescription || IsMedicinePrescription)
                {
                    if (IsCheckPrescriptionFinger)
                    {
                        frmZZFingerSign frmZZFingerSign = new frmZZFingerSign();
                        frmZZFingerSign.StartPosition = FormStartPosition.CenterParent;
                        frmZZFingerSign.ShowDialog();

                        isNext = frmZZFingerSign.IsCheck;
                        if (isNext)
                        {
                            // The pharmacist who passed the fingerprint check becomes the auditor
                            // in both audit lists, and those lists are locked so the audit name
                            // cannot be changed afterwards. The lists' Id column is Int64 (read from
                            // JSON), so the id is given as a long to match.
                            this.comAuditUser.SelectedValue = (long)frmZZFingerSign.UserId;
                            this.comAuditUser.Enabled = false;
                            this.comAuditUser2.SelectedValue = (long)frmZZFingerSign.UserId;
                            this.comAuditUser2.Enabled = false;
                            BzMsg.ShowMsg("指纹验证成功。");
                        }
                        frmZZFingerSign.Dispose();
                    }
                    else
                        isNext = true;
                }
                else
                    isNext = true;

                // Each enabled kind posts its own record in this fixed order. The form closes only
                // after every call has returned, and the caller can then read the ids.
                if (isNext)
                {
                    if (IsMorphine || IsAnaleptic)
                        SaveMorphine();
                    if (IsShowRegister)
                        SaveRegister();
                    if (IsPrescription || IsMedicinePrescription)
                        SavePrescription();
                    if (IsEpidemic)
                        SaveEpidemic();

                    this.Close();
                }
            }
        }

        /// <summary>
        /// 登记销售
        /// </summary>
        private void SaveRegister()
        {
            // Uses the staff combos ending in 2, which are the ones inside groupShowRegister. The
            // reply must be integer text, or int.Parse throws.
            RegisterSaleId = int.Parse(BzAjax.PostToString("/Retail/Prescription/InsertPrescriptionCheck", new JObject().AddJProperty("UserName", UserName.Text).AddJProperty("Phone", Phone.Text).AddJProperty("Sex", Sex.Text).AddJProperty("Age", (int)Age.Value).AddJProperty("HomeAddress", Address.Text).AddJProperty("DiagnosisContent", DiagnosisContent.Text).AddJProperty("AuditUser", this.comAuditUser2.Text).AddJProperty("AllocateUser", this.comAllocateUser2.Text).AddJProperty("CheckUser", this.comCheckUser2.Text)));
        }

        /// <summary>
        /// 保存处方信息
        /// </summary>
        private void SavePrescription()
        {
            // Joins the path stored in each link's LinkData with commas and drops the trailing
            // comma. For example, two uploads "a.jpg" and "b.jpg" give "a.jpg,b.jpg", and with no
            // attachment the text stays empty.
            string text = "";
            if (!string.IsNullOrEmpty(txtImgPath.Text))
            {
                foreach (LinkLabel.Link link in txtImgPath.Links)
                {
                    text += link.LinkData + ",";
                }
                text = text.Substring(0, text.Length - 1);
            }
            // Sent with AuditStatus 1, trimmed fields, the prescription-group staff combos and the
            // whole dt as PrescriptionDetail. The "FID" value of the reply becomes RID.
            JObject result = BzAjax.Post("/Retail/Prescription/ApplyNew", new JObject().AddJProperty("AuditStatus", 1).AddJProperty("UserName", UserName.Text.Trim()).AddJProperty("Sex", Sex.Text.Trim()).AddJProperty("Age", Age.Value).AddJProperty("PrescriptionDate", txtRxDate.Text.Trim()).AddJProperty("DoctorName", txtDoctor.Text.Trim()).AddJProperty("Department", txtDepartment.Text.Trim()).AddJProperty("Hospital", txtHospital.Text.Trim()).AddJProperty("HomeAddress", Address.Text.Trim()).AddJProperty("DiagnosisContent", DiagnosisContent2.Text.Trim())
                .AddJProperty("AuditUser", comAuditUser.Text.Trim()).AddJProperty("AllocateUser", comAllocateUser.Text.Trim()).AddJProperty("CheckUser", comCheckUser.Text.Trim())
                .AddJProperty("FileNames", text).AddJProperty("PrescriptionDetail", JToken.FromObject(dt)));
            RID = result.Value<int>("FID");
        }

        /// <summary>
        /// 保存精麻记录
        /// </summary>
        private void SaveMorphine()
        {
            // BuyDate is the local time of submission. The diagnosis comes from DiagnosisContent3
            // and the quantity flag from CheckRequired.
            JObject result = BzAjax.Post("/Retail/Morphine/ApplyNew", new JObject().AddJProperty("AuditStatus", 1).AddJProperty("UserName", UserName.Text)
                .AddJProperty("BuyDate", DateTime.Now).AddJProperty("IDCard", IDCard.Text).AddJProperty("HomeAddress", Address.Text).AddJProperty("Phone", Phone.Text)
                .AddJProperty("DiagnosisContent", DiagnosisContent3.Text).AddJProperty("IsNotCheckQuantity", IsNotCheckQuantity)
                .AddJProperty("MorphineDetail", JToken.FromObject(dt)));
            MID = result.Value<int>("FID");
        }

        /// <summary>
        /// 保存疫情登记
        /// </summary>
        private void SaveEpidemic()
        {
            List<SpecialSaleDetailPost> Details = new List<SpecialSaleDetailPost>();
            // Setting RowFilter on dt.DefaultView changes the table's shared default view, so the
            // filter stays on dt after this call. The LIKE pattern matches any SaleControl text
            // containing the character 6, such as "1,6".
            var dataView = dt.DefaultView;
            dataView.RowFilter = "SaleControl like '%6%'";
            // ToTable copies only the filtered rows. Each row must hold convertible PID and
            // Quantity values.
            foreach (DataRow dataRow in dataView.ToTable().Rows)
            {
                Details.Add(new SpecialSaleDetailPost()
                {
                    PID = Convert.ToInt32(dataRow["PID"]),
                    Quantity = Convert.ToDecimal(dataRow["Quantity"])
                });
            }

            // The yes/no combos are sent as their display text, and each symptom check box as 1 or
            // 0. PIDs is always an empty list, and the lines go in Details.
            SID = int.Parse(BzAjax.PostToString("/Retail/SpecialSale/Set", new JObject()
                .AddJProperty("FormType", 1).AddJProperty("UserName", UserName.Text)
                .AddJProperty("Phone", Phone.Text).AddJProperty("HealthCode", HealthCode.Text)
                .AddJProperty("Temperature", Temperature.Text).AddJProperty("Address", Address.Text)
                .AddJProperty("IDCard", IDCard2.Text).AddJProperty("Notes", Notes.Text)
                .AddJProperty("County", County.Text).AddJProperty("IsPurchasingAgent", IsPurchasingAgent.Text)
                .AddJProperty("IsCloseContact", IsCloseContact.Text).AddJProperty("IsHighRisk", IsHighRisk.Text)
                .AddJProperty("XGCheckStatus", XGCheckStatus.Text).AddJProperty("IsFL", IsFL.Checked ? 1 : 0)
                .AddJProperty("IsKS", IsKS.Checked ? 1 : 0).AddJProperty("IsXM", IsXM.Checked ? 1 : 0)
                .AddJProperty("IsYHT", IsYHT.Checked ? 1 : 0).AddJProperty("IsFX", IsFX.Checked ? 1 : 0)
                .AddJProperty("IsQTZZ", IsQTZZ.Checked ? 1 : 0)
                .AddJProperty("VisitorId", txtserialNumber.Text)
                .AddJProperty("PIDs", JToken.FromObject(new List<int>()))
                .AddJProperty("Details", JToken.FromObject(Details))
                ));
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without posting anything, so every id property keeps its earlier value.
            this.Close();
        }

        /// <summary>
        /// 查询访客信息
        /// </summary>
        private void btnSearchUserList_Click(object sender, EventArgs e)
        {
            // The check does not trim, so a visitor code made only of spaces is still sent.
            if (string.IsNullOrEmpty(txtserialNumber.Text))
            {
                BzMsg.ShowErr("请输入访客编号");
                return;
            }

            // The reply carries name, phone, idcard and address at the top level. Everything else
            // comes in expandInfo as objects with "key" and "value".
            var visitorInfo = BzAjax.Post("/Retail/JHSupervise/GetVisitorInfo", new JObject().AddJProperty("serialNumber", txtserialNumber.Text));

            this.UserName.Text = visitorInfo.Value<string>("name");

            var expandInfo = visitorInfo["expandInfo"].Value<JArray>();

            // The health-code level arrives as text. Only the five known values change HealthCode,
            // and any other value, or none, leaves the current choice as it was.
            var level = expandInfo.Where(p => p["key"].ToString() == "level").Select(p => p.Value<string>("value")).FirstOrDefault();

            if (level == "绿码")
            {
                HealthCode.Text = "绿";
            }
            else if (level == "黄码")
            {
                HealthCode.Text = "黄";
            }
            else if (level == "红码")
            {
                HealthCode.Text = "红";
            }
            else if (level == "紫码")
            {
                HealthCode.Text = "紫";
            }
            else if (level == "橙码")
            {
                HealthCode.Text = "橙";
            }

            this.Phone.Text = visitorInfo.Value<string>("phone");

            // Writing IDCard also fills IDCard2 through the mirroring handler, so the epidemic
            // group receives the number too.
            this.IDCard.Text = visitorInfo.Value<string>("idcard");

            this.Address.Text = visitorInfo.Value<string>("address");

            // A missing "tem" entry leaves the temperature box empty through FirstOrDefault.
            this.Temperature.Text = expandInfo.Where(p => p["key"].ToString() == "tem").Select(p => p.Value<string>("value")).FirstOrDefault();

            // Read as a bool. When the key is missing, FirstOrDefault gives false, so the combo
            // shows "无".
            var externalContact = expandInfo.Where(p => p["key"].ToString() == "externalContact").Select(p => p.Value<bool>("value")).FirstOrDefault();

            if (externalContact) { this.IsCloseContact.Text = "有"; }
            else { this.IsCloseContact.Text = "无"; }

            // Each symptom check box follows ConvertToBool, so a missing key clears it.
            var fever = expandInfo.Where(p => p["key"].ToString() == "fever").Select(p => p.Value<string>("value")).FirstOrDefault();
            this.IsFL.Checked = this.ConvertToBool(fever);
            var cough = expandInfo.Where(p => p["key"].ToString() == "cough").Select(p => p.Value<string>("value")).FirstOrDefault();
            this.IsKS.Checked = this.ConvertToBool(cough);
            var tightness = expandInfo.Where(p => p["key"].ToString() == "tightness").Select(p => p.Value<string>("value")).FirstOrDefault();
            this.IsXM.Checked = this.ConvertToBool(tightness);
            var soreThroat = expandInfo.Where(p => p["key"].ToString() == "soreThroat").Select(p => p.Value<string>("value")).FirstOrDefault();
            this.IsYHT.Checked = this.ConvertToBool(soreThroat);
            var diarrhoea = expandInfo.Where(p => p["key"].ToString() == "diarrhoea").Select(p => p.Value<string>("value")).FirstOrDefault();
            this.IsFX.Checked = this.ConvertToBool(diarrhoea);
            var other = expandInfo.Where(p => p["key"].ToString() == "other").Select(p => p.Value<string>("value")).FirstOrDefault();
            this.IsQTZZ.Checked = this.ConvertToBool(other);
        }

        /// <summary>
        /// Accepts "0" and "1", and a missing key (null) is false. Any other text is passed to
        /// bool.Parse, so it must be "true" or "false" in some letter case.
        /// </summary>
        private bool ConvertToBool(string value)
        {
            if (value == "0" || value == null)
            {
                return false;
            }
            else if (value == "1")
            {
                return true;
            }
            else
            {
                // Text such as "yes" or "2" makes bool.Parse throw a FormatException.
                return bool.Parse(value);
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // The dialog runs modally, and its retString list is read only after it closes.
            frmImportData frm = new frmImportData();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            // Every returned path gets a "查看图片" of its own after those already there, linked over
            // its four characters. SavePrescription reads the paths back from LinkData.
            if (frm.retString.Count > 0)
            {
                foreach (var item in frm.retString)
                {
                    txtImgPath.Text += "查看图片 ";
                    // The link starts five characters back from the new end, which skips the
                    // trailing space. For example, the first upload makes the text 5 characters
                    // long and links positions 0 to 3, and a second makes it 10 and links
                    // positions 5 to 8.
                    txtImgPath.Links.Add(txtImgPath.Text.Length - 5, 4, item);
                }
            }
        }
        #region 验证

        /// <summary>
        /// 检查表单信息信息是否已填写
        /// </summary>
        private bool CheckForm()
        {
            // The branches run in order and stop at the first failure. Fields shared by several
            // branches, such as UserName and Address, are checked again in each one, but only the
            // first miss is reported.
            if (IsShowRegister)
            {
                if (!Required(UserName, "姓名"))
                    return false;
                if (!Required(DiagnosisContent, "诊断内容"))
                    return false;
                if (!Required(Address, "现居地"))
                    return false;
                if (BzModule.systemConfig.IsPrescriptionPhone == 1 && !Required(Phone, "联系方式"))
                    return false;
                if (!Required(comAuditUser, "审核药师"))
                    return false;
                if (!Required(comAllocateUser, "调配人员"))
                    return false;
                if (!Required(comCheckUser, "核对、发药人员"))
                    return false;
            }

            // This branch checks the 2-suffixed staff combos, while the register branch checks the
            // others. The mirroring handlers keep each pair equal.
            if (IsPrescription || IsMedicinePrescription)
            {
                if (BzModule.systemConfig.IsPrescriptionDoctor == 1 && !Required(txtDoctor, "医生"))
                    return false;
                if (!Required(UserName, "姓名"))
                    return false;
                if (!Required(Sex, "性别"))
                    return false;
                if (!Required(Age, "年龄"))
                    return false;
                if (!Required(txtRxDate, "处方日期"))
                    return false;
                if (!Required(txtHospital, "就诊医院"))
                    return false;
                if (!Required(DiagnosisContent2, "诊断内容"))
                    return false;
                if (!Required(Address, "现居地"))
                    return false;
                if (!Required(comAuditUser2, "审核药师"))
                    return false;
                if (!Required(comAllocateUser2, "调配人员"))
                    return false;
                if (!Required(comCheckUser2, "核对、发药人员"))
                    return false;
                if (IsPrescriptionFile && !Required(txtImgPath, "处方附件"))
                    return false;
            }

            // The ID-card group requires only the name and an 18-character ID number.
            if (IsMorphine || IsAnaleptic)
            {
                if (!Required(UserName, "姓名"))
                    return false;
                if (!CheckIDCard(IDCard))
                    return false;
            }

            // The ID number is checked first, so an empty IDCard2 is reported before the name.
            if (IsEpidemic)
            {
                if (!CheckIDCard(IDCard2))
                    return false;
                if (!Required(UserName, "姓名"))
                    return false;
                if (!Required(Phone, "联系方式"))
                    return false;
                if (!Required(HealthCode, "健康码情况"))
                    return false;
                if (!Required(Address, "目前居住地"))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 验证身份证长度
        /// </summary>
        public bool CheckIDCard(TextBox textBox)
        {
            // Counts characters after trimming, so any 18-character text passes. For example, 17
            // digits produce the "请核对身份证信息！" message.
            if (string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                BzMsg.ShowMsg("身份证信息不能为空！");
                textBox.Focus();
                return false;
            }
            else if (textBox.Text.Trim().Length != 18)
            {
                BzMsg.ShowMsg("请核对身份证信息！");
                textBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证下拉框
        /// </summary>
        public bool Required(ComboBox textBox, string name)
        {
            // Checks Text without trimming. For DropDownList combos, Text is empty only when no
            // item is selected.
            if (string.IsNullOrEmpty(textBox.Text))
            {
                BzMsg.ShowMsg(name + "不能为空！");
                textBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证数值文本框
        /// </summary>
        public bool Required(NumericUpDown textBox, string name)
        {
            // An age of 0 counts as missing. The upper limit is the designer's 1000.
            if (textBox.Value == 0)
            {
                BzMsg.ShowMsg("请输入" + name + "！");
                textBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证文本框
        /// </summary>
        public bool Required(TextBox textBox, string name)
        {
            // Trims first, so text made only of spaces counts as empty.
            if (string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                BzMsg.ShowMsg(name + "不能为空！");
                textBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证标签框
        /// </summary>
        public bool Required(LinkLabel textBox, string name)
        {
            // Only the label's text is checked. OK_Button_Click appends "查看图片 " for each upload,
            // so any upload makes it non-empty.
            if (string.IsNullOrEmpty(textBox.Text))
            {
                BzMsg.ShowMsg(name + "不能为空！");
                textBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证日期框
        /// </summary>
        public bool Required(MaskedTextBox textBox, string name)
        {
            // Checks the Text that the masked box reports, mask characters included.
            if (string.IsNullOrEmpty(textBox.Text))
            {
                BzMsg.ShowMsg(name + "不能为空！");
                textBox.Focus();
                return false;
            }
            return true;
        }

        private void frmSalesRegistration_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even while a child
            // control has focus. It closes the form without saving.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion
        private void txtImgPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Determine which link was clicked within the LinkLabel.
            txtImgPath.Links[txtImgPath.Links.IndexOf(e.Link)].Visited = true;

            // Display the appropriate link based on the value of the 
            // LinkData property of the Link object.
            string target = (string)e.Link.LinkData;
            if (target != null && target.StartsWith("http://"))
            {
                System.Diagnostics.Process.Start(target);
            }
            else
            {
                MessageBox.Show("Item clicked: " + target);
            }
        }
    }

}
