/*
 * Fetches held transactions from the server, filtered by keyword and a date range, and hands the
 * chosen row back to the caller through Ret. Load sets the range to the last seven days and
 * queries at once, and Bind rebuilds the grid on every query. Choosing a row with the button, a
 * double-click or Enter in the list sets Ret and closes the form. Cancel or Escape sets Ret to
 * null and closes, so a null Ret means nothing was taken.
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
    /// 暂存交易列表:按关键字(暂存时的前三个商品名)和暂存日期查询本店暂存的交易,
    /// 选中一条返回 Ret(含 Id),由销售界面取出明细。
    /// </summary>
    public partial class frmSaveSaleList : BaseForm
    {
        /// <summary>
        /// The chosen row, with every field the server returned, including Id; it stays null unless
        /// a row was chosen.
        /// </summary>
        public DataRow Ret;
        private DataTable dt;

        public frmSaveSaleList()
        {
            InitializeComponent();
        }

        private void frmSaveSaleList_Load(object sender, EventArgs e)
        {
            // Starts seven days back, so opening on day 10 gives day 3 to day 10, both inclusive.
            dtpStart.Value = DateTime.Now.Date.AddDays(-7);
            dtpEnd.Value = DateTime.Now.Date;
            Bind();
        }

        //查询暂存交易
        private void Bind()
        {
            // The keyword and both dates go as text, and the returned array becomes the grid's
            // DataTable.
            dt = BzAjax.PostJArray("/Retail/TemporaryStorage/GetList", BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(),
                "KeyWord", txtKeyWord.Text.Trim()),
                "StartTime", dtpStart.Value.ToString("yyyy-MM-dd")),
                "EndTime", dtpEnd.Value.ToString("yyyy-MM-dd"))).ToObject<DataTable>();
            // Grid settings and all eight columns are rebuilt on every query, and Clear stops them
            // being added twice.
            Dgv.Columns.Clear();
            Dgv.AllowUserToAddRows = false;
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AutoGenerateColumns = false;
            Dgv.RowHeadersWidth = 20;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            Dgv.DataSource = dt;
            Dgv.Columns.Add(BzDgv.NewTextColumn("单号", "Id", 60));
            Dgv.Columns.Add(BzDgv.NewTextColumn("商品1", "KeyWord1", 120));
            Dgv.Columns.Add(BzDgv.NewTextColumn("商品2", "KeyWord2", 120));
            Dgv.Columns.Add(BzDgv.NewTextColumn("商品3", "KeyWord3", 120));
            Dgv.Columns.Add(BzDgv.NewTextColumn("品种数", "LineCount", 60));
            Dgv.Columns.Add(BzDgv.NewTextColumn("金额", "TaxTotal", 70, true, "0.00"));
            Dgv.Columns.Add(BzDgv.NewTextColumn("收银员", "UserName", 70));
            Dgv.Columns.Add(BzDgv.NewTextColumn("暂存时间", "CreateTime", 140));
            BzDgv.SetDgvHeadCenter(Dgv);
            // Focus moves to the grid, so a following Enter takes the current row rather than
            // querying again.
            Dgv.Select();
        }

        //返回选中的暂存交易
        private void RetrunVal()
        {
            // CurrentRow is null when the list is empty; the form then stays open and Ret is
            // unchanged.
            if (Dgv.CurrentRow == null)
            {
                BzMsg.ShowErr("没有暂存的交易");
                return;
            }
            // Keeps the underlying DataRow, so the caller sees all server fields, not only the
            // displayed ones.
            Ret = ((DataRowView)Dgv.CurrentRow.DataBoundItem).Row;
            Close();
        }

        private void RetCancel()
        {
            Ret = null;
            Close();
        }

        private void frmSaveSaleList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // 在查询条件中回车为查询,在列表中回车为取出
                if (txtKeyWord.Focused || dtpStart.Focused || dtpEnd.Focused)
                {
                    Bind();
                }
                else
                {
                    RetrunVal();
                }
                // Marked handled in both branches so the focused control does not also process
                // Enter.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                RetCancel();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Bind();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            RetrunVal();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            RetCancel();
        }

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a column header, so double-clicking a header does not pick a row.
            if (e.RowIndex >= 0)
            {
                RetrunVal();
            }
        }
    }
}
