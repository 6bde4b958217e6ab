/*
 * Shows the rows of a caller-supplied DataTable in a grid, fills each row's retail price from one
 * server call and hands the chosen row back through Ret. Load runs Bind, which formats dates,
 * fetches prices, builds the columns and colours rows by expiry. Enter, the confirm button and a
 * double-click all go through RetrunVal, which checks expiry before setting Ret and closing;
 * Escape and cancel clear Ret and close. When IsShowPrice is set, the form only displays rows:
 * dates are not reformatted or coloured, and closing sets no row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Pin.WinForm;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RetailSale
{
    public partial class PopInventory : BaseForm
    {
        /// <summary>
        /// dt must be set before the form loads. Bind reads PID from every row and writes LsPrice,
        /// and in selection mode it also uses ExpiryDate and InventoryId, so those columns must
        /// exist.
        /// </summary>
        public DataTable dt;
        /// <summary>
        /// Ret is null after a cancel or a refused pick; otherwise it is the dt row whose
        /// InventoryId matches the current grid row.
        /// </summary>
        public DataRow Ret;
        public int VIPID;
        public bool IsShowPrice;
        bool CashierDesk = true;
        public PopInventory()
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

        private void PopInventory_Load(object sender, EventArgs e)
        {
            this.Focus();
            Bind();
            if (IsShowPrice)
            {
                // The message appears after Bind has finished, so the filled grid is already
                // behind it.
                BzMsg.ShowMsg("商品库存不足");
            }
        }


        private void Bind()
        {
            List<int> pids = new List<int>();
            foreach (DataRow dr in dt.Rows)
            {
                if (!IsShowPrice)
                {
                    // The stored value is rewritten as a yyyy-MM-dd string; an empty or unparsable
                    // value makes DateTime.Parse throw and stops the whole bind.
                    dr["ExpiryDate"] = DateTime.Parse(dr["ExpiryDate"].ToString()).ToString("yyyy-MM-dd");
                }
                
                pids.Add(Convert.ToInt32(dr["PID"]));
            }
            //当前库存价格
            List<ProductPrice> prices = (BzAjax.PostJArray("/Retail/ProductPrice/GetPrices", new JObject().AddJProperty("Ids", pids))).ToObject<List<ProductPrice>>();
            // A single request sends every PID, and the reply array is mapped onto ProductPrice
            // objects by property name.
            foreach (DataRow dr in dt.Rows)
            {
                // If several prices share a PID, the first one wins. A PID with no returned price
                // gets the default value of SalePrice's type.
                dr["LsPrice"] = prices.Where(p => p.PID == Convert.ToInt32(dr["PID"])).Select(p => p.SalePrice).FirstOrDefault();
            }
        
            Dgv.Columns.Clear();
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToAddRows = false;
            Dgv.RowHeadersWidth = 20;
            // AutoGenerateColumns is turned off before DataSource is set, so only the columns
            // added in the loop below appear.
            Dgv.AutoGenerateColumns = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //绑定dt 
            Dgv.DataSource = dt;
            Dgv.RowTemplate.Height = 30;   //设置行高  适应界面 
            Dgv.AllowUserToOrderColumns = false;
            Dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            DataGridViewTextBoxColumn dgvTextCol = new DataGridViewTextBoxColumn();
            // Each table column gets exactly one grid column, in table order. The ten known names
            // get a visible captioned column; any other name is added hidden but still bound, so
            // code can read values such as InventoryId and PID by column name.
            for (int i = 0; i <= dt.Columns.Count - 1; i++)
            {
                switch (dt.Columns[i].ColumnName)
                {
                    case "PName":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("商品名称", "PName", 200,true,"",true,true,false));
                        break;
                    case "Model":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("规格", "Model", 120, true, "", true, true, false));
                        break;
                    case "FromPlace":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("生产厂商", "FromPlace", 100, true, "", true, true, false));
                        break;
                    case "BaseUnit":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("单位", "BaseUnit", 60, true, "", true, true, false));
                        break;
                    case "InvQuantity":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("库存数量", "InvQuantity", 80, true, "", true, true, false));
                        break;
                    case "Batch":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("批号", "Batch", 100, true, "", true, true, false));
                        break;
                    case "TaxPrice":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("销售价", "TaxPrice", 80, true, "", true, true, false));
                        break;
                    case "TaxTotal":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("金额", "TaxTotal", 80, true, "", true, true, false));
                        break;
                    case "LsPrice":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("零售价", "LsPrice", 80, true, "", true, true, false));
                        break;
                    case "ExpiryDate":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("有效期", "ExpiryDate", 100, true,"yyyy-MM-dd",true,true,false));
                        break;
                    default:
                        dgvTextCol = new DataGridViewTextBoxColumn();
                        dgvTextCol.DataPropertyName = dt.Columns[i].ColumnName;
                        dgvTextCol.Name = dt.Columns[i].ColumnName;
                        dgvTextCol.Visible = false;
                        Dgv.Columns.Add(dgvTextCol);
                        break;
                }
            }
            BzDgv.SetDgvHeadCenter(Dgv);
            // Rows are coloured only in selection mode, the same mode in which ExpiryDate was
            // reformatted above.
            if (!IsShowPrice)
            {
                SetBackColorB();
            }
            // With no rows, nothing is selected, because indexing row 0 would throw. The current
            // cell requires a PName column.
            if (dt.Rows.Count > 0)
            {
                Dgv.Rows[0].Selected = true;
                Dgv.CurrentCell = Dgv.Rows[0].Cells["PName"];
                if (!IsShowPrice)
                {
                    Dgv.Columns["InventoryId"].Visible = false;
                }
                else
                {
                    Dgv.Columns["PID"].Visible = false;
                }
               
            }
            Dgv.Select();
            Dgv.Focus();
        }
        /// <summary>
        /// 返回数据  
        /// </summary>
        private void RetrunVal()
        {
            // In display mode the form closes and Ret is left as it was.
            if (IsShowPrice)
            {
                Close();
                return;
            }
            // With an empty table nothing happens and the form stays open.
            if (dt.Rows.Count > 0)
            {
                // The filter is built from the cell value, for example "InventoryId=1024". [0]
                // throws if no row matches.
                Ret = dt.Select("InventoryId=" + Dgv.CurrentRow.Cells["InventoryId"].Value.ToString())[0];
                DateTime mydate = DateTime.Parse(Dgv.CurrentRow.Cells["ExpiryDate"].Value.ToString());
                //过效期不可用
                if (BzTime.DateDiff(DateTime.Now.Date, mydate).TotalDays < BzModule.systemConfig.WarnExpiryDay)
                {
                    BzMsg.ShowErr("商品即将过期无法销售");
                    // Clearing Ret and returning without Close keeps the form open, so another row
                    // can be picked.
                    Ret = null;
                    return;
                }
                //效期内警告   
                if (BzTime.DateDiff(DateTime.Now.Date, mydate).TotalDays < BzModule.systemConfig.NearExpiryDay)
                {
                    BzMsg.ShowMsg(string.Format("商品【{0}】已近效期，请注意。", Dgv.CurrentRow.Cells["PName"].Value));
                }
                Close();
            }
        }
        /// <summary>
        /// 过期商品标记颜色
        /// </summary>
        public void SetBackColorB()
        {
            // This uses the same two thresholds as RetrunVal. The warn test runs first, so a row
            // under both thresholds turns red; rows under neither keep the default colour.
            for (int i = 0; i < Dgv.Rows.Count; i++)
            {
                DateTime mytime = DateTime.Parse(Dgv.Rows[i].Cells["ExpiryDate"].Value.ToString());
                //红色效期小于警告
                if (BzTime.DateDiff(DateTime.Now.Date, mytime).TotalDays<BzModule.systemConfig.WarnExpiryDay)
                {
                    Dgv.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }
                //黄色 小于临界
                else if (BzTime.DateDiff(DateTime.Now.Date, mytime).TotalDays < BzModule.systemConfig.NearExpiryDay)
                {
                    Dgv.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                }
            }
        }

        private void PopInventory_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form receives these keys while the grid has
            // focus.
            if (e.KeyCode == Keys.Return)
            {
                RetrunVal();
                return;
            }
            //退出
            if (e.KeyCode == Keys.Escape)
            {
                RetCancel();
                return;
            }
        }
        /// <summary>
        /// Escape and the cancel button both come here; a null Ret tells the caller that nothing
        /// was chosen.
        /// </summary>
        private void RetCancel()
        {
            Ret = null;
            Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            RetCancel();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            RetrunVal();
        }

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            RetrunVal();
        }
    }
}
