/*
 * Runs a scan-to-pay checkout: on load it submits the customer's pay code and amount to the
 * payment service and keeps the returned order id. A timer then queries that order's status on
 * each tick until the service reports it paid. At that point the form stores the paid amount and
 * channel, maps the channel to a pay type and closes itself. Cancel, Escape and a failed
 * submission close the form or leave it open without marking it paid, and closing always stops the
 * timer.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;
using RetailSale.Model;

namespace RetailSale
{
    /// <summary>
    /// 扫码支付：把付款码(AuthCode)和金额(PayAmount)提交到支付服务，每秒查询一次支付结果；
    /// 支付完成后返回 PayStatus、pay_amt、pay_channel 和支付方式 PayType(2-支付宝 3-微信 其他1)，
    /// 关闭则 PayStatus 为 false。
    /// </summary>
    public partial class frmPayCheck : BaseForm
    {
        /// <summary>
        /// Inputs from the caller: PayAmount and AuthCode are read in Load, so they must be
        /// assigned before the form is shown.
        /// </summary>
        public double PayAmount;
        public string AuthCode;
        /// <summary>
        /// Results for the caller to read after the form closes. PayStatus stays false unless a
        /// status query reports payment, so Cancel, Escape or a rejected Pay request all leave it
        /// false.
        /// </summary>
        public bool PayStatus;
        public string pay_amt;
        public string pay_channel;
        public int PayType;
        /// <summary>
        /// Order id returned by the Pay request and sent on every status query; it stays 0 if that
        /// request fails, but the timer never starts in that case.
        /// </summary>
        private int OrderId;

        public frmPayCheck()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmPayCheck_Load(object sender, EventArgs e)
        {
            lblAmount.Text = "支付金额：" + PayAmount.ToString("0.00");
            lblAuthCode.Text = "付款码：" + AuthCode;
            try
            {
                // Only BzException is caught. On that failure the message is shown and the method
                // returns before the timer starts, so no polling happens.
                OrderId = BzAjax.Post("/Retail/PayScan/Pay", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "AuthCode", AuthCode), "PayAmount", PayAmount)).Value<int>("OrderId");
            }
            catch (BzException ex)
            {
                lblStatus.Text = ex.Message;
                return;
            }
            lblStatus.Text = "等待顾客付款…";
            // Polling starts only after OrderId is known.
            timer1.Start();
        }

        /// <summary>
        /// 查询支付结果，支付完成即返回
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            PayScanStatusDto status;
            try
            {
                // A failed query is shown but is not fatal: the timer keeps running, so the next
                // tick retries.
                status = BzAjax.PostModel<PayScanStatusDto>("/Retail/PayScan/GetStatus", BzJObject.AddJProperty(new JObject(), "OrderId", OrderId));
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
                return;
            }
            if (!status.PayStatus)
            {
                lblStatus.Text = "未支付，等待顾客付款…";
                return;
            }
            // Stopping before the results are stored and the form closes keeps another tick from
            // starting a new query.
            timer1.Stop();
            PayStatus = true;
            pay_amt = status.pay_amt;
            pay_channel = status.pay_channel;
            // Example: "wx_scan" gives PayType 3, while any other value, null included, gives 1.
            if (pay_channel == "alipay_scan")
            {
                PayType = 2;
            }
            else if (pay_channel == "wx_scan")
            {
                PayType = 3;
            }
            else
            {
                PayType = 1;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPayCheck_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void frmPayCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel and Escape call Close without touching the timer, so stopping it here keeps
            // ticks from running after the form closes.
            timer1.Stop();
        }
    }
}
