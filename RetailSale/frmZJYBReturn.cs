/*
 * Lists the medical-insurance settlements the server returns for a search text and lets the
 * cashier revoke one. Bind reloads the grid from the server on load, on the search button, on
 * Enter in the search box and after every revoke attempt, and it rebuilds the columns each time.
 * Revoke makes three calls in a fixed order. First the server prepares the request and returns
 * credentials, an apply code, an Id and a payload. Then ZJYBAPI.PostData sends the payload to the
 * insurance centre. Finally the centre's reply is posted back to the server under that Id. An
 * exception in any step skips the steps after it and is shown to the cashier.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pin.WinForm;
using RetailYB;

namespace RetailSale
{
    /// <summary>
    /// 医保结算撤销:列出服务端保存的本店医保结算,选中一条后按 准备 → 医保中心(2103) → 回写 撤销,
    /// 服务端标记已撤销并退回库存
    /// </summary>
    public partial class frmZJYBReturn : BaseForm
    {
        public frmZJYBReturn()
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

        private void frmZJYBReturn_Load(object sender, EventArgs e)
        {
            Bind();
        }

        private void Bind()
        {
            // The search text is trimmed and sent even when empty. The JSON array reply becomes a
            // DataTable whose column names must match the DataPropertyName values bound below.
            DataTable dt = JsonConvert.DeserializeObject<DataTable>(BzAjax.PostJArray("/Retail/ZJYBSale/GetSettleAccountsList", BzJObject.AddJProperty(new JObject(), "SearchText", txtSearch.Text.Trim())).ToString());
            // Bind runs many times, so the old columns are cleared first. Without this, each
            // search would append another copy of the nine columns.
            Dgv.Columns.Clear();
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToAddRows = false;
            Dgv.RowHeadersWidth = 20;
            // This is set before DataSource, so the table's own columns, such as Id, are not added
            // to the grid. Revoke still reads Id from the bound row.
            Dgv.AutoGenerateColumns = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.MultiSelect = false;
            Dgv.DataSource = dt;
            Dgv.RowTemplate.Height = 30;
            Dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            Dgv.Columns.Add(BzDgv.NewTextColumn("结算时间", "setl_time", 140, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("销售单号", "BillCode", 120, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("姓名", "psn_name", 70, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("身份证号", "certno", 150, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("医疗费总额", "medfee_sumamt", 80, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("基金支付", "fund_pay_sumamt", 80, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("个人账户", "acct_pay", 80, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("个人现金", "psn_cash_pay", 80, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("状态", "StatusName", 60, true, "", true, true, false));
            BzDgv.SetDgvHeadCenter(Dgv);
        }

        /// <summary>撤销当前行的结算;服务端或医保中心拒绝时提示其原因</summary>
        private void Revoke()
        {
            // CurrentRow is null when the grid has no rows, for example after a search that
            // matched nothing.
            if (Dgv.CurrentRow == null)
            {
                BzMsg.ShowErr("请选择要撤销的结算");
                return;
            }
            // The values come from the bound DataTable row, not from the grid cells, so fields
            // without a column, such as Id, can still be read.
            DataRow row = ((DataRowView)Dgv.CurrentRow.DataBoundItem).Row;
            if (!BzMsg.ShowAsk(string.Format("确定撤销【{0}】{1}元的医保结算吗？", row["psn_name"], row["medfee_sumamt"])))
            {
                return;
            }
            try
            {
                BzModule.popmsg.ShowPop("向医保中心发送撤销请求.....");
                // Only the row's Id is sent. The reply carries InstKey, InstSecret, ApplyCode, Id
                // and Data, which drive the next two calls.
                JObject Response = BzAjax.Post("/Retail/ZJYBSale/DrugstoreSettleRevoke", BzJObject.AddJProperty(new JObject(), "Id", Convert.ToInt32(row["Id"])));
                // Data is forwarded as JSON text, and the centre's raw reply string is kept in
                // back.
                string back = ZJYBAPI.PostData(Response.Value<string>("InstKey"), Response.Value<string>("InstSecret"), Response.Value<string>("ApplyCode"), Response["Data"].ToString());
                // The record is identified by the Id from the server's reply, not by the grid row.
                // If this call throws, the centre has already received the revoke request, but the
                // server has not recorded the reply.
                BzAjax.Post("/Retail/ZJYBSale/DrugstoreSettleRevokeBack", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "Id", Response.Value<int>("Id")), "Data", back));
                BzModule.popmsg.Hide();
                BzMsg.ShowMsg("撤销成功");
            }
            catch (Exception ex)
            {
                BzModule.popmsg.Hide();
                BzMsg.ShowErr(ex.Message);
            }
            // This runs after success and after failure, so the grid always shows the server's
            // current status.
            Bind();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Bind();
        }

        private void btnRevoke_Click(object sender, EventArgs e)
        {
            Revoke();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                Bind();
            }
        }
    }
}
