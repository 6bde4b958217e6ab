/*
 * Lets the user find a diagnosis by code or name and hands the chosen row back to the caller. On
 * load, the caller's SearchTest seeds the search box and a first search runs; each later search
 * replaces the grid's data and columns. Submit, Enter in the grid, or a double-click on a row
 * stores the current row in Ret and closes the form, while Cancel or Esc sets Ret to null and
 * closes it.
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
    /// 诊断查询:按 SearchTest(诊断代码或名称)从服务端检索,选中的行由 Ret 返回(ZDDM, ZDMC),取消时为 null
    /// </summary>
    public partial class frmZJYBDiagnosis : BaseForm
    {
        /// <summary>
        /// Read only in Load, so it must be set before the form is shown.
        /// </summary>
        public string SearchTest;
        /// <summary>
        /// Null until a row is chosen; Cancel resets it to null.
        /// </summary>
        public DataRow Ret;
        private DataTable dt;

        public frmZJYBDiagnosis()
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

        private void frmZJYBDiagnosis_Load(object sender, EventArgs e)
        {
            txtSearch.Text = SearchTest;
            Search();
        }

        private void Search()
        {
            // The server's JSON array is turned back into text and deserialized into a DataTable
            // whose columns are the JSON property names, so ZDDM and ZDMC must be among them for
            // the grid columns to bind.
            dt = JsonConvert.DeserializeObject<DataTable>(BzAjax.PostJArray("/Retail/ZJYBProduct/GetDiagnosisList", BzJObject.AddJProperty(new JObject(), "SearchText", txtSearch.Text.Trim())).ToString());
            // Cleared first because every search adds the two columns again; without this they
            // would repeat.
            Dgv.Columns.Clear();
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToAddRows = false;
            Dgv.RowHeadersWidth = 20;
            Dgv.AutoGenerateColumns = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.MultiSelect = false;
            Dgv.DataSource = dt;
            Dgv.RowTemplate.Height = 30;
            Dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            Dgv.Columns.Add(BzDgv.NewTextColumn("诊断代码", "ZDDM", 140, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("诊断名称", "ZDMC", 260, true, "", true, true, false));
            BzDgv.SetDgvHeadCenter(Dgv);
            // With no results, focus stays where it was, so Enter in the search box keeps
            // searching.
            if (Dgv.Rows.Count > 0)
            {
                Dgv.Select();
                Dgv.Focus();
            }
        }

        /// <summary>返回当前行;没有结果时不关闭</summary>
        private void ReturnVal()
        {
            if (Dgv.CurrentRow == null)
            {
                return;
            }
            // Ret is the row of dt itself, so every field the server returned is available, not
            // just the two shown.
            Ret = ((DataRowView)Dgv.CurrentRow.DataBoundItem).Row;
            Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            ReturnVal();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Ret = null;
            Close();
        }

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a column header gives RowIndex -1 and must not select anything.
            if (e.RowIndex == -1)
            {
                return;
            }
            ReturnVal();
        }

        /// <summary>搜索框里回车检索,列表里回车选中,Esc 取消</summary>
        private void frmZJYBDiagnosis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                if (txtSearch.Focused)
                {
                    Search();
                }
                else
                {
                    ReturnVal();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(sender, e);
            }
        }
    }
}
