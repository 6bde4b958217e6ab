namespace RetailSale
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.DgvZ = new System.Windows.Forms.DataGridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelStoreName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.cashboxlabel = new System.Windows.Forms.Label();
            this.printlabel = new System.Windows.Forms.Label();
            this.TimeDate = new System.Windows.Forms.Label();
            this.UserName = new System.Windows.Forms.Label();
            this.OpenMoneyBox = new System.Windows.Forms.Label();
            this.PrintStatus = new System.Windows.Forms.Label();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            this.SearchType = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.IsChineseMedicine = new System.Windows.Forms.CheckBox();
            this.txtDecoctingToTal = new System.Windows.Forms.NumericUpDown();
            this.txtPiece = new System.Windows.Forms.NumericUpDown();
            this.checkNormal = new System.Windows.Forms.RadioButton();
            this.checkSaleReturn = new System.Windows.Forms.RadioButton();
            this.checkChineseMedicine = new System.Windows.Forms.RadioButton();
            this.checkCheckPrice = new System.Windows.Forms.RadioButton();
            this.comSalesId = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.VIPCode = new System.Windows.Forms.TextBox();
            this.VIPBalance = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTaxTotal = new System.Windows.Forms.Label();
            this.SaleStatus = new System.Windows.Forms.Label();
            this.PName = new System.Windows.Forms.TextBox();
            this.VIPName = new System.Windows.Forms.TextBox();
            this.VIPintegral = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radioElectronicCard = new System.Windows.Forms.RadioButton();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtDise_name = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.radioElectronicVoucher = new System.Windows.Forms.RadioButton();
            this.radioPhysicalCard = new System.Windows.Forms.RadioButton();
            this.txtDise_codg = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCalYearBalc = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCrtYearBalc = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnKeyboard14 = new System.Windows.Forms.Button();
            this.btnKeyboard13 = new System.Windows.Forms.Button();
            this.btnKeyboard12 = new System.Windows.Forms.Button();
            this.btnKeyboard11 = new System.Windows.Forms.Button();
            this.btnKeyboard10 = new System.Windows.Forms.Button();
            this.btnKeyboard9 = new System.Windows.Forms.Button();
            this.btnKeyboard8 = new System.Windows.Forms.Button();
            this.btnKeyboard7 = new System.Windows.Forms.Button();
            this.btnKeyboard6 = new System.Windows.Forms.Button();
            this.btnKeyboard5 = new System.Windows.Forms.Button();
            this.btnKeyboard4 = new System.Windows.Forms.Button();
            this.btnKeyboard3 = new System.Windows.Forms.Button();
            this.btnKeyboard2 = new System.Windows.Forms.Button();
            this.btnKeyboard1 = new System.Windows.Forms.Button();
            this.Dgv = new System.Windows.Forms.DataGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.txtAge = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.DgvZ)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecoctingToTal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPiece)).BeginInit();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // DgvZ
            // 
            this.DgvZ.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DgvZ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvZ.Location = new System.Drawing.Point(104, 178);
            this.DgvZ.Name = "DgvZ";
            this.DgvZ.RowHeadersWidth = 51;
            this.DgvZ.RowTemplate.Height = 27;
            this.DgvZ.Size = new System.Drawing.Size(386, 177);
            this.DgvZ.TabIndex = 1;
            this.DgvZ.Visible = false;
            this.DgvZ.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvZ_CellDoubleClick);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.labelStoreName);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(912, 43);
            this.panel4.TabIndex = 38;
            // 
            // labelStoreName
            // 
            this.labelStoreName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStoreName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelStoreName.Location = new System.Drawing.Point(0, 0);
            this.labelStoreName.Name = "labelStoreName";
            this.labelStoreName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelStoreName.Size = new System.Drawing.Size(601, 41);
            this.labelStoreName.TabIndex = 37;
            this.labelStoreName.Text = "企业名称";
            this.labelStoreName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.cashboxlabel);
            this.panel2.Controls.Add(this.printlabel);
            this.panel2.Controls.Add(this.TimeDate);
            this.panel2.Controls.Add(this.UserName);
            this.panel2.Controls.Add(this.OpenMoneyBox);
            this.panel2.Controls.Add(this.PrintStatus);
            this.panel2.Controls.Add(this.LogoPictureBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(601, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(309, 41);
            this.panel2.TabIndex = 38;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(114, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 12);
            this.label12.TabIndex = 53;
            this.label12.Text = "操作员：";
            // 
            // cashboxlabel
            // 
            this.cashboxlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cashboxlabel.AutoSize = true;
            this.cashboxlabel.Location = new System.Drawing.Point(5, 23);
            this.cashboxlabel.Name = "cashboxlabel";
            this.cashboxlabel.Size = new System.Drawing.Size(31, 12);
            this.cashboxlabel.TabIndex = 52;
            this.cashboxlabel.Text = "钱箱";
            // 
            // printlabel
            // 
            this.printlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printlabel.AutoSize = true;
            this.printlabel.Location = new System.Drawing.Point(5, 6);
            this.printlabel.Name = "printlabel";
            this.printlabel.Size = new System.Drawing.Size(31, 12);
            this.printlabel.TabIndex = 51;
            this.printlabel.Text = "打印";
            // 
            // TimeDate
            // 
            this.TimeDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TimeDate.AutoSize = true;
            this.TimeDate.Location = new System.Drawing.Point(114, 24);
            this.TimeDate.Name = "TimeDate";
            this.TimeDate.Size = new System.Drawing.Size(117, 12);
            this.TimeDate.TabIndex = 50;
            this.TimeDate.Text = "2022-03-08 00:14";
            // 
            // UserName
            // 
            this.UserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UserName.AutoSize = true;
            this.UserName.Location = new System.Drawing.Point(183, 6);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(61, 12);
            this.UserName.TabIndex = 49;
            this.UserName.Text = "UserName";
            // 
            // OpenMoneyBox
            // 
            this.OpenMoneyBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenMoneyBox.AutoSize = true;
            this.OpenMoneyBox.Location = new System.Drawing.Point(85, 23);
            this.OpenMoneyBox.Name = "OpenMoneyBox";
            this.OpenMoneyBox.Size = new System.Drawing.Size(18, 12);
            this.OpenMoneyBox.TabIndex = 48;
            this.OpenMoneyBox.Text = "开";
            this.OpenMoneyBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PrintStatus
            // 
            this.PrintStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintStatus.AutoSize = true;
            this.PrintStatus.Location = new System.Drawing.Point(85, 6);
            this.PrintStatus.Name = "PrintStatus";
            this.PrintStatus.Size = new System.Drawing.Size(18, 12);
            this.PrintStatus.TabIndex = 47;
            this.PrintStatus.Text = "开";
            this.PrintStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.LogoPictureBox.Image = global::RetailSale.Properties.Resources.shezhi;
            this.LogoPictureBox.Location = new System.Drawing.Point(276, 7);
            this.LogoPictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(27, 28);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoPictureBox.TabIndex = 36;
            this.LogoPictureBox.TabStop = false;
            this.LogoPictureBox.Click += new System.EventHandler(this.LogoPictureBox_Click);
            // 
            // SearchType
            // 
            this.SearchType.AutoSize = true;
            this.SearchType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SearchType.Location = new System.Drawing.Point(2, 7);
            this.SearchType.Name = "SearchType";
            this.SearchType.Size = new System.Drawing.Size(70, 12);
            this.SearchType.TabIndex = 1;
            this.SearchType.Text = "商品搜索：";
            this.SearchType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.IsChineseMedicine);
            this.panel6.Controls.Add(this.txtDecoctingToTal);
            this.panel6.Controls.Add(this.txtPiece);
            this.panel6.Controls.Add(this.checkNormal);
            this.panel6.Controls.Add(this.checkSaleReturn);
            this.panel6.Controls.Add(this.checkChineseMedicine);
            this.panel6.Controls.Add(this.checkCheckPrice);
            this.panel6.Controls.Add(this.comSalesId);
            this.panel6.Controls.Add(this.label13);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.SearchType);
            this.panel6.Controls.Add(this.VIPCode);
            this.panel6.Controls.Add(this.VIPBalance);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.txtTaxTotal);
            this.panel6.Controls.Add(this.SaleStatus);
            this.panel6.Controls.Add(this.PName);
            this.panel6.Controls.Add(this.VIPName);
            this.panel6.Controls.Add(this.VIPintegral);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 43);
            this.panel6.Margin = new System.Windows.Forms.Padding(2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(912, 83);
            this.panel6.TabIndex = 40;
            // 
            // IsChineseMedicine
            // 
            this.IsChineseMedicine.AutoSize = true;
            this.IsChineseMedicine.Location = new System.Drawing.Point(267, 5);
            this.IsChineseMedicine.Name = "IsChineseMedicine";
            this.IsChineseMedicine.Size = new System.Drawing.Size(63, 16);
            this.IsChineseMedicine.TabIndex = 23;
            this.IsChineseMedicine.Text = "仅中药";
            this.IsChineseMedicine.UseVisualStyleBackColor = true;
            // 
            // txtDecoctingToTal
            // 
            this.txtDecoctingToTal.DecimalPlaces = 2;
            this.txtDecoctingToTal.Location = new System.Drawing.Point(479, 55);
            this.txtDecoctingToTal.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.txtDecoctingToTal.Name = "txtDecoctingToTal";
            this.txtDecoctingToTal.Size = new System.Drawing.Size(94, 21);
            this.txtDecoctingToTal.TabIndex = 22;
            this.txtDecoctingToTal.ValueChanged += new System.EventHandler(this.txtDecoctingToTal_ValueChanged);
            // 
            // txtPiece
            // 
            this.txtPiece.Location = new System.Drawing.Point(324, 56);
            this.txtPiece.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPiece.Name = "txtPiece";
            this.txtPiece.Size = new System.Drawing.Size(76, 21);
            this.txtPiece.TabIndex = 21;
            this.txtPiece.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPiece.ValueChanged += new System.EventHandler(this.txtPiece_ValueChanged);
            // 
            // checkNormal
            // 
            this.checkNormal.AutoSize = true;
            this.checkNormal.Location = new System.Drawing.Point(14, 58);
            this.checkNormal.Name = "checkNormal";
            this.checkNormal.Size = new System.Drawing.Size(49, 16);
            this.checkNormal.TabIndex = 20;
            this.checkNormal.TabStop = true;
            this.checkNormal.Text = "普通";
            this.checkNormal.UseVisualStyleBackColor = true;
            this.checkNormal.CheckedChanged += new System.EventHandler(this.checkNormal_CheckedChanged);
            // 
            // checkSaleReturn
            // 
            this.checkSaleReturn.AutoSize = true;
            this.checkSaleReturn.Location = new System.Drawing.Point(72, 58);
            this.checkSaleReturn.Name = "checkSaleReturn";
            this.checkSaleReturn.Size = new System.Drawing.Size(49, 16);
            this.checkSaleReturn.TabIndex = 19;
            this.checkSaleReturn.TabStop = true;
            this.checkSaleReturn.Text = "退货";
            this.checkSaleReturn.UseVisualStyleBackColor = true;
            this.checkSaleReturn.CheckedChanged += new System.EventHandler(this.checkSaleReturn_CheckedChanged);
            // 
            // checkChineseMedicine
            // 
            this.checkChineseMedicine.AutoSize = true;
            this.checkChineseMedicine.Location = new System.Drawing.Point(189, 58);
            this.checkChineseMedicine.Name = "checkChineseMedicine";
            this.checkChineseMedicine.Size = new System.Drawing.Size(75, 16);
            this.checkChineseMedicine.TabIndex = 18;
            this.checkChineseMedicine.TabStop = true;
            this.checkChineseMedicine.Text = "中药模式";
            this.checkChineseMedicine.UseVisualStyleBackColor = true;
            this.checkChineseMedicine.CheckedChanged += new System.EventHandler(this.checkChineseMedicine_CheckedChanged);
            // 
            // checkCheckPrice
            // 
            this.checkCheckPrice.AutoSize = true;
            this.checkCheckPrice.Location = new System.Drawing.Point(132, 58);
            this.checkCheckPrice.Name = "checkCheckPrice";
            this.checkCheckPrice.Size = new System.Drawing.Size(49, 16);
            this.checkCheckPrice.TabIndex = 17;
            this.checkCheckPrice.TabStop = true;
            this.checkCheckPrice.Text = "核价";
            this.checkCheckPrice.UseVisualStyleBackColor = true;
            this.checkCheckPrice.CheckedChanged += new System.EventHandler(this.checkCheckPrice_CheckedChanged);
            // 
            // comSalesId
            // 
            this.comSalesId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSalesId.FormattingEnabled = true;
            this.comSalesId.Location = new System.Drawing.Point(646, 56);
            this.comSalesId.Name = "comSalesId";
            this.comSalesId.Size = new System.Drawing.Size(110, 20);
            this.comSalesId.TabIndex = 15;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(585, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 12);
            this.label13.TabIndex = 14;
            this.label13.Text = "业务员：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(422, 61);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "代煎费：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(274, 60);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "贴数：";
            // 
            // VIPCode
            // 
            this.VIPCode.Enabled = false;
            this.VIPCode.Location = new System.Drawing.Point(72, 30);
            this.VIPCode.Margin = new System.Windows.Forms.Padding(2);
            this.VIPCode.Name = "VIPCode";
            this.VIPCode.ReadOnly = true;
            this.VIPCode.Size = new System.Drawing.Size(101, 21);
            this.VIPCode.TabIndex = 1;
            this.VIPCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VIPCode_KeyDown);
            // 
            // VIPBalance
            // 
            this.VIPBalance.Enabled = false;
            this.VIPBalance.Location = new System.Drawing.Point(479, 30);
            this.VIPBalance.Margin = new System.Windows.Forms.Padding(2);
            this.VIPBalance.Name = "VIPBalance";
            this.VIPBalance.ReadOnly = true;
            this.VIPBalance.Size = new System.Drawing.Size(94, 21);
            this.VIPBalance.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(422, 35);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "余额:";
            // 
            // txtTaxTotal
            // 
            this.txtTaxTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTaxTotal.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTaxTotal.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.txtTaxTotal.Location = new System.Drawing.Point(646, 2);
            this.txtTaxTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txtTaxTotal.Name = "txtTaxTotal";
            this.txtTaxTotal.Size = new System.Drawing.Size(110, 50);
            this.txtTaxTotal.TabIndex = 3;
            this.txtTaxTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SaleStatus
            // 
            this.SaleStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SaleStatus.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SaleStatus.Location = new System.Drawing.Point(324, 2);
            this.SaleStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.SaleStatus.Name = "SaleStatus";
            this.SaleStatus.Size = new System.Drawing.Size(249, 25);
            this.SaleStatus.TabIndex = 3;
            this.SaleStatus.Text = "正在销售中";
            this.SaleStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PName
            // 
            this.PName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PName.Location = new System.Drawing.Point(72, 2);
            this.PName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PName.Name = "PName";
            this.PName.Size = new System.Drawing.Size(192, 21);
            this.PName.TabIndex = 2;
            this.PName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PName_KeyPress);
            // 
            // VIPName
            // 
            this.VIPName.Enabled = false;
            this.VIPName.Location = new System.Drawing.Point(178, 30);
            this.VIPName.Margin = new System.Windows.Forms.Padding(2);
            this.VIPName.Name = "VIPName";
            this.VIPName.ReadOnly = true;
            this.VIPName.Size = new System.Drawing.Size(88, 21);
            this.VIPName.TabIndex = 2;
            // 
            // VIPintegral
            // 
            this.VIPintegral.Enabled = false;
            this.VIPintegral.Location = new System.Drawing.Point(324, 30);
            this.VIPintegral.Margin = new System.Windows.Forms.Padding(2);
            this.VIPintegral.Name = "VIPintegral";
            this.VIPintegral.ReadOnly = true;
            this.VIPintegral.Size = new System.Drawing.Size(76, 21);
            this.VIPintegral.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 35);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "会员信息：";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(760, 7);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(30, 42);
            this.label17.TabIndex = 2;
            this.label17.Text = "元";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(616, 9);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(27, 40);
            this.label16.TabIndex = 0;
            this.label16.Text = "小计";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(274, 35);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "积分：";
            // 
            // radioElectronicCard
            // 
            this.radioElectronicCard.AutoSize = true;
            this.radioElectronicCard.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioElectronicCard.Location = new System.Drawing.Point(813, 6);
            this.radioElectronicCard.Name = "radioElectronicCard";
            this.radioElectronicCard.Size = new System.Drawing.Size(59, 15);
            this.radioElectronicCard.TabIndex = 2;
            this.radioElectronicCard.Text = "身份证";
            this.radioElectronicCard.UseVisualStyleBackColor = true;
            this.radioElectronicCard.Visible = false;
            // 
            // btnReadCard
            // 
            this.btnReadCard.BackColor = System.Drawing.Color.Transparent;
            this.btnReadCard.BackgroundImage = global::RetailSale.Properties.Resources.ico_alpha_Run_32x32;
            this.btnReadCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReadCard.Location = new System.Drawing.Point(790, 1);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(58, 46);
            this.btnReadCard.TabIndex = 4;
            this.btnReadCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReadCard.UseVisualStyleBackColor = false;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.txtAge);
            this.panel9.Controls.Add(this.txtSex);
            this.panel9.Controls.Add(this.label15);
            this.panel9.Controls.Add(this.label14);
            this.panel9.Controls.Add(this.txtDise_name);
            this.panel9.Controls.Add(this.label9);
            this.panel9.Controls.Add(this.radioElectronicCard);
            this.panel9.Controls.Add(this.radioElectronicVoucher);
            this.panel9.Controls.Add(this.radioPhysicalCard);
            this.panel9.Controls.Add(this.btnReadCard);
            this.panel9.Controls.Add(this.txtDise_codg);
            this.panel9.Controls.Add(this.label8);
            this.panel9.Controls.Add(this.txtCalYearBalc);
            this.panel9.Controls.Add(this.label7);
            this.panel9.Controls.Add(this.txtCrtYearBalc);
            this.panel9.Controls.Add(this.label5);
            this.panel9.Controls.Add(this.txtIDCard);
            this.panel9.Controls.Add(this.label11);
            this.panel9.Controls.Add(this.txtUserName);
            this.panel9.Controls.Add(this.label6);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 126);
            this.panel9.Margin = new System.Windows.Forms.Padding(2);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(912, 53);
            this.panel9.TabIndex = 41;
            // 
            // txtDise_name
            // 
            this.txtDise_name.Location = new System.Drawing.Point(277, 26);
            this.txtDise_name.Name = "txtDise_name";
            this.txtDise_name.ReadOnly = true;
            this.txtDise_name.Size = new System.Drawing.Size(154, 21);
            this.txtDise_name.TabIndex = 31;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(201, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 12);
            this.label9.TabIndex = 30;
            this.label9.Text = "病种名称：";
            // 
            // radioElectronicVoucher
            // 
            this.radioElectronicVoucher.AutoSize = true;
            this.radioElectronicVoucher.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioElectronicVoucher.Location = new System.Drawing.Point(713, 29);
            this.radioElectronicVoucher.Name = "radioElectronicVoucher";
            this.radioElectronicVoucher.Size = new System.Drawing.Size(71, 15);
            this.radioElectronicVoucher.TabIndex = 1;
            this.radioElectronicVoucher.Text = "电子凭证";
            this.radioElectronicVoucher.UseVisualStyleBackColor = true;
            // 
            // radioPhysicalCard
            // 
            this.radioPhysicalCard.AutoSize = true;
            this.radioPhysicalCard.Checked = true;
            this.radioPhysicalCard.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioPhysicalCard.Location = new System.Drawing.Point(713, 4);
            this.radioPhysicalCard.Name = "radioPhysicalCard";
            this.radioPhysicalCard.Size = new System.Drawing.Size(59, 15);
            this.radioPhysicalCard.TabIndex = 0;
            this.radioPhysicalCard.TabStop = true;
            this.radioPhysicalCard.Text = "实体卡";
            this.radioPhysicalCard.UseVisualStyleBackColor = true;
            // 
            // txtDise_codg
            // 
            this.txtDise_codg.Location = new System.Drawing.Point(72, 26);
            this.txtDise_codg.Name = "txtDise_codg";
            this.txtDise_codg.Size = new System.Drawing.Size(123, 21);
            this.txtDise_codg.TabIndex = 29;
            this.txtDise_codg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDise_codg_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 12);
            this.label8.TabIndex = 28;
            this.label8.Text = "病种编码：";
            // 
            // txtCalYearBalc
            // 
            this.txtCalYearBalc.Enabled = false;
            this.txtCalYearBalc.Location = new System.Drawing.Point(593, 26);
            this.txtCalYearBalc.Name = "txtCalYearBalc";
            this.txtCalYearBalc.ReadOnly = true;
            this.txtCalYearBalc.Size = new System.Drawing.Size(113, 21);
            this.txtCalYearBalc.TabIndex = 27;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(523, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "历年账户：";
            // 
            // txtCrtYearBalc
            // 
            this.txtCrtYearBalc.Enabled = false;
            this.txtCrtYearBalc.Location = new System.Drawing.Point(593, 1);
            this.txtCrtYearBalc.Name = "txtCrtYearBalc";
            this.txtCrtYearBalc.ReadOnly = true;
            this.txtCrtYearBalc.Size = new System.Drawing.Size(113, 21);
            this.txtCrtYearBalc.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(523, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "当年账户：";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Enabled = false;
            this.txtIDCard.Location = new System.Drawing.Point(277, 1);
            this.txtIDCard.Margin = new System.Windows.Forms.Padding(2);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.ReadOnly = true;
            this.txtIDCard.Size = new System.Drawing.Size(154, 21);
            this.txtIDCard.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(227, 6);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "卡号：";
            // 
            // txtUserName
            // 
            this.txtUserName.Enabled = false;
            this.txtUserName.Location = new System.Drawing.Point(72, 1);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(2);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(123, 21);
            this.txtUserName.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(29, 6);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "姓名：";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnKeyboard14);
            this.panel11.Controls.Add(this.btnKeyboard13);
            this.panel11.Controls.Add(this.btnKeyboard12);
            this.panel11.Controls.Add(this.btnKeyboard11);
            this.panel11.Controls.Add(this.btnKeyboard10);
            this.panel11.Controls.Add(this.btnKeyboard9);
            this.panel11.Controls.Add(this.btnKeyboard8);
            this.panel11.Controls.Add(this.btnKeyboard7);
            this.panel11.Controls.Add(this.btnKeyboard6);
            this.panel11.Controls.Add(this.btnKeyboard5);
            this.panel11.Controls.Add(this.btnKeyboard4);
            this.panel11.Controls.Add(this.btnKeyboard3);
            this.panel11.Controls.Add(this.btnKeyboard2);
            this.panel11.Controls.Add(this.btnKeyboard1);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(0, 446);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(912, 43);
            this.panel11.TabIndex = 2;
            // 
            // btnKeyboard14
            // 
            this.btnKeyboard14.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard14.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard14.Location = new System.Drawing.Point(809, 0);
            this.btnKeyboard14.Name = "btnKeyboard14";
            this.btnKeyboard14.Size = new System.Drawing.Size(57, 43);
            this.btnKeyboard14.TabIndex = 46;
            this.btnKeyboard14.Tag = "46 ";
            this.btnKeyboard14.Text = "删除\r\n";
            this.btnKeyboard14.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard13
            // 
            this.btnKeyboard13.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard13.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard13.Location = new System.Drawing.Point(732, 0);
            this.btnKeyboard13.Name = "btnKeyboard13";
            this.btnKeyboard13.Size = new System.Drawing.Size(77, 43);
            this.btnKeyboard13.TabIndex = 45;
            this.btnKeyboard13.Tag = "18";
            this.btnKeyboard13.Text = "重置";
            this.btnKeyboard13.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard12
            // 
            this.btnKeyboard12.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard12.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard12.Location = new System.Drawing.Point(655, 0);
            this.btnKeyboard12.Name = "btnKeyboard12";
            this.btnKeyboard12.Size = new System.Drawing.Size(77, 43);
            this.btnKeyboard12.TabIndex = 44;
            this.btnKeyboard12.Tag = "115";
            this.btnKeyboard12.Text = "商品查询";
            this.btnKeyboard12.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard11
            // 
            this.btnKeyboard11.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard11.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard11.Location = new System.Drawing.Point(602, 0);
            this.btnKeyboard11.Name = "btnKeyboard11";
            this.btnKeyboard11.Size = new System.Drawing.Size(53, 43);
            this.btnKeyboard11.TabIndex = 43;
            this.btnKeyboard11.Tag = "114 ";
            this.btnKeyboard11.Text = "医保";
            this.btnKeyboard11.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard10
            // 
            this.btnKeyboard10.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard10.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard10.Location = new System.Drawing.Point(525, 0);
            this.btnKeyboard10.Name = "btnKeyboard10";
            this.btnKeyboard10.Size = new System.Drawing.Size(77, 43);
            this.btnKeyboard10.TabIndex = 123;
            this.btnKeyboard10.Tag = "123";
            this.btnKeyboard10.Text = "销售历史";
            this.btnKeyboard10.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard9
            // 
            this.btnKeyboard9.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard9.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard9.Location = new System.Drawing.Point(476, 0);
            this.btnKeyboard9.Name = "btnKeyboard9";
            this.btnKeyboard9.Size = new System.Drawing.Size(49, 43);
            this.btnKeyboard9.TabIndex = 11;
            this.btnKeyboard9.Tag = "39 ";
            this.btnKeyboard9.Text = "数量\r\n";
            this.btnKeyboard9.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard8
            // 
            this.btnKeyboard8.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard8.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard8.Location = new System.Drawing.Point(421, 0);
            this.btnKeyboard8.Name = "btnKeyboard8";
            this.btnKeyboard8.Size = new System.Drawing.Size(55, 43);
            this.btnKeyboard8.TabIndex = 10;
            this.btnKeyboard8.Tag = "37 ";
            this.btnKeyboard8.Text = "改价\r\n";
            this.btnKeyboard8.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard7
            // 
            this.btnKeyboard7.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard7.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard7.Location = new System.Drawing.Point(358, 0);
            this.btnKeyboard7.Name = "btnKeyboard7";
            this.btnKeyboard7.Size = new System.Drawing.Size(63, 43);
            this.btnKeyboard7.TabIndex = 9;
            this.btnKeyboard7.Tag = "121 ";
            this.btnKeyboard7.Text = "开钱箱\r\n";
            this.btnKeyboard7.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard6
            // 
            this.btnKeyboard6.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard6.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard6.Location = new System.Drawing.Point(299, 0);
            this.btnKeyboard6.Name = "btnKeyboard6";
            this.btnKeyboard6.Size = new System.Drawing.Size(59, 43);
            this.btnKeyboard6.TabIndex = 7;
            this.btnKeyboard6.Tag = "120 ";
            this.btnKeyboard6.Text = "会员\r\n";
            this.btnKeyboard6.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard5
            // 
            this.btnKeyboard5.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard5.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard5.Location = new System.Drawing.Point(235, 0);
            this.btnKeyboard5.Name = "btnKeyboard5";
            this.btnKeyboard5.Size = new System.Drawing.Size(64, 43);
            this.btnKeyboard5.TabIndex = 6;
            this.btnKeyboard5.Tag = "119 ";
            this.btnKeyboard5.Text = "结算\r\n";
            this.btnKeyboard5.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard4
            // 
            this.btnKeyboard4.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard4.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard4.Location = new System.Drawing.Point(176, 0);
            this.btnKeyboard4.Name = "btnKeyboard4";
            this.btnKeyboard4.Size = new System.Drawing.Size(59, 43);
            this.btnKeyboard4.TabIndex = 5;
            this.btnKeyboard4.Tag = "118 ";
            this.btnKeyboard4.Text = "折让\r\n";
            this.btnKeyboard4.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard3
            // 
            this.btnKeyboard3.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard3.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard3.Location = new System.Drawing.Point(120, 0);
            this.btnKeyboard3.Name = "btnKeyboard3";
            this.btnKeyboard3.Size = new System.Drawing.Size(56, 43);
            this.btnKeyboard3.TabIndex = 4;
            this.btnKeyboard3.Tag = "117 ";
            this.btnKeyboard3.Text = "处方\r\n";
            this.btnKeyboard3.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard2
            // 
            this.btnKeyboard2.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard2.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard2.Location = new System.Drawing.Point(60, 0);
            this.btnKeyboard2.Name = "btnKeyboard2";
            this.btnKeyboard2.Size = new System.Drawing.Size(60, 43);
            this.btnKeyboard2.TabIndex = 3;
            this.btnKeyboard2.Tag = "116 ";
            this.btnKeyboard2.Text = "打折";
            this.btnKeyboard2.UseVisualStyleBackColor = true;
            // 
            // btnKeyboard1
            // 
            this.btnKeyboard1.BackColor = System.Drawing.SystemColors.Control;
            this.btnKeyboard1.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnKeyboard1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnKeyboard1.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnKeyboard1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnKeyboard1.Location = new System.Drawing.Point(0, 0);
            this.btnKeyboard1.Name = "btnKeyboard1";
            this.btnKeyboard1.Size = new System.Drawing.Size(60, 43);
            this.btnKeyboard1.TabIndex = 0;
            this.btnKeyboard1.Tag = "113 ";
            this.btnKeyboard1.Text = "模式";
            this.btnKeyboard1.UseVisualStyleBackColor = false;
            // 
            // Dgv
            // 
            this.Dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dgv.Location = new System.Drawing.Point(0, 179);
            this.Dgv.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Dgv.Name = "Dgv";
            this.Dgv.RowHeadersWidth = 51;
            this.Dgv.RowTemplate.Height = 23;
            this.Dgv.Size = new System.Drawing.Size(912, 267);
            this.Dgv.TabIndex = 0;
            this.Dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_CellClick);
            this.Dgv.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Dgv_CellValidating);
            this.Dgv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_CellValueChanged);
            this.Dgv.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.Dgv_RowPostPaint);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(437, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 12);
            this.label14.TabIndex = 32;
            this.label14.Text = "性别：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(437, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 12);
            this.label15.TabIndex = 33;
            this.label15.Text = "年龄：";
            // 
            // txtSex
            // 
            this.txtSex.Enabled = false;
            this.txtSex.Location = new System.Drawing.Point(479, 1);
            this.txtSex.Margin = new System.Windows.Forms.Padding(2);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(42, 21);
            this.txtSex.TabIndex = 34;
            // 
            // txtAge
            // 
            this.txtAge.Enabled = false;
            this.txtAge.Location = new System.Drawing.Point(479, 26);
            this.txtAge.Margin = new System.Windows.Forms.Padding(2);
            this.txtAge.Name = "txtAge";
            this.txtAge.ReadOnly = true;
            this.txtAge.Size = new System.Drawing.Size(42, 21);
            this.txtAge.TabIndex = 35;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(912, 489);
            this.Controls.Add(this.DgvZ);
            this.Controls.Add(this.Dgv);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmMain";
            this.Text = "和烽前台销售系统-联机销售     浙江和烽医药科技有限公司";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DgvZ)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecoctingToTal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPiece)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView DgvZ;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.Label labelStoreName;
        private System.Windows.Forms.Label SearchType;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox VIPCode;
        private System.Windows.Forms.TextBox VIPBalance;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label txtTaxTotal;
        private System.Windows.Forms.Label SaleStatus;
        private System.Windows.Forms.TextBox PName;
        private System.Windows.Forms.TextBox VIPName;
        private System.Windows.Forms.TextBox VIPintegral;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton radioElectronicCard;
        private System.Windows.Forms.RadioButton radioElectronicVoucher;
        private System.Windows.Forms.TextBox txtDise_name;
        private System.Windows.Forms.RadioButton radioPhysicalCard;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDise_codg;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCalYearBalc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCrtYearBalc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button btnKeyboard9;
        private System.Windows.Forms.Button btnKeyboard8;
        private System.Windows.Forms.Button btnKeyboard7;
        private System.Windows.Forms.Button btnKeyboard6;
        private System.Windows.Forms.Button btnKeyboard5;
        private System.Windows.Forms.Button btnKeyboard4;
        private System.Windows.Forms.Button btnKeyboard3;
        private System.Windows.Forms.Button btnKeyboard2;
        private System.Windows.Forms.Button btnKeyboard1;
        private System.Windows.Forms.DataGridView Dgv;
        private System.Windows.Forms.Button btnKeyboard12;
        private System.Windows.Forms.Button btnKeyboard11;
        private System.Windows.Forms.Button btnKeyboard10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label cashboxlabel;
        private System.Windows.Forms.Label printlabel;
        private System.Windows.Forms.Label TimeDate;
        private System.Windows.Forms.Label UserName;
        private System.Windows.Forms.Label OpenMoneyBox;
        private System.Windows.Forms.Label PrintStatus;
        private System.Windows.Forms.Button btnKeyboard13;
        private System.Windows.Forms.Button btnKeyboard14;
        private System.Windows.Forms.ComboBox comSalesId;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton checkSaleReturn;
        private System.Windows.Forms.RadioButton checkChineseMedicine;
        private System.Windows.Forms.RadioButton checkCheckPrice;
        private System.Windows.Forms.RadioButton checkNormal;
        private System.Windows.Forms.NumericUpDown txtPiece;
        private System.Windows.Forms.NumericUpDown txtDecoctingToTal;
        private System.Windows.Forms.CheckBox IsChineseMedicine;
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
    }
}
