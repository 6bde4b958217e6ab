/*
 * Shows one product's details and its stock by batch. Load sets up two read-only grids and, when
 * PID is nonzero, shows that product at once. A search sends the trimmed text to the product list
 * service, binds the matches to the left grid and shows the first one. Picking another row shows
 * that product. ShowInfo fetches the product, fills the labels, binds the batch rows and records
 * the id in PID. Both search and selection compare against PID so that the product already shown
 * is not fetched again.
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
    /// 商品信息:显示 PID 对应商品的名称、编码、规格、厂商、单位、价格和各批号库存。
    /// PID 为 0 时先按名称或编码查询商品,选中后显示。
    /// </summary>
    public partial class frmProductInfo : BaseForm
    {
        /// <summary>
        /// The product to show on open, where 0 opens with empty details. ShowInfo overwrites it,
        /// so after closing it holds the last product shown.
        /// </summary>
        public int PID;

        public frmProductInfo()
        {
            InitializeComponent();
        }

        private void frmProductInfo_Load(object sender, EventArgs e)
        {
            InitDgv(DgvProduct);
            DgvProduct.Columns.Add(BzDgv.NewTextColumn("商品名称", "PName", 120));
            DgvProduct.Columns.Add(BzDgv.NewTextColumn("规格", "Model", 90));
            BzDgv.SetDgvHeadCenter(DgvProduct);
            InitDgv(DgvStock);
            DgvStock.Columns.Add(BzDgv.NewTextColumn("批号", "Batch", 120));
            DgvStock.Columns.Add(BzDgv.NewTextColumn("有效期", "ExpiryDate", 100, true, "yyyy-MM-dd"));
            DgvStock.Columns.Add(BzDgv.NewTextColumn("库存", "InvQuantity", 80));
            BzDgv.SetDgvHeadCenter(DgvStock);
            if (PID != 0)
            {
                ShowInfo(PID);
            }
            txtSearch.Select();
        }

        private static void InitDgv(DataGridView dgv)
        {
            // Clears any existing columns and turns off auto generation, so only the columns added
            // in Load appear when a table with more fields is bound.
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.RowHeadersWidth = 20;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
        }

        //按名称或编码查询商品
        private void SearchProduct()
        {
            // The trimmed text is checked, so input made only of spaces counts as empty.
            if (string.IsNullOrEmpty(txtSearch.Text.Trim()))
            {
                BzMsg.ShowErr("请输入商品名称或编码");
                return;
            }
            // The request asks for page 1 with a page size of 20, so the list holds at most 20
            // matches.
            DataTable dt = BzAjax.Post("/Retail/Inventory/ProuctList", BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(),
                "PageNo", "1"), "PageSize", "20"), "ProductFlowType", "2"), "PName", txtSearch.Text.Trim())).Value<JArray>("Models").ToObject<DataTable>();
            // Binding happens before the empty check, so an empty result also clears the previous
            // list.
            DgvProduct.DataSource = dt;
            if (dt.Rows.Count == 0)
            {
                BzMsg.ShowErr("未找到商品");
                return;
            }
            // 显示第一个商品,其它的在左侧列表中点选
            if (Convert.ToInt32(dt.Rows[0]["PID"]) != PID)
            {
                ShowInfo(Convert.ToInt32(dt.Rows[0]["PID"]));
            }
            DgvProduct.Select();
        }

        //显示商品信息和批号库存
        private void ShowInfo(int Id)
        {
            // PID is updated only after the request returns, so if the request throws, PID and the
            // labels keep their previous values.
            JObject info = BzAjax.Post("/Retail/Product/GetProductInfo", BzJObject.AddJProperty(new JObject(), "Id", Id));
            PID = Id;
            lblPName.Text = info.Value<string>("PName");
            lblPCode.Text = info.Value<string>("PCode");
            lblModel.Text = info.Value<string>("Model");
            lblFromPlace.Text = info.Value<string>("FromPlace");
            lblUnit.Text = info.Value<string>("BaseUnit");
            // 拆零销售的商品同时显示拆零单位,如 1盒=3板
            if (info.Value<int>("RetailUnitRate") > 1)
            {
                lblUnit.Text += "(1" + info.Value<string>("BaseUnit") + "=" + info.Value<int>("RetailUnitRate") + info.Value<string>("RetailUnit") + ")";
            }
            lblSalePrice.Text = info.Value<decimal>("SalePrice").ToString("0.00");
            lblVIPPrice.Text = info.Value<decimal>("VIPPirce").ToString("0.00");
            // 无权查看成本价的用户,服务器不返回成本价
            lblCostPriceName.Visible = info["CostPrice"] != null;
            lblCostPrice.Visible = info["CostPrice"] != null;
            // When CostPrice is absent its value reads as 0 and the text is set anyway, but both
            // cost labels are hidden.
            lblCostPrice.Text = info.Value<decimal>("CostPrice").ToString("0.00");
            // "0.##" drops trailing zeros: 12.50 shows as 12.5, and 12 shows as 12.
            lblInvQuantity.Text = info.Value<decimal>("InvQuantity").ToString("0.##");
            DgvStock.DataSource = info.Value<JArray>("Inventory").ToObject<DataTable>();
        }

        private void DgvProduct_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow can be null while the list is empty or being rebound. The PID comparison
            // keeps a reselection of the shown product from sending another request.
            DataRowView row = DgvProduct.CurrentRow == null ? null : DgvProduct.CurrentRow.DataBoundItem as DataRowView;
            if (row != null && Convert.ToInt32(row["PID"]) != PID)
            {
                ShowInfo(Convert.ToInt32(row["PID"]));
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchProduct();
        }

        private void frmProductInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Return && txtSearch.Focused)
            {
                SearchProduct();
                e.Handled = true;
            }
        }
    }
}
