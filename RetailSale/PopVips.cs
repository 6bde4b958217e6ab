/*
 * Member lookup dialog. Search posts the trimmed text as KeyWord to get the first 20 matches,
 * rebuilds the grid from the reply's Models array and selects the first row. Load runs one search
 * and then puts focus in the text box. Enter either searches or returns a row, depending on where
 * focus is. Ret holds the chosen DataRow after the dialog closes, or null on cancel or when no row
 * is current.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 会员查询：按卡号、姓名或手机号在服务器查找会员，回车或双击返回选中的会员行
    /// (VIPCode, VIPName, integral, Balance 以分为单位, Id)。
    /// </summary>
    public partial class PopVips : BaseForm
    {
        public DataRow Ret;
        private DataTable dt;

        public PopVips()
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

        private void PopVips_Load(object sender, EventArgs e)
        {
            Search();
            txtSearch.Select();
            txtSearch.Focus();
        }

        /// <summary>
        /// 查询会员，空条件列出前20个
        /// </summary>
        private void Search()
        {
            // dt is replaced on every search, so the computed column below is added to a fresh
            // table each time and never clashes with an earlier one.
            dt = JsonConvert.DeserializeObject<DataTable>(BzAjax.Post("/Retail/VIPUser/GetList", BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "PageNo", "1"), "PageSize", "20"), "KeyWord", txtSearch.Text.Trim())).Value<JArray>("Models").ToString());
            Dgv.Columns.Clear();
            Dgv.AllowUserToAddRows = false;
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToOrderColumns = false;
            Dgv.ReadOnly = true;
            Dgv.MultiSelect = false;
            Dgv.RowHeadersWidth = 20;
            Dgv.AutoGenerateColumns = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            Dgv.DataSource = dt;
            // An empty reply yields a table with no columns, so no grid columns are added and the
            // grid stays blank.
            if (dt.Columns.Contains("Balance"))
            {
                // 余额以分保存，显示为元
                dt.Columns.Add("BalanceYuan", typeof(double), "Balance / 100.0");
                Dgv.Columns.Add(BzDgv.NewTextColumn("会员卡号", "VIPCode", 100));
                Dgv.Columns.Add(BzDgv.NewTextColumn("姓名", "VIPName", 100));
                Dgv.Columns.Add(BzDgv.NewTextColumn("手机号", "Phone", 120));
                Dgv.Columns.Add(BzDgv.NewTextColumn("积分", "integral", 80));
                // E.g. a Balance of 1250 gives a BalanceYuan of 12.5, which is displayed as 12.50.
                Dgv.Columns.Add(BzDgv.NewTextColumn("余额", "BalanceYuan", 100, true, "0.00"));
            }
            BzDgv.SetDgvHeadCenter(Dgv);
            // The first row is made current only when the grid has a row, so that Enter returns
            // it.
            if (Dgv.Rows.Count > 0)
            {
                Dgv.CurrentCell = Dgv.Rows[0].Cells[0];
                Dgv.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// 返回当前行
        /// </summary>
        private void RetrunVal()
        {
            if (Dgv.CurrentRow == null)
            {
                return;
            }
            // Ret is the bound row of dt, so it includes Id, the raw Balance and the computed
            // BalanceYuan.
            Ret = ((DataRowView)Dgv.CurrentRow.DataBoundItem).Row;
            Close();
        }

        private void RetCancel()
        {
            Ret = null;
            Close();
        }

        private void PopVips_KeyDown(object sender, KeyEventArgs e)
        {
            // 在查询框回车为查询，在表格中回车为选定
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                if (txtSearch.Focused)
                {
                    Search();
                    // Focus moves to the grid only when the search found rows, so the next Enter
                    // returns a row; otherwise focus stays in the box for another search.
                    if (Dgv.Rows.Count > 0)
                    {
                        Dgv.Focus();
                    }
                }
                else
                {
                    RetrunVal();
                }
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                RetCancel();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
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
            // RowIndex is -1 when a header is double-clicked, and that case is ignored.
            if (e.RowIndex >= 0)
            {
                RetrunVal();
            }
        }
    }
}
