/*
 * Runs a checkout dialog that shows the amount due, an optional VIP balance and coupon list, and
 * works out discount, payment and change. The caller sets TotalMoney, VipID, IsIC, ICBalance and
 * IsYB before showing it. On Load, InitUIAndData fetches the VIP data, binds the coupons and
 * preselects the best one through CheckOptimalCoupons. txtDiscount is the shared state: every
 * coupon or rounding change writes it, and SetMoneyPay recomputes the suggested payment from it.
 * btnFinish_Click runs Checkpay, and on success copies the results into public fields, which the
 * caller reads once IsSuccess is true. Server amounts are in cents and are divided by 100.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;

namespace RetailSale
{
    public class frmCash : BaseForm
    {

        /// <summary>
        /// Written by btnFinish_Click from the checked radio button only on success; otherwise it
        /// keeps its prior value.
        /// </summary>
        public int PayType = 1;//支付方式,1-现金 2-支付宝 3-微信支付 4-VIP卡支付
        /// <summary>
        /// Zero means no VIP, so the balance lookup and coupon list are skipped and the coupon
        /// panel stays hidden.
        /// </summary>
        public int VipID;//Vip卡ID
        public double TotalMoney;//总金额
        public bool IsVip;
        public bool IsIC;//是否为IC卡VIP，作为特殊区别
        /// <summary>
        /// The server Balance in cents divided by 100; card-balance payments must not exceed it.
        /// </summary>
        private double LocalBalance;//VIP，本地余额
        /// <summary>
        /// Set by the caller; for IC cards it must equal LocalBalance before a positive card
        /// payment is accepted.
        /// </summary>
        public double ICBalance;//VIP，卡内余额

        /// <summary>
        /// MoneyPay, TaxPaidSum, Change and Discount are written together in btnFinish_Click just
        /// before closing.
        /// </summary>
        public double MoneyPay;
        public double Discount;
        /// <summary>
        /// Set when a coupon is applied and reset to 0 when it is unchecked.
        /// </summary>
        public int CouponsId;//使用的优惠券ID
        public double TaxPaidSum;//实付金额
        public double Change;//零头

        public const string ZERO_FORAMT = "0.00";
        /// <summary>
        /// Checkpay clears this first and sets it only after validation passes and the change is
        /// not negative; cancel and Escape set it false.
        /// </summary>
        public bool IsSuccess = false;
        public bool IsYB = false;//告知收费窗口，本次收费存在医保，以备提示剩余部分。

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnFinish;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.TextBox txtCardBalance;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtChange;
        internal System.Windows.Forms.TextBox txtMoneyPay;
        internal System.Windows.Forms.TextBox txtTotal;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton PayType4;
        private System.Windows.Forms.RadioButton PayType3;
        private System.Windows.Forms.RadioButton PayType2;
        private System.Windows.Forms.RadioButton PayType1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView Dgv;
        internal System.Windows.Forms.TextBox txtDiscount;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCountSmall;

        public frmCash()
        {
            InitializeComponent();
        }

        protected void InitUIAndData()
        {
            // Discount starts at zero so the later parse always has a number; CheckOptimalCoupons
            // inside GetVIPInfor may replace it.
            txtDiscount.Text = ZERO_FORAMT;
            if (VipID != 0)
            {
                GetVIPInfor();
                if (IsIC)
                {
                    txtCardBalance.Text = ICBalance.ToString(ZERO_FORAMT);
                }
                else
                {
                    txtCardBalance.Text = LocalBalance.ToString(ZERO_FORAMT);
                }
            }
            else
            {
                txtCardBalance.Text = ZERO_FORAMT;
            }
            txtChange.Text = ZERO_FORAMT;
            txtTotal.Text = (TotalMoney).ToString(ZERO_FORAMT);
            // Suggested payment is the total minus the discount, e.g. 100 with a 15.00 coupon
            // gives 85.00.
            txtMoneyPay.Text = (TotalMoney - double.Parse(txtDiscount.Text)).ToString(ZERO_FORAMT);
            txtMoneyPay.Focus();

            if (VipID != 0)
            {
                panel3.Visible = true;
            }

            // Warns that part of the total is still unpaid and shows the remaining amount.
            if (IsYB && TotalMoney != 0)
            {
                Pin.WinForm.BzMsg.ShowMsg(string.Format("医保消费未报销全部，请注意收取剩余费用{0}元。", TotalMoney));
            }
        }

        private void GetVIPInfor()
        {
            // Sends {"Id": VipID}; Balance comes back as integer cents, e.g. 12345 becomes 123.45.
            JObject ResultM = Pin.WinForm.BzAjax.Post("/Retail/VIPUser/GetDetail", Pin.WinForm.BzJObject.AddJProperty(new JObject(), "Id", VipID));
            LocalBalance = Math.Round(ResultM.Value<int>("Balance") / 100.0, 2);
            BindUserCoupons();
        }

        private void BindUserCoupons()
        {
            // Every coupon row gets an unchecked IsChecked flag, and ExpiryDate is reduced to its
            // date part for display.
            DataTable dt1 = JsonConvert.DeserializeObject<DataTable>(Pin.WinForm.BzAjax.PostToString("/Retail/VIPMember/GetUserCoupons", Pin.WinForm.BzJObject.AddJProperty(new JObject(), "UserId", VipID)));
            dt1.Columns.Add(new DataColumn("IsChecked", typeof(System.Boolean)));
            foreach (DataRow d in dt1.Rows)
            {
                d["IsChecked"] = false;
                d["ExpiryDate"] = DateTime.Parse(d["ExpiryDate"].ToString()).ToString("yyyy-MM-dd");
            }

            Dgv.Columns.Clear();
            Dgv.AllowUserToAddRows = false;
            Dgv.AllowUserToDeleteRows = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.RowHeadersWidth = 20;
            Dgv.ReadOnly = true;
            Dgv.MultiSelect = false;
            Dgv.AllowUserToOrderColumns = false;
            // Only explicitly added columns appear, so the loop below adds hidden columns to let
            // later code read CouponType, RuleTotal, GiveTotal and Id by name.
            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = dt1;
            DataGridViewTextBoxColumn dgvc = new DataGridViewTextBoxColumn();
            Dgv.Columns.Add(Pin.WinForm.BzDgv.NewChekColumn("选择", "IsChecked", 40, true));
            Dgv.Columns.Add(Pin.WinForm.BzDgv.NewTextColumn("优惠券", "CouponName", 150, true, "", true, true, false));
            Dgv.Columns.Add(Pin.WinForm.BzDgv.NewTextColumn("有效期", "ExpiryDate", 80, true, "", true, true, false));
            // Every data column except the two visible text ones gets a hidden column.
            for (int i = 0; i <= dt1.Columns.Count - 1; i++)
            {
                switch (dt1.Columns[i].Caption)
                {
                    case "CouponName":
                    case "ExpiryDate":
                        continue;
                    default:
                        dgvc = new DataGridViewTextBoxColumn();
                        dgvc.DataPropertyName = dt1.Columns[i].ColumnName;
                        dgvc.Name = dt1.Columns[i].ColumnName;
                        dgvc.Visible = false;
                        Dgv.Columns.Add(dgvc);
                        break;
                }
            }
            Pin.WinForm.BzDgv.SetDgvHeadCenter(Dgv);
            // Makes the first coupon row current so the grid has a selected row.
            if (dt1.Rows.Count > 0)
            {
                this.Dgv.Rows[0].Cells["CouponName"].Selected = true;
                this.Dgv.CurrentCell = this.Dgv.Rows[0].Cells["CouponName"];
            }

            // Preselects the coupon with the largest discount before the payment amount is filled
            // in.
            CheckOptimalCoupons();
        }

        public void btnCancel_Click(object sender, System.EventArgs e)
        {
            IsSuccess = false;
            this.Close();
        }

        public void frmCash_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, these keys reach the form even while a text box has focus. F1 to
            // F4 select the matching payment radio button.
            if (e.KeyData == Keys.Escape)
            {
                IsSuccess = false;
                this.Close();
            }
            else if (e.KeyData == Keys.F1)
            {
                this.PayType1.Checked = true;
            }
            else if (e.KeyData == Keys.F2)
            {
                this.PayType2.Checked = true;
            }
            else if (e.KeyData == Keys.F3)
            {
                this.PayType3.Checked = true;
            }
            else if (e.KeyData == Keys.F4)
            {
                this.PayType4.Checked = true;
            }
        }

        public void frmCash_Load(System.Object sender, System.EventArgs e)
        {
            InitUIAndData();
        }

        /// <summary>
        /// Only checks that the amount is non-empty and numeric; whether it is enough is checked in
        /// Checkpay.
        /// </summary>
        private bool Validation()
        {
            string txtPayAmount = txtMoneyPay.Text.Trim();
            if (string.IsNullOrEmpty(txtPayAmount))
            {
                ShowAlert("支付金额不能为空");
                txtMoneyPay.Focus();

                return false;
            }
            if (!Pin.WinForm.RegValidate.IsNumeric(txtPayAmount))
            {
                ShowAlert("支付金额必须是输入");
                txtMoneyPay.Focus();
                return false;
            }
            return true;
        }

        private void ShowAlert(string msg)
        {
            Pin.WinForm.BzMsg.ShowMsg(msg);
        }

        public void btnFinish_Click(System.Object sender, System.EventArgs e)
        {
            Checkpay();

            // Card-balance payments get extra checks after the amount itself has passed.
            if (PayType4.Checked && IsSuccess)
            {
                if (IsIC) //如果是IC卡,核对余额
                {
                    // For an IC card paying a positive amount, card and account balances must
                    // match exactly, e.g. 50.00 against 49.50 is rejected.
                    if (double.Parse(txtMoneyPay.Text) > 0 && (ICBalance) != (LocalBalance))
                    {
                        IsSuccess = false;
                        ShowAlert("卡内余额与账户余额不一致，请用现金支付");
                        return;
                    }
                }

                // Compares the balance with the entered amount, not with the net amount due.
                if (LocalBalance < double.Parse(txtMoneyPay.Text))
                {
                    IsSuccess = false;
                    ShowAlert("卡内余额不足");
                    return;
                }
            }

            if (IsSuccess)
            {
                MoneyPay = double.Parse(this.txtMoneyPay.Text);
                // Net amount due is the total minus the discount.
                TaxPaidSum = TotalMoney - double.Parse(this.txtDiscount.Text);
                Change = double.Parse(this.txtChange.Text);
                Discount = double.Parse(this.txtDiscount.Text);

                if (PayType1.Checked)
                    PayType = 1;
                else if (PayType2.Checked)
                    PayType = 2;
                else if (PayType3.Checked)
                    PayType = 3;
                else if (PayType4.Checked)
                    PayType = 4;
                this.Close();
            }
            else
                ShowAlert("操作非法");
        }

        public void Checkpay()
        {
            IsSuccess = false;
            if (Validation())
            {
                // Change is the amount paid minus (total minus discount), e.g. paid 100, total 85,
                // discount 5 gives 20.00. It is parsed back from the formatted text, so the
                // negative test uses the value rounded to two decimals.
                txtChange.Text = ((double.Parse(this.txtMoneyPay.Text) - (TotalMoney - double.Parse(this.txtDiscount.Text)))).ToString(ZERO_FORAMT);
                if (double.Parse(txtChange.Text) < 0)
                {
                    MessageBox.Show("支付金额不足");
                    txtMoneyPay.Focus();

                    return;
                }

                // Focus moves to the confirm button once the amount is accepted.
                btnFinish.Focus();
                IsSuccess = true;
            }
        }

        public void txtMoneyPay_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // An 18-character entry is treated as a scanned payment code, not an amount.
                // frmPayCheck gets the net due and the code. On success its pay_amt replaces the
                // amount, its channel picks the radio button, and finishing runs without a click.
                if (txtMoneyPay.Text.Length == 18)
                {
                    frmPayCheck f2 = new frmPayCheck();
                    f2.StartPosition = FormStartPosition.CenterParent;
                    f2.PayAmount = this.TotalMoney - double.Parse(this.txtDiscount.Text);
                    f2.AuthCode = txtMoneyPay.Text;
                    f2.ShowDialog();
                    if (f2.PayStatus == true)
                    {
                        txtMoneyPay.Text = f2.pay_amt;
                        if (f2.pay_channel == "alipay_scan")
                        { PayType2.Checked = true; }
                        else if (f2.pay_channel == "wx_scan")
                        { PayType3.Checked = true; }
                        else
                        { PayType1.Checked = true; }
                        btnFinish_Click(null, null);
                    }
                }
                else
                {
                    // Any other Enter just recomputes the change.
                    Checkpay();
                }
            }
        }

        //检索最优鸡券
        private void CheckOptimalCoupons()
        {
            // Total holds the best discount in cents; RowIndex stays -1 when no coupon qualifies.
            // The strict greater-than tests keep the earliest row on a tie.
            int RowIndex = -1;
            int Total = 0;
            for (int i = 0; i < Dgv.Rows.Count; i++)
            {
                switch (int.Parse(Dgv.Rows[i].Cells["CouponType"].Value.ToString()))
                {
                    // Threshold coupon: usable when the total reaches RuleTotal, and the discount
                    // is GiveTotal. For example, RuleTotal 10000 and GiveTotal 1500 on a total of
                    // 120 give 1500.
                    case 1:
                        if ((this.TotalMoney >= (double.Parse(Dgv.Rows[i].Cells["RuleTotal"].Value.ToString()) / 100))
                            && (int.Parse(Dgv.Rows[i].Cells["GiveTotal"].Value.ToString()) > Total))
                        {
                            Total = int.Parse(Dgv.Rows[i].Cells["GiveTotal"].Value.ToString());
                            RowIndex = i;
                        }
                        break;
                    // Repeating coupon: GiveTotal applies once per full RuleTotal. For example, a
                    // total of 250, RuleTotal 10000 and GiveTotal 1000 give useTimes 2 and 2000.
                    case 2:
                        int useTimes = (int)(Math.Floor((this.TotalMoney / (double.Parse(Dgv.Rows[i].Cells["RuleTotal"].Value.ToString()) / 100))));
                        if (((double.Parse(Dgv.Rows[i].Cells["GiveTotal"].Value.ToString()) * useTimes) > Total))
                        {
                            Total = int.Parse(Dgv.Rows[i].Cells["GiveTotal"].Value.ToString()) * useTimes;
                            RowIndex = i;
                        }
                        break;
                    // Fixed-value coupon: eligible only when its value is strictly below the
                    // total.
                    case 3:
                        if (((double.Parse(Dgv.Rows[i].Cells["GiveTotal"].Value.ToString()) / 100) < (this.TotalMoney))
                            && (int.Parse(Dgv.Rows[i].Cells["GiveTotal"].Value.ToString()) > Total))
                        {
                            Total = int.Parse(Dgv.Rows[i].Cells["GiveTotal"].Value.ToString());
                            RowIndex = i;
                        }
                        break;
                    // Unknown coupon types are never preselected.
                    default:
                        break;
                }
            }
            if (RowIndex != -1)
            {
                this.Dgv.Rows[RowIndex].Cells["IsChecked"].Value = true;
                // Converts cents to the displayed discount, e.g. 2000 becomes 20.00. The payment
                // box is filled afterwards by InitUIAndData.
                this.txtDiscount.Text = (Total / 100.0).ToString(ZERO_FORAMT);
                CouponsId = int.Parse(Dgv.Rows[RowIndex].Cells["Id"].Value.ToString());
                return;
            }
            txtDiscount.Text = ZERO_FORAMT;

        }

        private void Dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1) { return; }

            if (Dgv.Columns[e.ColumnIndex].Name == "IsChecked")
            {
                // A box becomes checked only if CheckUseCoupons accepts the coupon; the others are
                // then unchecked, so at most one coupon is ever applied.
                if ((bool)Dgv.CurrentRow.Cells["IsChecked"].Value == false)
                {
                    if (CheckUseCoupons(e.RowIndex))
                    {
                        for (int i = 0; i < Dgv.Rows.Count; i++)
                        {
                            if (i != e.RowIndex)
                            {
                                Dgv.Rows[i].Cells["IsChecked"].Value = false;
                            }
                        }
                        Dgv.CurrentRow.Cells["IsChecked"].Value = true;
                    }
                }
                else
                {
                    // Unchecking removes the discount and coupon, then restores the full payment
                    // amount.
                    Dgv.CurrentRow.Cells["IsChecked"].Value = false;
                    this.txtDiscount.Text = ZERO_FORAMT;
                    CouponsId = 0;
                    SetMoneyPay();
                }
            }
        }

        /// <summary>
        /// Applies the same eligibility rules as CheckOptimalCoupons but explains any refusal. On
        /// success it sets the discount, CouponsId and the payment amount.
        /// </summary>
        private bool CheckUseCoupons(int RowIndex)
        {
            switch (int.Parse(Dgv.Rows[RowIndex].Cells["CouponType"].Value.ToString()))
            {
                case 1:
                    if (this.TotalMoney < (double.Parse(Dgv.Rows[RowIndex].Cells["RuleTotal"].Value.ToString()) / 100))
                    {
                        Pin.WinForm.BzMsg.ShowErr("消费金额无法满足使用优惠券条件");
                        return false;
                    }
                    this.txtDiscount.Text = (int.Parse(Dgv.Rows[RowIndex].Cells["GiveTotal"].Value.ToString()) / 100.0).ToString(ZERO_FORAMT);
                    CouponsId = int.Parse(Dgv.Rows[RowIndex].Cells["Id"].Value.ToString());
                    SetMoneyPay();
                    return true;
                case 2:
                    int useTimes = (int)(Math.Floor((this.TotalMoney / (double.Parse(Dgv.Rows[RowIndex].Cells["RuleTotal"].Value.ToString()) / 100))));
                    // At least one full multiple of RuleTotal is needed.
                    if (useTimes == 0)
                    {
                        Pin.WinForm.BzMsg.ShowErr("消费金额无法满足使用优惠券条件");
                        return false;
                    }
                    this.txtDiscount.Text = (double.Parse(Dgv.Rows[RowIndex].Cells["GiveTotal"].Value.ToString()) / 100 * useTimes).ToString(ZERO_FORAMT);
                    CouponsId = int.Parse(Dgv.Rows[RowIndex].Cells["Id"].Value.ToString());
                    SetMoneyPay();
                    return true;
                case 3:
                    // A coupon worth more than the total may still be used after confirmation; the
                    // discount is then capped at the total, so the payment becomes 0.00.
                    if ((double.Parse(Dgv.Rows[RowIndex].Cells["GiveTotal"].Value.ToString()) / 100) > this.TotalMoney)
                    {
                        if (Pin.WinForm.BzMsg.ShowAsk("券金额大于要支付的金额，是否使用？"))
                        {
                            this.txtDiscount.Text = (this.TotalMoney).ToString(ZERO_FORAMT);
                            CouponsId = int.Parse(Dgv.Rows[RowIndex].Cells["Id"].Value.ToString());
                            SetMoneyPay();
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        this.txtDiscount.Text = (double.Parse(Dgv.Rows[RowIndex].Cells["GiveTotal"].Value.ToString()) / 100).ToString(ZERO_FORAMT);
                        CouponsId = int.Parse(Dgv.Rows[RowIndex].Cells["Id"].Value.ToString());
                        SetMoneyPay();
                        return true;
                    }
                default:
                    Pin.WinForm.BzMsg.ShowErr("未知券类型");
                    return false;
            }
        }

        private void btnCountSmall_Click(object sender, EventArgs e)
        {
            // Rounds down by adding the fractional part of the net due to the discount. For
            // example, total 85.70 with discount 5.00 gives Pay 80.70 and fraction 0.70, so the
            // discount becomes 5.70 and the payment 80.00. The button is then disabled so this
            // happens once.
            double Pay = double.Parse(txtTotal.Text) - double.Parse(this.txtDiscount.Text);
            double Change = Pay - Math.Floor(Pay);
            this.txtDiscount.Text = (double.Parse(this.txtDiscount.Text) + Change).ToString(ZERO_FORAMT);
            SetMoneyPay();
            this.btnCountSmall.Enabled = false;
        }

        //撤消优惠券时，重算应付金额
        private void SetMoneyPay()
        {
            // Called after every discount change and when the card option toggles, so the entered
            // amount resets to the net due.
            this.txtMoneyPay.Text = (this.TotalMoney - double.Parse(this.txtDiscount.Text)).ToString(ZERO_FORAMT);
            txtMoneyPay.Focus();
        }

        /// <summary>
        /// Switching to or from card payment discards any typed amount and sets it back to the net
        /// due.
        /// </summary>
        private void PayType4_CheckedChanged(object sender, EventArgs e)
        {
            SetMoneyPay();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the events. PayType1 (cash) is checked by default, and
        /// KeyPreview lets the form see the function keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.btnCountSmall = new System.Windows.Forms.Button();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PayType4 = new System.Windows.Forms.RadioButton();
            this.PayType3 = new System.Windows.Forms.RadioButton();
            this.PayType2 = new System.Windows.Forms.RadioButton();
            this.PayType1 = new System.Windows.Forms.RadioButton();
            this.txtCardBalance = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtChange = new System.Windows.Forms.TextBox();
            this.txtMoneyPay = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Dgv = new System.Windows.Forms.DataGridView();
            this.Panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(316, 394);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(255, 394);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(56, 23);
            this.btnFinish.TabIndex = 7;
            this.btnFinish.Text = "确定";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panel1.Controls.Add(this.btnCountSmall);
            this.Panel1.Controls.Add(this.txtDiscount);
            this.Panel1.Controls.Add(this.label5);
            this.Panel1.Controls.Add(this.panel2);
            this.Panel1.Controls.Add(this.txtCardBalance);
            this.Panel1.Controls.Add(this.Label4);
            this.Panel1.Controls.Add(this.txtChange);
            this.Panel1.Controls.Add(this.txtMoneyPay);
            this.Panel1.Controls.Add(this.txtTotal);
            this.Panel1.Controls.Add(this.Label3);
            this.Panel1.Controls.Add(this.Label2);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Location = new System.Drawing.Point(0, 3);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(393, 385);
            this.Panel1.TabIndex = 6;
            // 
            // btnCountSmall
            // 
            this.btnCountSmall.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCountSmall.Location = new System.Drawing.Point(331, 258);
            this.btnCountSmall.Name = "btnCountSmall";
            this.btnCountSmall.Size = new System.Drawing.Size(38, 44);
            this.btnCountSmall.TabIndex = 25;
            this.btnCountSmall.Text = "抹\r\n零";
            this.btnCountSmall.UseVisualStyleBackColor = true;
            this.btnCountSmall.Click += new System.EventHandler(this.btnCountSmall_Click);
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.SystemColors.WindowText;
            this.txtDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDiscount.ForeColor = System.Drawing.Color.Red;
            this.txtDiscount.Location = new System.Drawing.Point(121, 258);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.ReadOnly = true;
            this.txtDiscount.Size = new System.Drawing.Size(213, 44);
            this.txtDiscount.TabIndex = 24;
            this.txtDiscount.TabStop = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(55, 265);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 32);
            this.label5.TabIndex = 23;
            this.label5.Text = "优惠";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.PayType4);
            this.panel2.Controls.Add(this.PayType3);
            this.panel2.Controls.Add(this.PayType2);
            this.panel2.Controls.Add(this.PayType1);
            this.panel2.Location = new System.Drawing.Point(15, 115);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(354, 91);
            this.panel2.TabIndex = 23;
            // 
            // PayType4
            // 
            this.PayType4.AutoSize = true;
            this.PayType4.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PayType4.Location = new System.Drawing.Point(180, 44);
            this.PayType4.Name = "PayType4";
            this.PayType4.Size = new System.Drawing.Size(155, 28);
            this.PayType4.TabIndex = 7;
            this.PayType4.Text = "卡余额(F4)";
            this.PayType4.UseVisualStyleBackColor = true;
            this.PayType4.CheckedChanged += new System.EventHandler(this.PayType4_CheckedChanged);
            // 
            // PayType3
            // 
            this.PayType3.AutoSize = true;
            this.PayType3.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PayType3.Location = new System.Drawing.Point(30, 44);
            this.PayType3.Name = "PayType3";
            this.PayType3.Size = new System.Drawing.Size(130, 28);
            this.PayType3.TabIndex = 6;
            this.PayType3.Text = "微信(F3)";
            this.PayType3.UseVisualStyleBackColor = true;
            // 
            // PayType2
            // 
            this.PayType2.AutoSize = true;
            this.PayType2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PayType2.Location = new System.Drawing.Point(180, 10);
            this.PayType2.Name = "PayType2";
            this.PayType2.Size = new System.Drawing.Size(155, 28);
            this.PayType2.TabIndex = 5;
            this.PayType2.Text = "支付宝(F2)";
            this.PayType2.UseVisualStyleBackColor = true;
            // 
            // PayType1
            // 
            this.PayType1.AutoSize = true;
            this.PayType1.Checked = true;
            this.PayType1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PayType1.Location = new System.Drawing.Point(30, 10);
            this.PayType1.Name = "PayType1";
            this.PayType1.Size = new System.Drawing.Size(130, 28);
            this.PayType1.TabIndex = 4;
            this.PayType1.TabStop = true;
            this.PayType1.Text = "现金(F1)";
            this.PayType1.UseVisualStyleBackColor = true;
            // 
            // txtCardBalance
            // 
            this.txtCardBalance.BackColor = System.Drawing.SystemColors.WindowText;
            this.txtCardBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardBalance.ForeColor = System.Drawing.Color.Yellow;
            this.txtCardBalance.Location = new System.Drawing.Point(122, 65);
            this.txtCardBalance.Name = "txtCardBalance";
            this.txtCardBalance.ReadOnly = true;
            this.txtCardBalance.Size = new System.Drawing.Size(248, 44);
            this.txtCardBalance.TabIndex = 16;
            this.txtCardBalance.TabStop = false;
            // 
            // Label4
            // 
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label4.Location = new System.Drawing.Point(0, 71);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(120, 32);
            this.Label4.TabIndex = 15;
            this.Label4.Text = "卡内余额";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtChange
            // 
            this.txtChange.BackColor = System.Drawing.SystemColors.WindowText;
            this.txtChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtChange.ForeColor = System.Drawing.Color.Red;
            this.txtChange.Location = new System.Drawing.Point(122, 308);
            this.txtChange.Name = "txtChange";
            this.txtChange.ReadOnly = true;
            this.txtChange.Size = new System.Drawing.Size(248, 44);
            this.txtChange.TabIndex = 22;
            this.txtChange.TabStop = false;
            // 
            // txtMoneyPay
            // 
            this.txtMoneyPay.BackColor = System.Drawing.SystemColors.WindowText;
            this.txtMoneyPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoneyPay.ForeColor = System.Drawing.Color.Yellow;
            this.txtMoneyPay.Location = new System.Drawing.Point(122, 210);
            this.txtMoneyPay.Name = "txtMoneyPay";
            this.txtMoneyPay.Size = new System.Drawing.Size(248, 44);
            this.txtMoneyPay.TabIndex = 20;
            this.txtMoneyPay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoneyPay_KeyPress);
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.WindowText;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTotal.ForeColor = System.Drawing.Color.Yellow;
            this.txtTotal.Location = new System.Drawing.Point(122, 19);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(247, 44);
            this.txtTotal.TabIndex = 14;
            this.txtTotal.TabStop = false;
            // 
            // Label3
            // 
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label3.Location = new System.Drawing.Point(56, 315);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(64, 32);
            this.Label3.TabIndex = 21;
            this.Label3.Text = "找零";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label2
            // 
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label2.Location = new System.Drawing.Point(56, 216);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(64, 32);
            this.Label2.TabIndex = 19;
            this.Label2.Text = "支付";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label1.Location = new System.Drawing.Point(56, 26);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(64, 32);
            this.Label1.TabIndex = 13;
            this.Label1.Text = "应收";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.Dgv);
            this.panel3.Location = new System.Drawing.Point(415, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(309, 412);
            this.panel3.TabIndex = 9;
            // 
            // Dgv
            // 
            this.Dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dgv.Location = new System.Drawing.Point(0, 0);
            this.Dgv.Name = "Dgv";
            this.Dgv.RowTemplate.Height = 23;
            this.Dgv.Size = new System.Drawing.Size(309, 412);
            this.Dgv.TabIndex = 0;
            this.Dgv.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Dgv_CellMouseClick);
            // 
            // frmCash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 427);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.Panel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCash";
            this.Text = "收款";
            this.Load += new System.EventHandler(this.frmCash_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCash_KeyDown);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
