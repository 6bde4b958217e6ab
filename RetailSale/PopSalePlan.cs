/*
 * Dialog that loads sale plans from the server on Load and returns the chosen row. Callers set
 * PlanName and, optionally, ActivityIds before showing it, then read Ret after it closes. Ret is
 * the picked DataRow, or null when the dialog is cancelled or no row is picked. Enter,
 * double-click and the confirm button all go through RetrunVal; Escape and the cancel button go
 * through RetCancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 销售方案选择：按方案编码/名称(PlanName)或指定的活动Id(ActivityIds)从服务器取方案，
    /// 回车或双击返回选中行(PlanName, PlanCode, PlanPrice, Id)。
    /// </summary>
    public partial class PopSalePlan : BaseForm
    {
        /// <summary>
        /// Search text sent as PlanName; null is sent as an empty string.
        /// </summary>
        public string PlanName;
        /// <summary>
        /// Sent only when not null, as a JSON array of ints.
        /// </summary>
        public List<int> ActivityIds;
        public DataRow Ret;
        private DataTable dt;

        public PopSalePlan()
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

        private void PopSalePlan_Load(object sender, EventArgs e)
        {
            JObject query = BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(), "PageNo", "1"), "PageSize", "50"), "PlanName", PlanName ?? "");
            if (ActivityIds != null)
            {
                query.Add("ActivityIds", JToken.FromObject(ActivityIds));
            }
            // Only the Models array of the reply is used: it is serialized again and turned into a
            // DataTable whose columns come from its JSON keys.
            dt = JsonConvert.DeserializeObject<DataTable>(BzAjax.Post("/Retail/SalePlan/GetList", query).Value<JArray>("Models").ToString());
            Dgv.Columns.Clear();
            Dgv.AllowUserToAddRows = false;
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToOrderColumns = false;
            Dgv.ReadOnly = true;
            Dgv.MultiSelect = false;
            Dgv.RowHeadersWidth = 20;
            // With automatic columns off, only the three columns added below are shown, although
            // dt may hold more.
            Dgv.AutoGenerateColumns = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            Dgv.DataSource = dt;
            // Columns are added only when rows came back, so an empty result leaves a blank grid.
            if (dt.Rows.Count > 0)
            {
                Dgv.Columns.Add(BzDgv.NewTextColumn("方案编码", "PlanCode", 100));
                Dgv.Columns.Add(BzDgv.NewTextColumn("方案名称", "PlanName", 300));
                Dgv.Columns.Add(BzDgv.NewTextColumn("方案价格", "PlanPrice", 100, true, "0.00"));
                BzDgv.SetDgvHeadCenter(Dgv);
                // The first row is made current so that Enter returns it straight away.
                Dgv.CurrentCell = Dgv.Rows[0].Cells[0];
                Dgv.Rows[0].Selected = true;
            }
            Dgv.Select();
            Dgv.Focus();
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
            // Ret is the bound row of dt, so it carries every field of the reply, such as Id, and
            // not just the columns shown.
            Ret = ((DataRowView)Dgv.CurrentRow.DataBoundItem).Row;
            Close();
        }

        private void RetCancel()
        {
            Ret = null;
            Close();
        }

        private void PopSalePlan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                RetrunVal();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                RetCancel();
            }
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
