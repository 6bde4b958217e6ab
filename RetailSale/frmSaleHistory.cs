/*
 * Fetches sale bills from the server for a date range, optionally narrowed by bill code, and shows
 * the selected bill's lines in the lower grid. Load builds both grids' columns, sets both pickers
 * to today and runs the first query. Bind posts the filters, fills the upper grid and then calls
 * BindDetail. BindDetail also runs on every selection change and posts the current bill's Id to
 * fetch its lines. The search button and Enter both rerun Bind, and Escape closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 销售历史:按日期范围和单号查询本店的销售单(单号、时间、金额),下方列出选中单据的明细。
    /// </summary>
    public partial class frmSaleHistory : BaseForm
    {
        /// <summary>
        /// The last bill list returned by the server; it is the upper grid's data source and is
        /// replaced on each successful query.
        /// </summary>
        private DataTable dtBill;

        public frmSaleHistory()
        {
            InitializeComponent();
        }

        private void frmSaleHistory_Load(object sender, EventArgs e)
        {
            // Both ends default to today, so the first query covers a single day.
            dtpStart.Value = DateTime.Now.Date;
            dtpEnd.Value = DateTime.Now.Date;
            InitDgv(DgvBill);
            DgvBill.Columns.Add(BzDgv.NewTextColumn("单号", "BillCode", 130));
            DgvBill.Columns.Add(BzDgv.NewTextColumn("销售时间", "CreateTime", 140));
            DgvBill.Columns.Add(BzDgv.NewTextColumn("金额", "TaxTotal", 80, true, "0.00"));
            DgvBill.Columns.Add(BzDgv.NewTextColumn("实收", "TaxPaidSum", 80, true, "0.00"));
            DgvBill.Columns.Add(BzDgv.NewTextColumn("支付方式", "PayTypeName", 80));
            DgvBill.Columns.Add(BzDgv.NewTextColumn("贴数", "Piece", 50));
            DgvBill.Columns.Add(BzDgv.NewTextColumn("收银员", "UserName", 80));
            BzDgv.SetDgvHeadCenter(DgvBill);
            InitDgv(DgvDetail);
            DgvDetail.Columns.Add(BzDgv.NewTextColumn("商品编码", "PCode", 80));
            DgvDetail.Columns.Add(BzDgv.NewTextColumn("商品名称", "PName", 160));
            DgvDetail.Columns.Add(BzDgv.NewTextColumn("规格", "Model", 100));
            DgvDetail.Columns.Add(BzDgv.NewTextColumn("单位", "BaseUnit", 40));
            DgvDetail.Columns.Add(BzDgv.NewTextColumn("批号", "Batch", 90));
            DgvDetail.Columns.Add(BzDgv.NewTextColumn("数量", "Quantity", 60));
            DgvDetail.Columns.Add(BzDgv.NewTextColumn("销售价", "TaxPrice", 70, true, "0.00"));
            DgvDetail.Columns.Add(BzDgv.NewTextColumn("金额", "TaxTotal", 70, true, "0.00"));
            BzDgv.SetDgvHeadCenter(DgvDetail);
            Bind();
        }

        /// <summary>
        /// Shared grid setup: full-row selection and no user-added or deleted rows. Auto-generation
        /// is off, so only the columns added in code appear, and existing columns are cleared first
        /// so a repeat call does not duplicate them.
        /// </summary>
        private static void InitDgv(DataGridView dgv)
        {
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.RowHeadersWidth = 20;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
        }

        //查询销售单
        private void Bind()
        {
            // Only the dates are compared, so a same-day start and end pass; on a reversed range
            // the previous list and detail stay on screen.
            if (dtpStart.Value.Date > dtpEnd.Value.Date)
            {
                BzMsg.ShowErr("开始日期不能大于结束日期");
                return;
            }
            // Dates go as yyyy-MM-dd text and the trimmed bill code is sent even when blank; the
            // returned JSON array is turned into a DataTable by Json.NET.
            dtBill = BzAjax.PostJArray("/Retail/SaleBill/GetHistoryList", BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(),
                "StartTime", dtpStart.Value.ToString("yyyy-MM-dd")),
                "EndTime", dtpEnd.Value.ToString("yyyy-MM-dd")),
                "BillCode", txtBillCode.Text.Trim())).ToObject<DataTable>();
            DgvBill.DataSource = dtBill;
            // For example, 12 returned rows show 共 12 单.
            lblTotal.Text = "共 " + dtBill.Rows.Count + " 单";
            // Refreshes the lines for whatever row is current after the rebind, which clears the
            // lower grid when the list is empty.
            BindDetail();
        }

        //选中单据的明细
        private void BindDetail()
        {
            // This is null when no row is current, for example after an empty query, so old lines
            // are not left showing.
            DataRowView bill = DgvBill.CurrentRow == null ? null : DgvBill.CurrentRow.DataBoundItem as DataRowView;
            if (bill == null)
            {
                DgvDetail.DataSource = null;
                return;
            }
            // Id is not a displayed column but must be present in every bill row; a missing column
            // or DBNull here throws.
            int Id = Convert.ToInt32(bill.Row["Id"]);
            // Each call makes a separate server request, so every selection change costs one round
            // trip.
            DgvDetail.DataSource = BzAjax.PostJArray("/Retail/SaleBill/GetHistoryDetail", BzJObject.AddJProperty(new JObject(), "Id", Id)).ToObject<DataTable>();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Bind();
        }

        private void DgvBill_SelectionChanged(object sender, EventArgs e)
        {
            BindDetail();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control; Enter is
        /// marked handled so that control does not also act on it.
        /// </summary>
        private void frmSaleHistory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Return)
            {
                Bind();
                e.Handled = true;
            }
        }
    }
}
