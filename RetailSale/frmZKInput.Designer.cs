namespace RetailSale
{
    partial class frmZKInput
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
            this.panelZK = new System.Windows.Forms.Panel();
            this.lblPercent = new System.Windows.Forms.Label();
            this.txtZK = new System.Windows.Forms.TextBox();
            this.lblPName = new System.Windows.Forms.Label();
            this.panelCheck = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.lblCheck = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.panelZK.SuspendLayout();
            this.panelCheck.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelZK
            // 
            this.panelZK.Controls.Add(this.lblPercent);
            this.panelZK.Controls.Add(this.txtZK);
            this.panelZK.Controls.Add(this.lblPName);
            this.panelZK.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelZK.Name = "panelZK";
            this.panelZK.Size = new System.Drawing.Size(320, 90);
            // 
            // lblPName
            // 
            this.lblPName.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPName.Location = new System.Drawing.Point(12, 10);
            this.lblPName.Name = "lblPName";
            this.lblPName.Size = new System.Drawing.Size(296, 22);
            this.lblPName.Text = "整单折扣";
            // 
            // txtZK
            // 
            this.txtZK.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.txtZK.Location = new System.Drawing.Point(12, 38);
            this.txtZK.Name = "txtZK";
            this.txtZK.Size = new System.Drawing.Size(240, 38);
            this.txtZK.TabIndex = 0;
            // 
            // lblPercent
            // 
            this.lblPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblPercent.Location = new System.Drawing.Point(258, 40);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(40, 34);
            this.lblPercent.Text = "%";
            // 
            // panelCheck
            // 
            this.panelCheck.Controls.Add(this.txtPassword);
            this.panelCheck.Controls.Add(this.txtLoginName);
            this.panelCheck.Controls.Add(this.lblPassword);
            this.panelCheck.Controls.Add(this.lblLoginName);
            this.panelCheck.Controls.Add(this.lblCheck);
            this.panelCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCheck.Name = "panelCheck";
            this.panelCheck.Size = new System.Drawing.Size(320, 100);
            // 
            // lblCheck
            // 
            this.lblCheck.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCheck.ForeColor = System.Drawing.Color.Red;
            this.lblCheck.Location = new System.Drawing.Point(12, 6);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(296, 20);
            this.lblCheck.Text = "您无权修改价格,请输入权限账号验证";
            // 
            // lblLoginName
            // 
            this.lblLoginName.Font = new System.Drawing.Font("宋体", 12F);
            this.lblLoginName.Location = new System.Drawing.Point(12, 34);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(70, 22);
            this.lblLoginName.Text = "账号";
            // 
            // txtLoginName
            // 
            this.txtLoginName.Font = new System.Drawing.Font("宋体", 12F);
            this.txtLoginName.Location = new System.Drawing.Point(88, 31);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(210, 26);
            this.txtLoginName.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPassword.Location = new System.Drawing.Point(12, 68);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(70, 22);
            this.lblPassword.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPassword.Location = new System.Drawing.Point(88, 65);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(210, 26);
            this.txtPassword.TabIndex = 2;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnSubmit);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(320, 36);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(142, 6);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.Text = "确认";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(223, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmZKInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 226);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelCheck);
            this.Controls.Add(this.panelZK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZKInput";
            this.Text = "折扣";
            this.Load += new System.EventHandler(this.frmZKInput_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmZKInput_KeyDown);
            this.panelZK.ResumeLayout(false);
            this.panelZK.PerformLayout();
            this.panelCheck.ResumeLayout(false);
            this.panelCheck.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelZK;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Label lblPName;
        internal System.Windows.Forms.TextBox txtZK;
        private System.Windows.Forms.Panel panelCheck;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.TextBox txtLoginName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblLoginName;
        private System.Windows.Forms.Label lblCheck;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;
    }
}
