namespace RetailSale
{
    partial class frmSystemConfig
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
            this.grpPrint = new System.Windows.Forms.GroupBox();
            this.lblPrintType = new System.Windows.Forms.Label();
            this.comPrintType = new System.Windows.Forms.ComboBox();
            this.lblPrintPort = new System.Windows.Forms.Label();
            this.comPrintPort = new System.Windows.Forms.ComboBox();
            this.chkIsPrint = new System.Windows.Forms.CheckBox();
            this.chkIsOpenMoneyBox = new System.Windows.Forms.CheckBox();
            this.grpSale = new System.Windows.Forms.GroupBox();
            this.chkIsShowActivity = new System.Windows.Forms.CheckBox();
            this.chkIsUseVIPDate = new System.Windows.Forms.CheckBox();
            this.chkIsPayScan = new System.Windows.Forms.CheckBox();
            this.chkIsCheckSpecial = new System.Windows.Forms.CheckBox();
            this.chkIsRegisterSale = new System.Windows.Forms.CheckBox();
            this.chkIsPrescriptionFile = new System.Windows.Forms.CheckBox();
            this.chkIsCheckPrescriptionFinger = new System.Windows.Forms.CheckBox();
            this.grpYB = new System.Windows.Forms.GroupBox();
            this.lblYBTerminalId = new System.Windows.Forms.Label();
            this.txtYBTerminalId = new System.Windows.Forms.TextBox();
            this.lblYBPrintType = new System.Windows.Forms.Label();
            this.comYBPrintType = new System.Windows.Forms.ComboBox();
            this.chkIsShowYB = new System.Windows.Forms.CheckBox();
            this.chkIsPrintYB = new System.Windows.Forms.CheckBox();
            this.chkIsRequireDiagnosisCode = new System.Windows.Forms.CheckBox();
            this.grpScreen = new System.Windows.Forms.GroupBox();
            this.lblScreenStatus = new System.Windows.Forms.Label();
            this.comScreenStatus = new System.Windows.Forms.ComboBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.btnKeyboard = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpPrint.SuspendLayout();
            this.grpSale.SuspendLayout();
            this.grpYB.SuspendLayout();
            this.grpScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPrint
            // 
            this.grpPrint.Controls.Add(this.lblPrintType);
            this.grpPrint.Controls.Add(this.comPrintType);
            this.grpPrint.Controls.Add(this.lblPrintPort);
            this.grpPrint.Controls.Add(this.comPrintPort);
            this.grpPrint.Controls.Add(this.chkIsPrint);
            this.grpPrint.Controls.Add(this.chkIsOpenMoneyBox);
            this.grpPrint.Location = new System.Drawing.Point(12, 10);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new System.Drawing.Size(330, 125);
            this.grpPrint.Text = "小票打印";
            // 
            // lblPrintType
            // 
            this.lblPrintType.AutoSize = true;
            this.lblPrintType.Location = new System.Drawing.Point(12, 26);
            this.lblPrintType.Name = "lblPrintType";
            this.lblPrintType.Text = "打印方式：";
            // 
            // comPrintType
            // 
            this.comPrintType.Items.AddRange(new object[] { "默认打印机打印", "LPT打印" });
            this.comPrintType.Location = new System.Drawing.Point(90, 22);
            this.comPrintType.Name = "comPrintType";
            this.comPrintType.Size = new System.Drawing.Size(220, 20);
            this.comPrintType.TabIndex = 0;
            // 
            // lblPrintPort
            // 
            this.lblPrintPort.AutoSize = true;
            this.lblPrintPort.Location = new System.Drawing.Point(12, 56);
            this.lblPrintPort.Name = "lblPrintPort";
            this.lblPrintPort.Text = "打印端口：";
            // 
            // comPrintPort
            // 
            this.comPrintPort.Items.AddRange(new object[] { "LPT1", "LPT2", "COM1", "COM2", "COM3", "COM4", "USB001" });
            this.comPrintPort.Location = new System.Drawing.Point(90, 52);
            this.comPrintPort.Name = "comPrintPort";
            this.comPrintPort.Size = new System.Drawing.Size(220, 20);
            this.comPrintPort.TabIndex = 1;
            // 
            // chkIsPrint
            // 
            this.chkIsPrint.AutoSize = true;
            this.chkIsPrint.Location = new System.Drawing.Point(14, 86);
            this.chkIsPrint.Name = "chkIsPrint";
            this.chkIsPrint.Text = "打印小票";
            this.chkIsPrint.UseVisualStyleBackColor = true;
            this.chkIsPrint.TabIndex = 2;
            // 
            // chkIsOpenMoneyBox
            // 
            this.chkIsOpenMoneyBox.AutoSize = true;
            this.chkIsOpenMoneyBox.Location = new System.Drawing.Point(150, 86);
            this.chkIsOpenMoneyBox.Name = "chkIsOpenMoneyBox";
            this.chkIsOpenMoneyBox.Text = "结算后开钱箱";
            this.chkIsOpenMoneyBox.UseVisualStyleBackColor = true;
            this.chkIsOpenMoneyBox.TabIndex = 3;
            // 
            // grpSale
            // 
            this.grpSale.Controls.Add(this.chkIsShowActivity);
            this.grpSale.Controls.Add(this.chkIsUseVIPDate);
            this.grpSale.Controls.Add(this.chkIsPayScan);
            this.grpSale.Controls.Add(this.chkIsCheckSpecial);
            this.grpSale.Controls.Add(this.chkIsRegisterSale);
            this.grpSale.Controls.Add(this.chkIsPrescriptionFile);
            this.grpSale.Controls.Add(this.chkIsCheckPrescriptionFinger);
            this.grpSale.Location = new System.Drawing.Point(354, 10);
            this.grpSale.Name = "grpSale";
            this.grpSale.Size = new System.Drawing.Size(330, 125);
            this.grpSale.Text = "销售";
            // 
            // chkIsShowActivity
            // 
            this.chkIsShowActivity.AutoSize = true;
            this.chkIsShowActivity.Location = new System.Drawing.Point(14, 24);
            this.chkIsShowActivity.Name = "chkIsShowActivity";
            this.chkIsShowActivity.Text = "启用活动方案";
            this.chkIsShowActivity.UseVisualStyleBackColor = true;
            this.chkIsShowActivity.TabIndex = 4;
            // 
            // chkIsUseVIPDate
            // 
            this.chkIsUseVIPDate.AutoSize = true;
            this.chkIsUseVIPDate.Location = new System.Drawing.Point(170, 24);
            this.chkIsUseVIPDate.Name = "chkIsUseVIPDate";
            this.chkIsUseVIPDate.Text = "启用会员日";
            this.chkIsUseVIPDate.UseVisualStyleBackColor = true;
            this.chkIsUseVIPDate.TabIndex = 5;
            // 
            // chkIsPayScan
            // 
            this.chkIsPayScan.AutoSize = true;
            this.chkIsPayScan.Location = new System.Drawing.Point(14, 48);
            this.chkIsPayScan.Name = "chkIsPayScan";
            this.chkIsPayScan.Text = "启用扫码支付";
            this.chkIsPayScan.UseVisualStyleBackColor = true;
            this.chkIsPayScan.TabIndex = 6;
            // 
            // chkIsCheckSpecial
            // 
            this.chkIsCheckSpecial.AutoSize = true;
            this.chkIsCheckSpecial.Location = new System.Drawing.Point(170, 48);
            this.chkIsCheckSpecial.Name = "chkIsCheckSpecial";
            this.chkIsCheckSpecial.Text = "启用销售管控";
            this.chkIsCheckSpecial.UseVisualStyleBackColor = true;
            this.chkIsCheckSpecial.TabIndex = 7;
            // 
            // chkIsRegisterSale
            // 
            this.chkIsRegisterSale.AutoSize = true;
            this.chkIsRegisterSale.Location = new System.Drawing.Point(14, 72);
            this.chkIsRegisterSale.Name = "chkIsRegisterSale";
            this.chkIsRegisterSale.Text = "强制销售登记";
            this.chkIsRegisterSale.UseVisualStyleBackColor = true;
            this.chkIsRegisterSale.TabIndex = 8;
            // 
            // chkIsPrescriptionFile
            // 
            this.chkIsPrescriptionFile.AutoSize = true;
            this.chkIsPrescriptionFile.Location = new System.Drawing.Point(170, 72);
            this.chkIsPrescriptionFile.Name = "chkIsPrescriptionFile";
            this.chkIsPrescriptionFile.Text = "上传处方笺";
            this.chkIsPrescriptionFile.UseVisualStyleBackColor = true;
            this.chkIsPrescriptionFile.TabIndex = 9;
            // 
            // chkIsCheckPrescriptionFinger
            // 
            this.chkIsCheckPrescriptionFinger.AutoSize = true;
            this.chkIsCheckPrescriptionFinger.Location = new System.Drawing.Point(14, 96);
            this.chkIsCheckPrescriptionFinger.Name = "chkIsCheckPrescriptionFinger";
            this.chkIsCheckPrescriptionFinger.Text = "处方指纹确认";
            this.chkIsCheckPrescriptionFinger.UseVisualStyleBackColor = true;
            this.chkIsCheckPrescriptionFinger.TabIndex = 10;
            // 
            // grpYB
            // 
            this.grpYB.Controls.Add(this.lblYBTerminalId);
            this.grpYB.Controls.Add(this.txtYBTerminalId);
            this.grpYB.Controls.Add(this.lblYBPrintType);
            this.grpYB.Controls.Add(this.comYBPrintType);
            this.grpYB.Controls.Add(this.chkIsShowYB);
            this.grpYB.Controls.Add(this.chkIsPrintYB);
            this.grpYB.Controls.Add(this.chkIsRequireDiagnosisCode);
            this.grpYB.Location = new System.Drawing.Point(12, 145);
            this.grpYB.Name = "grpYB";
            this.grpYB.Size = new System.Drawing.Size(330, 125);
            this.grpYB.Text = "医保";
            // 
            // lblYBTerminalId
            // 
            this.lblYBTerminalId.AutoSize = true;
            this.lblYBTerminalId.Location = new System.Drawing.Point(12, 26);
            this.lblYBTerminalId.Name = "lblYBTerminalId";
            this.lblYBTerminalId.Text = "终端编号：";
            // 
            // txtYBTerminalId
            // 
            this.txtYBTerminalId.Location = new System.Drawing.Point(90, 22);
            this.txtYBTerminalId.Name = "txtYBTerminalId";
            this.txtYBTerminalId.Size = new System.Drawing.Size(220, 21);
            this.txtYBTerminalId.TabIndex = 11;
            // 
            // lblYBPrintType
            // 
            this.lblYBPrintType.AutoSize = true;
            this.lblYBPrintType.Location = new System.Drawing.Point(12, 56);
            this.lblYBPrintType.Name = "lblYBPrintType";
            this.lblYBPrintType.Text = "结算单打印：";
            // 
            // comYBPrintType
            // 
            this.comYBPrintType.Items.AddRange(new object[] { "默认打印机打印" });
            this.comYBPrintType.Location = new System.Drawing.Point(90, 52);
            this.comYBPrintType.Name = "comYBPrintType";
            this.comYBPrintType.Size = new System.Drawing.Size(220, 20);
            this.comYBPrintType.TabIndex = 12;
            // 
            // chkIsShowYB
            // 
            this.chkIsShowYB.AutoSize = true;
            this.chkIsShowYB.Location = new System.Drawing.Point(14, 86);
            this.chkIsShowYB.Name = "chkIsShowYB";
            this.chkIsShowYB.Text = "显示医保信息";
            this.chkIsShowYB.UseVisualStyleBackColor = true;
            this.chkIsShowYB.TabIndex = 13;
            // 
            // chkIsPrintYB
            // 
            this.chkIsPrintYB.AutoSize = true;
            this.chkIsPrintYB.Location = new System.Drawing.Point(120, 86);
            this.chkIsPrintYB.Name = "chkIsPrintYB";
            this.chkIsPrintYB.Text = "打印结算单";
            this.chkIsPrintYB.UseVisualStyleBackColor = true;
            this.chkIsPrintYB.TabIndex = 14;
            // 
            // chkIsRequireDiagnosisCode
            // 
            this.chkIsRequireDiagnosisCode.AutoSize = true;
            this.chkIsRequireDiagnosisCode.Location = new System.Drawing.Point(226, 86);
            this.chkIsRequireDiagnosisCode.Name = "chkIsRequireDiagnosisCode";
            this.chkIsRequireDiagnosisCode.Text = "诊断必填";
            this.chkIsRequireDiagnosisCode.UseVisualStyleBackColor = true;
            this.chkIsRequireDiagnosisCode.TabIndex = 15;
            // 
            // grpScreen
            // 
            this.grpScreen.Controls.Add(this.lblScreenStatus);
            this.grpScreen.Controls.Add(this.comScreenStatus);
            this.grpScreen.Controls.Add(this.lblWidth);
            this.grpScreen.Controls.Add(this.numWidth);
            this.grpScreen.Controls.Add(this.lblHeight);
            this.grpScreen.Controls.Add(this.numHeight);
            this.grpScreen.Location = new System.Drawing.Point(354, 145);
            this.grpScreen.Name = "grpScreen";
            this.grpScreen.Size = new System.Drawing.Size(330, 125);
            this.grpScreen.Text = "窗口";
            // 
            // lblScreenStatus
            // 
            this.lblScreenStatus.AutoSize = true;
            this.lblScreenStatus.Location = new System.Drawing.Point(12, 26);
            this.lblScreenStatus.Name = "lblScreenStatus";
            this.lblScreenStatus.Text = "窗口状态：";
            // 
            // comScreenStatus
            // 
            this.comScreenStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comScreenStatus.Items.AddRange(new object[] { "正常", "最大化" });
            this.comScreenStatus.Location = new System.Drawing.Point(90, 22);
            this.comScreenStatus.Name = "comScreenStatus";
            this.comScreenStatus.Size = new System.Drawing.Size(120, 20);
            this.comScreenStatus.TabIndex = 16;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(12, 56);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Text = "宽度：";
            // 
            // numWidth
            // 
            this.numWidth.Location = new System.Drawing.Point(90, 52);
            this.numWidth.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            this.numWidth.Minimum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(80, 21);
            this.numWidth.Value = new decimal(new int[] { 400, 0, 0, 0 });
            this.numWidth.TabIndex = 17;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(180, 56);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Text = "高度：";
            // 
            // numHeight
            // 
            this.numHeight.Location = new System.Drawing.Point(230, 52);
            this.numHeight.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numHeight.Minimum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(80, 21);
            this.numHeight.Value = new decimal(new int[] { 300, 0, 0, 0 });
            this.numHeight.TabIndex = 18;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Location = new System.Drawing.Point(12, 280);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(100, 28);
            this.btnKeyboard.TabIndex = 19;
            this.btnKeyboard.Text = "快捷键配置";
            this.btnKeyboard.UseVisualStyleBackColor = true;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(528, 280);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(609, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSystemConfig
            // 
            this.ClientSize = new System.Drawing.Size(696, 320);
            this.Controls.Add(this.grpPrint);
            this.Controls.Add(this.grpSale);
            this.Controls.Add(this.grpYB);
            this.Controls.Add(this.grpScreen);
            this.Controls.Add(this.btnKeyboard);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSystemConfig";
            this.ShowInTaskbar = false;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.frmSystemConfig_Load);
            this.grpPrint.ResumeLayout(false);
            this.grpPrint.PerformLayout();
            this.grpSale.ResumeLayout(false);
            this.grpSale.PerformLayout();
            this.grpYB.ResumeLayout(false);
            this.grpYB.PerformLayout();
            this.grpScreen.ResumeLayout(false);
            this.grpScreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpPrint;
        private System.Windows.Forms.Label lblPrintType;
        private System.Windows.Forms.ComboBox comPrintType;
        private System.Windows.Forms.Label lblPrintPort;
        private System.Windows.Forms.ComboBox comPrintPort;
        private System.Windows.Forms.CheckBox chkIsPrint;
        private System.Windows.Forms.CheckBox chkIsOpenMoneyBox;
        private System.Windows.Forms.GroupBox grpSale;
        private System.Windows.Forms.CheckBox chkIsShowActivity;
        private System.Windows.Forms.CheckBox chkIsUseVIPDate;
        private System.Windows.Forms.CheckBox chkIsPayScan;
        private System.Windows.Forms.CheckBox chkIsCheckSpecial;
        private System.Windows.Forms.CheckBox chkIsRegisterSale;
        private System.Windows.Forms.CheckBox chkIsPrescriptionFile;
        private System.Windows.Forms.CheckBox chkIsCheckPrescriptionFinger;
        private System.Windows.Forms.GroupBox grpYB;
        private System.Windows.Forms.Label lblYBTerminalId;
        private System.Windows.Forms.TextBox txtYBTerminalId;
        private System.Windows.Forms.Label lblYBPrintType;
        private System.Windows.Forms.ComboBox comYBPrintType;
        private System.Windows.Forms.CheckBox chkIsShowYB;
        private System.Windows.Forms.CheckBox chkIsPrintYB;
        private System.Windows.Forms.CheckBox chkIsRequireDiagnosisCode;
        private System.Windows.Forms.GroupBox grpScreen;
        private System.Windows.Forms.Label lblScreenStatus;
        private System.Windows.Forms.ComboBox comScreenStatus;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Button btnKeyboard;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
