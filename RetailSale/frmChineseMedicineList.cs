/*
 * Lets the user pick one Chinese-medicine stock row. Load copies PName into the search box and
 * calls Bind, which queries the inventory service and rebinds the grid. Enter in the box, or the
 * search button, queries again. Enter in the grid, the submit button or a double-click stores the
 * chosen row in Ret and closes; Escape or cancel sets Ret to null and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 中药库存选择:按 PName(销售界面输入的文字)查询中药库存,选中一行作为 Ret 返回给 SetProduct。
    /// </summary>
    public partial class frmChineseMedicineList : BaseForm
    {
        /// <summary>
        /// Must be set before the form is shown, since Load copies it into the search box.
        /// </summary>
        public string PName;
        public DataRow Ret;
        private DataTable dt;

        public frmChineseMedicineList()
        {
            InitializeComponent();
        }

        private void frmChineseMedicineList_Load(object sender, EventArgs e)
        {
            txtPName.Text = PName;
            Bind();
        }

        //查询中药库存
        private void Bind()
        {
            // Asks for page 1 of at most 50 rows matching the trimmed box text, and turns the
            // Models array of the reply into a new DataTable.
            dt = BzAjax.Post("/Retail/Inventory/InventoryList", BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(),
                "PageNo", "1"), "PageSize", "50"), "WarehouseType", new List<int>() { 1 }), "WarehouseId", "0"), "ProductFlowType", "2"),
                "PName", txtPName.Text.Trim()), "IsChineseMedicine", 1)).Value<JArray>("Models").ToObject<DataTable>();
            // Bind runs on every search, so without clearing, the eight columns below would be
            // added again each time.
            Dgv.Columns.Clear();
            Dgv.AllowUserToAddRows = false;
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AutoGenerateColumns = false;
            Dgv.RowHeadersWidth = 20;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            Dgv.DataSource = dt;
            Dgv.Columns.Add(BzDgv.NewTextColumn("商品编码", "PCode", 80));
            Dgv.Columns.Add(BzDgv.NewTextColumn("商品名称", "PName", 150));
            Dgv.Columns.Add(BzDgv.NewTextColumn("规格", "Model", 80));
            Dgv.Columns.Add(BzDgv.NewTextColumn("产地", "FromPlace", 100));
            Dgv.Columns.Add(BzDgv.NewTextColumn("单位", "BaseUnit", 50));
            Dgv.Columns.Add(BzDgv.NewTextColumn("批号", "Batch", 90));
            Dgv.Columns.Add(BzDgv.NewTextColumn("库存", "InvQuantity", 70));
            Dgv.Columns.Add(BzDgv.NewTextColumn("零售价", "LsPrice", 70));
            BzDgv.SetDgvHeadCenter(Dgv);
            // Focus goes to the grid when rows came back, so the next Enter selects; otherwise it
            // goes back to the box, so the next Enter searches again.
            if (dt.Rows.Count > 0)
            {
                Dgv.Select();
            }
            else
            {
                txtPName.Select();
            }
        }

        //返回选中的中药库存
        private void RetrunVal()
        {
            // CurrentRow is null when the grid is empty; the form then stays open.
            if (Dgv.CurrentRow == null)
            {
                BzMsg.ShowErr("未找到中药库存");
                return;
            }
            // Each bound item is a DataRowView over dt, so Ret is a row of dt itself.
            Ret = ((DataRowView)Dgv.CurrentRow.DataBoundItem).Row;
            Close();
        }

        private void RetCancel()
        {
            Ret = null;
            Close();
        }

        private void frmChineseMedicineList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // 在查询框中回车为查询,在列表中回车为选中
                if (txtPName.Focused)
                {
                    Bind();
                }
                else
                {
                    RetrunVal();
                }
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
            // A double-click on the column header gives row index -1 and must not select.
            if (e.RowIndex >= 0)
            {
                RetrunVal();
            }
        }
    }
}
