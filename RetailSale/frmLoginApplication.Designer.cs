namespace RetailSale
{
    partial class frmLoginApplication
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
            this.labTip = new System.Windows.Forms.Label();
            this.labLoginId = new System.Windows.Forms.Label();
            this.txtLoginId = new System.Windows.Forms.TextBox();
            this.labComputerId = new System.Windows.Forms.Label();
            this.txtComputerId = new System.Windows.Forms.TextBox();
            this.labRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labTip
            // 
            this.labTip.Location = new System.Drawing.Point(20, 14);
            this.labTip.Name = "labTip";
            this.labTip.Size = new System.Drawing.Size(440, 24);
            this.labTip.Text = "本机尚未获准登录,请提交申请,平台审核通过后即可登录。";
            this.labTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labLoginId
            // 
            this.labLoginId.Location = new System.Drawing.Point(20, 48);
            this.labLoginId.Name = "labLoginId";
            this.labLoginId.Size = new System.Drawing.Size(80, 24);
            this.labLoginId.Text = "登录标识";
            this.labLoginId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLoginId
            // 
            this.txtLoginId.Location = new System.Drawing.Point(105, 48);
            this.txtLoginId.Name = "txtLoginId";
            this.txtLoginId.ReadOnly = true;
            this.txtLoginId.Size = new System.Drawing.Size(355, 23);
            this.txtLoginId.TabStop = false;
            // 
            // labComputerId
            // 
            this.labComputerId.Location = new System.Drawing.Point(20, 82);
            this.labComputerId.Name = "labComputerId";
            this.labComputerId.Size = new System.Drawing.Size(80, 24);
            this.labComputerId.Text = "机器码";
            this.labComputerId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtComputerId
            // 
            this.txtComputerId.Location = new System.Drawing.Point(105, 82);
            this.txtComputerId.Name = "txtComputerId";
            this.txtComputerId.ReadOnly = true;
            this.txtComputerId.Size = new System.Drawing.Size(355, 23);
            this.txtComputerId.TabStop = false;
            // 
            // labRemark
            // 
            this.labRemark.Location = new System.Drawing.Point(20, 116);
            this.labRemark.Name = "labRemark";
            this.labRemark.Size = new System.Drawing.Size(80, 24);
            this.labRemark.Text = "备注";
            this.labRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(105, 116);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(355, 60);
            this.txtRemark.TabIndex = 0;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(280, 190);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(85, 30);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "提交申请";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(375, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmLoginApplication
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 236);
            this.Controls.Add(this.labTip);
            this.Controls.Add(this.labLoginId);
            this.Controls.Add(this.txtLoginId);
            this.Controls.Add(this.labComputerId);
            this.Controls.Add(this.txtComputerId);
            this.Controls.Add(this.labRemark);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoginApplication";
            this.ShowInTaskbar = false;
            this.Text = "平台登录申请";
            this.Load += new System.EventHandler(this.frmLoginApplication_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labTip;
        private System.Windows.Forms.Label labLoginId;
        private System.Windows.Forms.TextBox txtLoginId;
        private System.Windows.Forms.Label labComputerId;
        private System.Windows.Forms.TextBox txtComputerId;
        private System.Windows.Forms.Label labRemark;
        internal System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
    }
}
