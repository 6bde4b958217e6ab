namespace RetailSale
{
    partial class frmSaleHistory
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
            this.lblTime = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblBillCode = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.DgvBill = new System.Windows.Forms.DataGridView();
            this.DgvDetail = new System.Windows.Forms.DataGridView();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblTime);
            this.panelTop.Controls.Add(this.dtpStart);
            this.panelTop.Controls.Add(this.lblTo);
            this.panelTop.Controls.Add(this.dtpEnd);
            this.panelTop.Controls.Add(this.lblBillCode);
            this.panelTop.Controls.Add(this.txtBillCode);
            this.panelTop.Controls.Add(this.btnSearch);
            this.panelTop.Controls.Add(this.lblTotal);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(760, 40);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(12, 13);
            this.lblTime.Name = "lblTime";
            this.lblTime.Text = "销售日期：";
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(82, 9);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.dtpStart.TabIndex = 0;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(198, 13);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "至";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(219, 9);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.dtpEnd.TabIndex = 1;
            // 
            // lblBillCode
            // 
            this.lblBillCode.AutoSize = true;
            this.lblBillCode.Location = new System.Drawing.Point(345, 13);
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.Text = "单号：";
            // 
            // txtBillCode
            // 
            this.txtBillCode.Location = new System.Drawing.Point(390, 9);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new System.Drawing.Size(140, 21);
            this.txtBillCode.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(545, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 28);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(635, 13);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "";
            // 
            // DgvBill
            // 
            this.DgvBill.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DgvBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvBill.MultiSelect = false;
            this.DgvBill.Name = "DgvBill";
            this.DgvBill.ReadOnly = true;
            this.DgvBill.RowTemplate.Height = 23;
            this.DgvBill.TabIndex = 4;
            this.DgvBill.SelectionChanged += new System.EventHandler(this.DgvBill_SelectionChanged);
            // 
            // DgvDetail
            // 
            this.DgvDetail.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DgvDetail.Name = "DgvDetail";
            this.DgvDetail.ReadOnly = true;
            this.DgvDetail.RowTemplate.Height = 23;
            this.DgvDetail.Size = new System.Drawing.Size(760, 190);
            this.DgvDetail.TabIndex = 5;
            // 
            // frmSaleHistory
            // 
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.DgvBill);
            this.Controls.Add(this.DgvDetail);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaleHistory";
            this.ShowInTaskbar = false;
            this.Text = "销售历史";
            this.Load += new System.EventHandler(this.frmSaleHistory_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSaleHistory_KeyDown);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDetail)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblBillCode;
        private System.Windows.Forms.TextBox txtBillCode;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DataGridView DgvBill;
        private System.Windows.Forms.DataGridView DgvDetail;
    }
}
