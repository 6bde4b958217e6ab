namespace RetailSale
{
    partial class frmInstallConfig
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
            this.labApiUrl = new System.Windows.Forms.Label();
            this.txtApiUrl = new System.Windows.Forms.TextBox();
            this.labLoginStoreId = new System.Windows.Forms.Label();
            this.txtLoginStoreId = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginStoreId)).BeginInit();
            this.SuspendLayout();
            // 
            // labApiUrl
            // 
            this.labApiUrl.Location = new System.Drawing.Point(20, 24);
            this.labApiUrl.Name = "labApiUrl";
            this.labApiUrl.Size = new System.Drawing.Size(90, 24);
            this.labApiUrl.Text = "服务器地址";
            this.labApiUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApiUrl
            // 
            this.txtApiUrl.Location = new System.Drawing.Point(115, 24);
            this.txtApiUrl.Name = "txtApiUrl";
            this.txtApiUrl.Size = new System.Drawing.Size(280, 23);
            this.txtApiUrl.TabIndex = 0;
            // 
            // labLoginStoreId
            // 
            this.labLoginStoreId.Location = new System.Drawing.Point(20, 62);
            this.labLoginStoreId.Name = "labLoginStoreId";
            this.labLoginStoreId.Size = new System.Drawing.Size(90, 24);
            this.labLoginStoreId.Text = "门店编号";
            this.labLoginStoreId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLoginStoreId
            // 
            this.txtLoginStoreId.Location = new System.Drawing.Point(115, 62);
            this.txtLoginStoreId.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.txtLoginStoreId.Name = "txtLoginStoreId";
            this.txtLoginStoreId.Size = new System.Drawing.Size(120, 23);
            this.txtLoginStoreId.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(220, 104);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmInstallConfig
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 150);
            this.Controls.Add(this.labApiUrl);
            this.Controls.Add(this.txtApiUrl);
            this.Controls.Add(this.labLoginStoreId);
            this.Controls.Add(this.txtLoginStoreId);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInstallConfig";
            this.ShowInTaskbar = false;
            this.Text = "安装配置";
            this.Load += new System.EventHandler(this.frmInstallConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginStoreId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labApiUrl;
        internal System.Windows.Forms.TextBox txtApiUrl;
        private System.Windows.Forms.Label labLoginStoreId;
        internal System.Windows.Forms.NumericUpDown txtLoginStoreId;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
