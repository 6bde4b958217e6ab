namespace RetailSale
{
    partial class frmSalesRegistration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelPhone = new System.Windows.Forms.Label();
            this.Phone = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Age = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.Sex = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.UserName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Address = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupShowRegister = new System.Windows.Forms.GroupBox();
            this.comAllocateUser2 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.comAuditUser2 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.comCheckUser2 = new System.Windows.Forms.ComboBox();
            this.DiagnosisContent = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labeltxtDoctor = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtRxDate = new System.Windows.Forms.MaskedTextBox();
            this.txtDoctor = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.txtHospital = new System.Windows.Forms.TextBox();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.comCheckUser = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.comAllocateUser = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.comAuditUser = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.groupMorphine = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.DiagnosisContent3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.IDCard = new System.Windows.Forms.TextBox();
            this.groupEpidemic = new System.Windows.Forms.GroupBox();
            this.txtserialNumber = new System.Windows.Forms.TextBox();
            this.btnSearchUserList = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.XGCheckStatus = new System.Windows.Forms.ComboBox();
            this.IsHighRisk = new System.Windows.Forms.ComboBox();
            this.IsCloseContact = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.IsPurchasingAgent = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.County = new System.Windows.Forms.TextBox();
            this.IsQTZZ = new System.Windows.Forms.CheckBox();
            this.IsFX = new System.Windows.Forms.CheckBox();
            this.IsYHT = new System.Windows.Forms.CheckBox();
            this.IsXM = new System.Windows.Forms.CheckBox();
            this.IsKS = new System.Windows.Forms.CheckBox();
            this.IsFL = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.HealthCode = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.Notes = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.Temperature = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.IDCard2 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtImgPath = new System.Windows.Forms.LinkLabel();
            this.OK_Button = new System.Windows.Forms.Button();
            this.groupPrescription = new System.Windows.Forms.GroupBox();
            this.labelPrescriptionFile = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.DiagnosisContent2 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.labelAge = new System.Windows.Forms.Label();
            this.labelSex = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Age)).BeginInit();
            this.groupShowRegister.SuspendLayout();
            this.groupMorphine.SuspendLayout();
            this.groupEpidemic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupPrescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelSex);
            this.groupBox1.Controls.Add(this.labelAge);
            this.groupBox1.Controls.Add(this.labelPhone);
            this.groupBox1.Controls.Add(this.Phone);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.Age);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.Sex);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.UserName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Address);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(587, 96);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基础信息";
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.BackColor = System.Drawing.Color.Transparent;
            this.labelPhone.ForeColor = System.Drawing.Color.Red;
            this.labelPhone.Location = new System.Drawing.Point(8, 47);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(11, 12);
            this.labelPhone.TabIndex = 173;
            this.labelPhone.Text = "*";
            // 
            // Phone
            // 
            this.Phone.Location = new System.Drawing.Point(86, 43);
            this.Phone.Name = "Phone";
            this.Phone.Size = new System.Drawing.Size(167, 21);
            this.Phone.TabIndex = 172;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 171;
            this.label8.Text = "联系方式：";
            // 
            // Age
            // 
            this.Age.Location = new System.Drawing.Point(314, 19);
            this.Age.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Age.Name = "Age";
            this.Age.Size = new System.Drawing.Size(83, 21);
            this.Age.TabIndex = 170;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(275, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 169;
            this.label13.Text = "年龄：";
            // 
            // Sex
            // 
            this.Sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sex.FormattingEnabled = true;
            this.Sex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.Sex.Location = new System.Drawing.Point(314, 43);
            this.Sex.Name = "Sex";
            this.Sex.Size = new System.Drawing.Size(83, 20);
            this.Sex.TabIndex = 168;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(36, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 167;
            this.label9.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(277, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 166;
            this.label5.Text = "性别：";
            // 
            // UserName
            // 
            this.UserName.Location = new System.Drawing.Point(86, 19);
            this.UserName.Name = "UserName";
            this.UserName.Size = new System.Drawing.Size(167, 21);
            this.UserName.TabIndex = 165;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 164;
            this.label1.Text = "姓名：";
            // 
            // Address
            // 
            this.Address.Location = new System.Drawing.Point(86, 67);
            this.Address.Name = "Address";
            this.Address.Size = new System.Drawing.Size(489, 21);
            this.Address.TabIndex = 166;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 164;
            this.label6.Text = "现居地：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(22, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 165;
            this.label4.Text = "*";
            // 
            // groupShowRegister
            // 
            this.groupShowRegister.Controls.Add(this.comAllocateUser2);
            this.groupShowRegister.Controls.Add(this.label35);
            this.groupShowRegister.Controls.Add(this.comAuditUser2);
            this.groupShowRegister.Controls.Add(this.label45);
            this.groupShowRegister.Controls.Add(this.label47);
            this.groupShowRegister.Controls.Add(this.label48);
            this.groupShowRegister.Controls.Add(this.label49);
            this.groupShowRegister.Controls.Add(this.label50);
            this.groupShowRegister.Controls.Add(this.comCheckUser2);
            this.groupShowRegister.Controls.Add(this.DiagnosisContent);
            this.groupShowRegister.Controls.Add(this.label2);
            this.groupShowRegister.Controls.Add(this.label3);
            this.groupShowRegister.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupShowRegister.Location = new System.Drawing.Point(0, 96);
            this.groupShowRegister.Name = "groupShowRegister";
            this.groupShowRegister.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupShowRegister.Size = new System.Drawing.Size(587, 77);
            this.groupShowRegister.TabIndex = 1;
            this.groupShowRegister.TabStop = false;
            this.groupShowRegister.Text = "登记销售";
            // 
            // comAllocateUser2
            // 
            this.comAllocateUser2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comAllocateUser2.FormattingEnabled = true;
            this.comAllocateUser2.Location = new System.Drawing.Point(261, 45);
            this.comAllocateUser2.Name = "comAllocateUser2";
            this.comAllocateUser2.Size = new System.Drawing.Size(113, 20);
            this.comAllocateUser2.TabIndex = 180;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(21, 49);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(65, 12);
            this.label35.TabIndex = 177;
            this.label35.Text = "审核药师：";
            // 
            // comAuditUser2
            // 
            this.comAuditUser2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comAuditUser2.FormattingEnabled = true;
            this.comAuditUser2.Location = new System.Drawing.Point(86, 45);
            this.comAuditUser2.Name = "comAuditUser2";
            this.comAuditUser2.Size = new System.Drawing.Size(113, 20);
            this.comAuditUser2.TabIndex = 178;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.ForeColor = System.Drawing.Color.Red;
            this.label45.Location = new System.Drawing.Point(205, 49);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(11, 12);
            this.label45.TabIndex = 184;
            this.label45.Text = "*";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(218, 49);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(41, 12);
            this.label47.TabIndex = 179;
            this.label47.Text = "调配：";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.ForeColor = System.Drawing.Color.Red;
            this.label48.Location = new System.Drawing.Point(383, 49);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(11, 12);
            this.label48.TabIndex = 176;
            this.label48.Text = "*";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(397, 49);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(65, 12);
            this.label49.TabIndex = 181;
            this.label49.Text = "核对发药：";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.ForeColor = System.Drawing.Color.Red;
            this.label50.Location = new System.Drawing.Point(8, 49);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(11, 12);
            this.label50.TabIndex = 183;
            this.label50.Text = "*";
            // 
            // comCheckUser2
            // 
            this.comCheckUser2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCheckUser2.FormattingEnabled = true;
            this.comCheckUser2.Location = new System.Drawing.Point(462, 45);
            this.comCheckUser2.Name = "comCheckUser2";
            this.comCheckUser2.Size = new System.Drawing.Size(113, 20);
            this.comCheckUser2.TabIndex = 182;
            // 
            // DiagnosisContent
            // 
            this.DiagnosisContent.Location = new System.Drawing.Point(86, 20);
            this.DiagnosisContent.Name = "DiagnosisContent";
            this.DiagnosisContent.Size = new System.Drawing.Size(489, 21);
            this.DiagnosisContent.TabIndex = 163;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(8, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 162;
            this.label2.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 161;
            this.label3.Text = "诊断内容：";
            // 
            // labeltxtDoctor
            // 
            this.labeltxtDoctor.AutoSize = true;
            this.labeltxtDoctor.BackColor = System.Drawing.Color.Transparent;
            this.labeltxtDoctor.ForeColor = System.Drawing.Color.Red;
            this.labeltxtDoctor.Location = new System.Drawing.Point(190, 27);
            this.labeltxtDoctor.Name = "labeltxtDoctor";
            this.labeltxtDoctor.Size = new System.Drawing.Size(11, 12);
            this.labeltxtDoctor.TabIndex = 186;
            this.labeltxtDoctor.Text = "*";
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Location = new System.Drawing.Point(21, 52);
            this.Label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(65, 12);
            this.Label24.TabIndex = 182;
            this.Label24.Text = "就诊医院：";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.ForeColor = System.Drawing.Color.Red;
            this.label33.Location = new System.Drawing.Point(8, 52);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(11, 12);
            this.label33.TabIndex = 185;
            this.label33.Text = "*";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Location = new System.Drawing.Point(8, 27);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(11, 12);
            this.label32.TabIndex = 184;
            this.label32.Text = "*";
            // 
            // txtRxDate
            // 
            this.txtRxDate.Location = new System.Drawing.Point(86, 23);
            this.txtRxDate.Mask = "0000-00-00";
            this.txtRxDate.Name = "txtRxDate";
            this.txtRxDate.Size = new System.Drawing.Size(88, 21);
            this.txtRxDate.TabIndex = 176;
            // 
            // txtDoctor
            // 
            this.txtDoctor.Location = new System.Drawing.Point(232, 23);
            this.txtDoctor.Margin = new System.Windows.Forms.Padding(2);
            this.txtDoctor.Name = "txtDoctor";
            this.txtDoctor.Size = new System.Drawing.Size(93, 21);
            this.txtDoctor.TabIndex = 177;
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(200, 27);
            this.Label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(41, 12);
            this.Label26.TabIndex = 183;
            this.Label26.Text = "医生：";
            // 
            // txtHospital
            // 
            this.txtHospital.Location = new System.Drawing.Point(86, 48);
            this.txtHospital.Margin = new System.Windows.Forms.Padding(2);
            this.txtHospital.Name = "txtHospital";
            this.txtHospital.Size = new System.Drawing.Size(489, 21);
            this.txtHospital.TabIndex = 179;
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(381, 23);
            this.txtDepartment.Margin = new System.Windows.Forms.Padding(2);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(194, 21);
            this.txtDepartment.TabIndex = 178;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(342, 27);
            this.Label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(41, 12);
            this.Label14.TabIndex = 181;
            this.Label14.Text = "科室：";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(21, 27);
            this.Label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(65, 12);
            this.Label12.TabIndex = 180;
            this.Label12.Text = "处方日期：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(205, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 175;
            this.label7.Text = "*";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.ForeColor = System.Drawing.Color.Red;
            this.label41.Location = new System.Drawing.Point(383, 100);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(11, 12);
            this.label41.TabIndex = 167;
            this.label41.Text = "*";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.ForeColor = System.Drawing.Color.Red;
            this.label39.Location = new System.Drawing.Point(8, 100);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(11, 12);
            this.label39.TabIndex = 174;
            this.label39.Text = "*";
            // 
            // comCheckUser
            // 
            this.comCheckUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCheckUser.FormattingEnabled = true;
            this.comCheckUser.Location = new System.Drawing.Point(462, 96);
            this.comCheckUser.Name = "comCheckUser";
            this.comCheckUser.Size = new System.Drawing.Size(113, 20);
            this.comCheckUser.TabIndex = 173;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(397, 100);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(65, 12);
            this.label38.TabIndex = 172;
            this.label38.Text = "核对发药：";
            // 
            // comAllocateUser
            // 
            this.comAllocateUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comAllocateUser.FormattingEnabled = true;
            this.comAllocateUser.Location = new System.Drawing.Point(261, 96);
            this.comAllocateUser.Name = "comAllocateUser";
            this.comAllocateUser.Size = new System.Drawing.Size(113, 20);
            this.comAllocateUser.TabIndex = 171;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(218, 100);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(41, 12);
            this.label37.TabIndex = 170;
            this.label37.Text = "调配：";
            // 
            // comAuditUser
            // 
            this.comAuditUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comAuditUser.FormattingEnabled = true;
            this.comAuditUser.Location = new System.Drawing.Point(86, 96);
            this.comAuditUser.Name = "comAuditUser";
            this.comAuditUser.Size = new System.Drawing.Size(113, 20);
            this.comAuditUser.TabIndex = 169;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(21, 100);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(65, 12);
            this.label36.TabIndex = 168;
            this.label36.Text = "审核药师：";
            // 
            // groupMorphine
            // 
            this.groupMorphine.Controls.Add(this.label51);
            this.groupMorphine.Controls.Add(this.DiagnosisContent3);
            this.groupMorphine.Controls.Add(this.label10);
            this.groupMorphine.Controls.Add(this.label11);
            this.groupMorphine.Controls.Add(this.IDCard);
            this.groupMorphine.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupMorphine.Location = new System.Drawing.Point(0, 322);
            this.groupMorphine.Name = "groupMorphine";
            this.groupMorphine.Size = new System.Drawing.Size(587, 76);
            this.groupMorphine.TabIndex = 2;
            this.groupMorphine.TabStop = false;
            this.groupMorphine.Text = "凭身份证销售";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(45, 50);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(41, 12);
            this.label51.TabIndex = 171;
            this.label51.Text = "症状：";
            // 
            // DiagnosisContent3
            // 
            this.DiagnosisContent3.Location = new System.Drawing.Point(86, 44);
            this.DiagnosisContent3.Name = "DiagnosisContent3";
            this.DiagnosisContent3.Size = new System.Drawing.Size(489, 21);
            this.DiagnosisContent3.TabIndex = 170;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(33, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 168;
            this.label10.Text = "身份证：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(22, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 169;
            this.label11.Text = "*";
            // 
            // IDCard
            // 
            this.IDCard.Location = new System.Drawing.Point(86, 19);
            this.IDCard.Name = "IDCard";
            this.IDCard.Size = new System.Drawing.Size(188, 21);
            this.IDCard.TabIndex = 167;
            // 
            // groupEpidemic
            // 
            this.groupEpidemic.Controls.Add(this.txtserialNumber);
            this.groupEpidemic.Controls.Add(this.btnSearchUserList);
            this.groupEpidemic.Controls.Add(this.label25);
            this.groupEpidemic.Controls.Add(this.XGCheckStatus);
            this.groupEpidemic.Controls.Add(this.IsHighRisk);
            this.groupEpidemic.Controls.Add(this.IsCloseContact);
            this.groupEpidemic.Controls.Add(this.label15);
            this.groupEpidemic.Controls.Add(this.label23);
            this.groupEpidemic.Controls.Add(this.label22);
            this.groupEpidemic.Controls.Add(this.label21);
            this.groupEpidemic.Controls.Add(this.label20);
            this.groupEpidemic.Controls.Add(this.IsPurchasingAgent);
            this.groupEpidemic.Controls.Add(this.label19);
            this.groupEpidemic.Controls.Add(this.label18);
            this.groupEpidemic.Controls.Add(this.County);
            this.groupEpidemic.Controls.Add(this.IsQTZZ);
            this.groupEpidemic.Controls.Add(this.IsFX);
            this.groupEpidemic.Controls.Add(this.IsYHT);
            this.groupEpidemic.Controls.Add(this.IsXM);
            this.groupEpidemic.Controls.Add(this.IsKS);
            this.groupEpidemic.Controls.Add(this.IsFL);
            this.groupEpidemic.Controls.Add(this.label17);
            this.groupEpidemic.Controls.Add(this.label16);
            this.groupEpidemic.Controls.Add(this.label27);
            this.groupEpidemic.Controls.Add(this.label28);
            this.groupEpidemic.Controls.Add(this.label29);
            this.groupEpidemic.Controls.Add(this.HealthCode);
            this.groupEpidemic.Controls.Add(this.label31);
            this.groupEpidemic.Controls.Add(this.label40);
            this.groupEpidemic.Controls.Add(this.label42);
            this.groupEpidemic.Controls.Add(this.Notes);
            this.groupEpidemic.Controls.Add(this.label43);
            this.groupEpidemic.Controls.Add(this.Temperature);
            this.groupEpidemic.Controls.Add(this.label44);
            this.groupEpidemic.Controls.Add(this.IDCard2);
            this.groupEpidemic.Controls.Add(this.label46);
            this.groupEpidemic.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupEpidemic.Location = new System.Drawing.Point(0, 398);
            this.groupEpidemic.Name = "groupEpidemic";
            this.groupEpidemic.Size = new System.Drawing.Size(587, 254);
            this.groupEpidemic.TabIndex = 3;
            this.groupEpidemic.TabStop = false;
            this.groupEpidemic.Text = "防疫管控药品销售登记";
            // 
            // txtserialNumber
            // 
            this.txtserialNumber.Location = new System.Drawing.Point(86, 17);
            this.txtserialNumber.Name = "txtserialNumber";
            this.txtserialNumber.Size = new System.Drawing.Size(188, 21);
            this.txtserialNumber.TabIndex = 214;
            // 
            // btnSearchUserList
            // 
            this.btnSearchUserList.Location = new System.Drawing.Point(309, 16);
            this.btnSearchUserList.Name = "btnSearchUserList";
            this.btnSearchUserList.Size = new System.Drawing.Size(75, 23);
            this.btnSearchUserList.TabIndex = 213;
            this.btnSearchUserList.Text = "查询访客信息";
            this.btnSearchUserList.UseVisualStyleBackColor = true;
            this.btnSearchUserList.Click += new System.EventHandler(this.btnSearchUserList_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(21, 21);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 212;
            this.label25.Text = "访客编码：";
            // 
            // XGCheckStatus
            // 
            this.XGCheckStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.XGCheckStatus.FormattingEnabled = true;
            this.XGCheckStatus.Items.AddRange(new object[] {
            "未检测",
            "阴性",
            "阳性"});
            this.XGCheckStatus.Location = new System.Drawing.Point(390, 168);
            this.XGCheckStatus.Name = "XGCheckStatus";
            this.XGCheckStatus.Size = new System.Drawing.Size(188, 20);
            this.XGCheckStatus.TabIndex = 211;
            // 
            // IsHighRisk
            // 
            this.IsHighRisk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IsHighRisk.FormattingEnabled = true;
            this.IsHighRisk.Items.AddRange(new object[] {
            "无",
            "有"});
            this.IsHighRisk.Location = new System.Drawing.Point(390, 144);
            this.IsHighRisk.Name = "IsHighRisk";
            this.IsHighRisk.Size = new System.Drawing.Size(188, 20);
            this.IsHighRisk.TabIndex = 210;
            // 
            // IsCloseContact
            // 
            this.IsCloseContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IsCloseContact.FormattingEnabled = true;
            this.IsCloseContact.Items.AddRange(new object[] {
            "无",
            "有"});
            this.IsCloseContact.Location = new System.Drawing.Point(390, 120);
            this.IsCloseContact.Name = "IsCloseContact";
            this.IsCloseContact.Size = new System.Drawing.Size(188, 20);
            this.IsCloseContact.TabIndex = 209;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(201, 171);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 208;
            this.label15.Text = "*";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Location = new System.Drawing.Point(163, 147);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(11, 12);
            this.label23.TabIndex = 207;
            this.label23.Text = "*";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(108, 123);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(11, 12);
            this.label22.TabIndex = 206;
            this.label22.Text = "*";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(9, 200);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(11, 12);
            this.label21.TabIndex = 205;
            this.label21.Text = "*";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(314, 97);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(11, 12);
            this.label20.TabIndex = 204;
            this.label20.Text = "*";
            // 
            // IsPurchasingAgent
            // 
            this.IsPurchasingAgent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IsPurchasingAgent.FormattingEnabled = true;
            this.IsPurchasingAgent.Items.AddRange(new object[] {
            "否",
            "是"});
            this.IsPurchasingAgent.Location = new System.Drawing.Point(390, 94);
            this.IsPurchasingAgent.Name = "IsPurchasingAgent";
            this.IsPurchasingAgent.Size = new System.Drawing.Size(188, 20);
            this.IsPurchasingAgent.TabIndex = 203;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(325, 98);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 202;
            this.label19.Text = "是否代购：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(8, 71);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 201;
            this.label18.Text = "*";
            // 
            // County
            // 
            this.County.Location = new System.Drawing.Point(87, 67);
            this.County.Name = "County";
            this.County.Size = new System.Drawing.Size(188, 21);
            this.County.TabIndex = 200;
            // 
            // IsQTZZ
            // 
            this.IsQTZZ.AutoSize = true;
            this.IsQTZZ.Location = new System.Drawing.Point(488, 198);
            this.IsQTZZ.Name = "IsQTZZ";
            this.IsQTZZ.Size = new System.Drawing.Size(72, 16);
            this.IsQTZZ.TabIndex = 199;
            this.IsQTZZ.Text = "其他症状";
            this.IsQTZZ.UseVisualStyleBackColor = true;
            // 
            // IsFX
            // 
            this.IsFX.AutoSize = true;
            this.IsFX.Location = new System.Drawing.Point(412, 198);
            this.IsFX.Name = "IsFX";
            this.IsFX.Size = new System.Drawing.Size(48, 16);
            this.IsFX.TabIndex = 198;
            this.IsFX.Text = "腹泻";
            this.IsFX.UseVisualStyleBackColor = true;
            // 
            // IsYHT
            // 
            this.IsYHT.AutoSize = true;
            this.IsYHT.Location = new System.Drawing.Point(324, 198);
            this.IsYHT.Name = "IsYHT";
            this.IsYHT.Size = new System.Drawing.Size(60, 16);
            this.IsYHT.TabIndex = 197;
            this.IsYHT.Text = "咽喉痛";
            this.IsYHT.UseVisualStyleBackColor = true;
            // 
            // IsXM
            // 
            this.IsXM.AutoSize = true;
            this.IsXM.Location = new System.Drawing.Point(248, 198);
            this.IsXM.Name = "IsXM";
            this.IsXM.Size = new System.Drawing.Size(48, 16);
            this.IsXM.TabIndex = 196;
            this.IsXM.Text = "胸闷";
            this.IsXM.UseVisualStyleBackColor = true;
            // 
            // IsKS
            // 
            this.IsKS.AutoSize = true;
            this.IsKS.Location = new System.Drawing.Point(172, 198);
            this.IsKS.Name = "IsKS";
            this.IsKS.Size = new System.Drawing.Size(48, 16);
            this.IsKS.TabIndex = 195;
            this.IsKS.Text = "咳嗽";
            this.IsKS.UseVisualStyleBackColor = true;
            // 
            // IsFL
            // 
            this.IsFL.AutoSize = true;
            this.IsFL.Location = new System.Drawing.Point(96, 198);
            this.IsFL.Name = "IsFL";
            this.IsFL.Size = new System.Drawing.Size(48, 16);
            this.IsFL.TabIndex = 194;
            this.IsFL.Text = "发热";
            this.IsFL.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(21, 200);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 193;
            this.label17.Text = "患者症状：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(217, 171);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(173, 12);
            this.label16.TabIndex = 192;
            this.label16.Text = "新冠病毒核酸监测等就诊情况：";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(181, 147);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(209, 12);
            this.label27.TabIndex = 191;
            this.label27.Text = "有近期出国(境)或到高风险地区情况：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(121, 124);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(269, 12);
            this.label28.TabIndex = 190;
            this.label28.Text = "有与国(境)外返回人员或高风险地区人员接触史：";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(21, 71);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 189;
            this.label29.Text = "所属区县：";
            // 
            // HealthCode
            // 
            this.HealthCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HealthCode.FormattingEnabled = true;
            this.HealthCode.Items.AddRange(new object[] {
            "绿",
            "黄",
            "红",
            "紫",
            "橙"});
            this.HealthCode.Location = new System.Drawing.Point(390, 43);
            this.HealthCode.Name = "HealthCode";
            this.HealthCode.Size = new System.Drawing.Size(188, 20);
            this.HealthCode.TabIndex = 188;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point(22, 47);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(11, 12);
            this.label31.TabIndex = 186;
            this.label31.Text = "*";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.ForeColor = System.Drawing.Color.Red;
            this.label40.Location = new System.Drawing.Point(302, 47);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(11, 12);
            this.label40.TabIndex = 183;
            this.label40.Text = "*";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(289, 71);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(101, 12);
            this.label42.TabIndex = 179;
            this.label42.Text = "购买者当前体温：";
            // 
            // Notes
            // 
            this.Notes.Location = new System.Drawing.Point(86, 219);
            this.Notes.Multiline = true;
            this.Notes.Name = "Notes";
            this.Notes.Size = new System.Drawing.Size(492, 32);
            this.Notes.TabIndex = 182;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(45, 222);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(41, 12);
            this.label43.TabIndex = 181;
            this.label43.Text = "备注：";
            // 
            // Temperature
            // 
            this.Temperature.Location = new System.Drawing.Point(390, 67);
            this.Temperature.Name = "Temperature";
            this.Temperature.Size = new System.Drawing.Size(188, 21);
            this.Temperature.TabIndex = 180;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(313, 47);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(77, 12);
            this.label44.TabIndex = 178;
            this.label44.Text = "健康码情况：";
            // 
            // IDCard2
            // 
            this.IDCard2.Location = new System.Drawing.Point(87, 43);
            this.IDCard2.Name = "IDCard2";
            this.IDCard2.Size = new System.Drawing.Size(188, 21);
            this.IDCard2.TabIndex = 175;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(33, 47);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(53, 12);
            this.label46.TabIndex = 174;
            this.label46.Text = "身份证：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 652);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(587, 38);
            this.panel1.TabIndex = 4;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(503, 6);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 16;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(422, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtImgPath
            // 
            this.txtImgPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtImgPath.Location = new System.Drawing.Point(87, 120);
            this.txtImgPath.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txtImgPath.Name = "txtImgPath";
            this.txtImgPath.Size = new System.Drawing.Size(404, 18);
            this.txtImgPath.TabIndex = 39;
            this.txtImgPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.txtImgPath_LinkClicked);
            // 
            // OK_Button
            // 
            this.OK_Button.Location = new System.Drawing.Point(499, 118);
            this.OK_Button.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(76, 22);
            this.OK_Button.TabIndex = 38;
            this.OK_Button.Text = "上传处方";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // groupPrescription
            // 
            this.groupPrescription.Controls.Add(this.labelPrescriptionFile);
            this.groupPrescription.Controls.Add(this.label52);
            this.groupPrescription.Controls.Add(this.DiagnosisContent2);
            this.groupPrescription.Controls.Add(this.label30);
            this.groupPrescription.Controls.Add(this.label34);
            this.groupPrescription.Controls.Add(this.labeltxtDoctor);
            this.groupPrescription.Controls.Add(this.txtImgPath);
            this.groupPrescription.Controls.Add(this.label32);
            this.groupPrescription.Controls.Add(this.OK_Button);
            this.groupPrescription.Controls.Add(this.txtRxDate);
            this.groupPrescription.Controls.Add(this.txtHospital);
            this.groupPrescription.Controls.Add(this.txtDoctor);
            this.groupPrescription.Controls.Add(this.label33);
            this.groupPrescription.Controls.Add(this.Label26);
            this.groupPrescription.Controls.Add(this.Label24);
            this.groupPrescription.Controls.Add(this.txtDepartment);
            this.groupPrescription.Controls.Add(this.comAllocateUser);
            this.groupPrescription.Controls.Add(this.Label14);
            this.groupPrescription.Controls.Add(this.label36);
            this.groupPrescription.Controls.Add(this.Label12);
            this.groupPrescription.Controls.Add(this.comAuditUser);
            this.groupPrescription.Controls.Add(this.label7);
            this.groupPrescription.Controls.Add(this.label37);
            this.groupPrescription.Controls.Add(this.label41);
            this.groupPrescription.Controls.Add(this.label38);
            this.groupPrescription.Controls.Add(this.label39);
            this.groupPrescription.Controls.Add(this.comCheckUser);
            this.groupPrescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPrescription.Location = new System.Drawing.Point(0, 173);
            this.groupPrescription.Name = "groupPrescription";
            this.groupPrescription.Size = new System.Drawing.Size(587, 149);
            this.groupPrescription.TabIndex = 5;
            this.groupPrescription.TabStop = false;
            this.groupPrescription.Text = "凭处方销售";
            // 
            // labelPrescriptionFile
            // 
            this.labelPrescriptionFile.AutoSize = true;
            this.labelPrescriptionFile.BackColor = System.Drawing.Color.Transparent;
            this.labelPrescriptionFile.ForeColor = System.Drawing.Color.Red;
            this.labelPrescriptionFile.Location = new System.Drawing.Point(8, 123);
            this.labelPrescriptionFile.Name = "labelPrescriptionFile";
            this.labelPrescriptionFile.Size = new System.Drawing.Size(11, 12);
            this.labelPrescriptionFile.TabIndex = 191;
            this.labelPrescriptionFile.Text = "*";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(21, 123);
            this.label52.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(65, 12);
            this.label52.TabIndex = 190;
            this.label52.Text = "处方附件：";
            // 
            // DiagnosisContent2
            // 
            this.DiagnosisContent2.Location = new System.Drawing.Point(86, 72);
            this.DiagnosisContent2.Name = "DiagnosisContent2";
            this.DiagnosisContent2.Size = new System.Drawing.Size(489, 21);
            this.DiagnosisContent2.TabIndex = 189;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(8, 76);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(11, 12);
            this.label30.TabIndex = 188;
            this.label30.Text = "*";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(21, 76);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(65, 12);
            this.label34.TabIndex = 187;
            this.label34.Text = "诊断内容：";
            // 
            // labelAge
            // 
            this.labelAge.AutoSize = true;
            this.labelAge.BackColor = System.Drawing.Color.Transparent;
            this.labelAge.ForeColor = System.Drawing.Color.Red;
            this.labelAge.Location = new System.Drawing.Point(264, 23);
            this.labelAge.Name = "labelAge";
            this.labelAge.Size = new System.Drawing.Size(11, 12);
            this.labelAge.TabIndex = 174;
            this.labelAge.Text = "*";
            // 
            // labelSex
            // 
            this.labelSex.AutoSize = true;
            this.labelSex.BackColor = System.Drawing.Color.Transparent;
            this.labelSex.ForeColor = System.Drawing.Color.Red;
            this.labelSex.Location = new System.Drawing.Point(264, 47);
            this.labelSex.Name = "labelSex";
            this.labelSex.Size = new System.Drawing.Size(11, 12);
            this.labelSex.TabIndex = 175;
            this.labelSex.Text = "*";
            // 
            // frmSalesRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 690);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupEpidemic);
            this.Controls.Add(this.groupMorphine);
            this.Controls.Add(this.groupPrescription);
            this.Controls.Add(this.groupShowRegister);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSalesRegistration";
            this.Text = "零售销售登记";
            this.Load += new System.EventHandler(this.frmSalesRegistration_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSalesRegistration_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Age)).EndInit();
            this.groupShowRegister.ResumeLayout(false);
            this.groupShowRegister.PerformLayout();
            this.groupMorphine.ResumeLayout(false);
            this.groupMorphine.PerformLayout();
            this.groupEpidemic.ResumeLayout(false);
            this.groupEpidemic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupPrescription.ResumeLayout(false);
            this.groupPrescription.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupShowRegister;
        private System.Windows.Forms.GroupBox groupMorphine;
        private System.Windows.Forms.GroupBox groupEpidemic;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.LinkLabel txtImgPath;
        internal System.Windows.Forms.Button OK_Button;
        internal System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.TextBox Phone;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown Age;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox Sex;
        internal System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox UserName;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox comCheckUser;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox comAllocateUser;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox comAuditUser;
        internal System.Windows.Forms.Label label36;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox DiagnosisContent;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label labeltxtDoctor;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Label label33;
        internal System.Windows.Forms.Label label32;
        internal System.Windows.Forms.MaskedTextBox txtRxDate;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.TextBox txtDepartment;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.TextBox IDCard;
        private System.Windows.Forms.TextBox txtserialNumber;
        private System.Windows.Forms.Button btnSearchUserList;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox XGCheckStatus;
        private System.Windows.Forms.ComboBox IsHighRisk;
        private System.Windows.Forms.ComboBox IsCloseContact;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Label label22;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox IsPurchasingAgent;
        private System.Windows.Forms.Label label19;
        internal System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox County;
        private System.Windows.Forms.CheckBox IsQTZZ;
        private System.Windows.Forms.CheckBox IsFX;
        private System.Windows.Forms.CheckBox IsYHT;
        private System.Windows.Forms.CheckBox IsXM;
        private System.Windows.Forms.CheckBox IsKS;
        private System.Windows.Forms.CheckBox IsFL;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox HealthCode;
        internal System.Windows.Forms.Label label31;
        internal System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox Notes;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox Temperature;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox Address;
        private System.Windows.Forms.TextBox IDCard2;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.GroupBox groupPrescription;
        private System.Windows.Forms.ComboBox comAllocateUser2;
        internal System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comAuditUser2;
        internal System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label47;
        internal System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        internal System.Windows.Forms.Label label50;
        private System.Windows.Forms.ComboBox comCheckUser2;
        private System.Windows.Forms.TextBox DiagnosisContent2;
        internal System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label34;
        internal System.Windows.Forms.Label label51;
        internal System.Windows.Forms.TextBox DiagnosisContent3;
        private System.Windows.Forms.TextBox txtDoctor;
        private System.Windows.Forms.TextBox txtHospital;
        internal System.Windows.Forms.Label label52;
        internal System.Windows.Forms.Label labelPrescriptionFile;
        internal System.Windows.Forms.Label labelSex;
        internal System.Windows.Forms.Label labelAge;
    }
}
