namespace RetailSale
{
    partial class frmProductInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.DgvProduct = new System.Windows.Forms.DataGridView();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.DgvStock = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCostPriceName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPName = new System.Windows.Forms.Label();
            this.lblPCode = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblFromPlace = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblSalePrice = new System.Windows.Forms.Label();
            this.lblVIPPrice = new System.Windows.Forms.Label();
            this.lblCostPrice = new System.Windows.Forms.Label();
            this.lblInvQuantity = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvStock)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblSearch);
            this.panelTop.Controls.Add(this.txtSearch);
            this.panelTop.Controls.Add(this.btnSearch);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(720, 40);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(12, 13);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "名称/编码：";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(85, 9);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(160, 21);
            this.txtSearch.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(255, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 28);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // DgvProduct
            // 
            this.DgvProduct.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DgvProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvProduct.Dock = System.Windows.Forms.DockStyle.Left;
            this.DgvProduct.MultiSelect = false;
            this.DgvProduct.Name = "DgvProduct";
            this.DgvProduct.ReadOnly = true;
            this.DgvProduct.RowTemplate.Height = 23;
            this.DgvProduct.Size = new System.Drawing.Size(240, 380);
            this.DgvProduct.TabIndex = 2;
            this.DgvProduct.SelectionChanged += new System.EventHandler(this.DgvProduct_SelectionChanged);
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.label1);
            this.panelInfo.Controls.Add(this.label2);
            this.panelInfo.Controls.Add(this.label3);
            this.panelInfo.Controls.Add(this.label4);
            this.panelInfo.Controls.Add(this.label5);
            this.panelInfo.Controls.Add(this.label6);
            this.panelInfo.Controls.Add(this.label7);
            this.panelInfo.Controls.Add(this.lblCostPriceName);
            this.panelInfo.Controls.Add(this.label8);
            this.panelInfo.Controls.Add(this.lblPName);
            this.panelInfo.Controls.Add(this.lblPCode);
            this.panelInfo.Controls.Add(this.lblModel);
            this.panelInfo.Controls.Add(this.lblFromPlace);
            this.panelInfo.Controls.Add(this.lblUnit);
            this.panelInfo.Controls.Add(this.lblSalePrice);
            this.panelInfo.Controls.Add(this.lblVIPPrice);
            this.panelInfo.Controls.Add(this.lblCostPrice);
            this.panelInfo.Controls.Add(this.lblInvQuantity);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(480, 140);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Text = "商品名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 35);
            this.label2.Name = "label2";
            this.label2.Text = "商品编码：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 60);
            this.label3.Name = "label3";
            this.label3.Text = "规格：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 85);
            this.label4.Name = "label4";
            this.label4.Text = "生产厂商：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 110);
            this.label5.Name = "label5";
            this.label5.Text = "单位：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(300, 10);
            this.label6.Name = "label6";
            this.label6.Text = "零售价：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(300, 35);
            this.label7.Name = "label7";
            this.label7.Text = "会员价：";
            // 
            // lblCostPriceName
            // 
            this.lblCostPriceName.AutoSize = true;
            this.lblCostPriceName.Location = new System.Drawing.Point(300, 60);
            this.lblCostPriceName.Name = "lblCostPriceName";
            this.lblCostPriceName.Text = "成本价：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(300, 85);
            this.label8.Name = "label8";
            this.label8.Text = "库存合计：";
            // 
            // lblPName
            // 
            this.lblPName.AutoSize = true;
            this.lblPName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblPName.Location = new System.Drawing.Point(80, 10);
            this.lblPName.Name = "lblPName";
            // 
            // lblPCode
            // 
            this.lblPCode.AutoSize = true;
            this.lblPCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblPCode.Location = new System.Drawing.Point(80, 35);
            this.lblPCode.Name = "lblPCode";
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblModel.Location = new System.Drawing.Point(80, 60);
            this.lblModel.Name = "lblModel";
            // 
            // lblFromPlace
            // 
            this.lblFromPlace.AutoSize = true;
            this.lblFromPlace.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblFromPlace.Location = new System.Drawing.Point(80, 85);
            this.lblFromPlace.Name = "lblFromPlace";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblUnit.Location = new System.Drawing.Point(80, 110);
            this.lblUnit.Name = "lblUnit";
            // 
            // lblSalePrice
            // 
            this.lblSalePrice.AutoSize = true;
            this.lblSalePrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblSalePrice.Location = new System.Drawing.Point(370, 10);
            this.lblSalePrice.Name = "lblSalePrice";
            // 
            // lblVIPPrice
            // 
            this.lblVIPPrice.AutoSize = true;
            this.lblVIPPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblVIPPrice.Location = new System.Drawing.Point(370, 35);
            this.lblVIPPrice.Name = "lblVIPPrice";
            // 
            // lblCostPrice
            // 
            this.lblCostPrice.AutoSize = true;
            this.lblCostPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblCostPrice.Location = new System.Drawing.Point(370, 60);
            this.lblCostPrice.Name = "lblCostPrice";
            // 
            // lblInvQuantity
            // 
            this.lblInvQuantity.AutoSize = true;
            this.lblInvQuantity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lblInvQuantity.Location = new System.Drawing.Point(370, 85);
            this.lblInvQuantity.Name = "lblInvQuantity";
            // 
            // DgvStock
            // 
            this.DgvStock.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DgvStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvStock.Name = "DgvStock";
            this.DgvStock.ReadOnly = true;
            this.DgvStock.RowTemplate.Height = 23;
            this.DgvStock.TabIndex = 3;
            // 
            // frmProductInfo
            // 
            this.ClientSize = new System.Drawing.Size(720, 420);
            this.Controls.Add(this.DgvStock);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.DgvProduct);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductInfo";
            this.ShowInTaskbar = false;
            this.Text = "商品信息";
            this.Load += new System.EventHandler(this.frmProductInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductInfo_KeyDown);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvStock)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView DgvProduct;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.DataGridView DgvStock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblCostPriceName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblPName;
        private System.Windows.Forms.Label lblPCode;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblFromPlace;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblSalePrice;
        private System.Windows.Forms.Label lblVIPPrice;
        private System.Windows.Forms.Label lblCostPrice;
        private System.Windows.Forms.Label lblInvQuantity;
    }
}
