namespace RetailSale
{
    partial class frmKeyboardConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.KeyboardConfiglabel1 = new System.Windows.Forms.Label();
            this.KeyboardConfig1 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfiglabel2 = new System.Windows.Forms.Label();
            this.KeyboardConfig2 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfiglabel3 = new System.Windows.Forms.Label();
            this.KeyboardConfig3 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfiglabel4 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel5 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel6 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel7 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel8 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel9 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel10 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel11 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel12 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel13 = new System.Windows.Forms.Label();
            this.KeyboardConfiglabel14 = new System.Windows.Forms.Label();
            this.btnSaveChange = new System.Windows.Forms.Button();
            this.KeyboardConfig5 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig7 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig9 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig11 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig13 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig14 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig12 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig10 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig8 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig6 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig4 = new System.Windows.Forms.ComboBox();
            this.btnDefaultConfig = new System.Windows.Forms.Button();
            this.KeyboardConfig15 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfiglabel15 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.KeyboardConfiglabel16 = new System.Windows.Forms.Label();
            this.KeyboardConfig16 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfig17 = new System.Windows.Forms.ComboBox();
            this.KeyboardConfiglabel17 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // KeyboardConfiglabel1
            // 
            this.KeyboardConfiglabel1.AutoSize = true;
            this.KeyboardConfiglabel1.Location = new System.Drawing.Point(32, 16);
            this.KeyboardConfiglabel1.Name = "KeyboardConfiglabel1";
            this.KeyboardConfiglabel1.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel1.TabIndex = 0;
            this.KeyboardConfiglabel1.Text = "模式：";
            // 
            // KeyboardConfig1
            // 
            this.KeyboardConfig1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig1.FormattingEnabled = true;
            this.KeyboardConfig1.Location = new System.Drawing.Point(91, 12);
            this.KeyboardConfig1.Name = "KeyboardConfig1";
            this.KeyboardConfig1.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig1.TabIndex = 1;
            this.KeyboardConfig1.Tag = "113";
            // 
            // KeyboardConfiglabel2
            // 
            this.KeyboardConfiglabel2.AutoSize = true;
            this.KeyboardConfiglabel2.Location = new System.Drawing.Point(189, 16);
            this.KeyboardConfiglabel2.Name = "KeyboardConfiglabel2";
            this.KeyboardConfiglabel2.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel2.TabIndex = 2;
            this.KeyboardConfiglabel2.Text = "打折：";
            // 
            // KeyboardConfig2
            // 
            this.KeyboardConfig2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig2.FormattingEnabled = true;
            this.KeyboardConfig2.Location = new System.Drawing.Point(257, 12);
            this.KeyboardConfig2.Name = "KeyboardConfig2";
            this.KeyboardConfig2.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig2.TabIndex = 3;
            this.KeyboardConfig2.Tag = "116";
            // 
            // KeyboardConfiglabel3
            // 
            this.KeyboardConfiglabel3.AutoSize = true;
            this.KeyboardConfiglabel3.Location = new System.Drawing.Point(32, 45);
            this.KeyboardConfiglabel3.Name = "KeyboardConfiglabel3";
            this.KeyboardConfiglabel3.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel3.TabIndex = 4;
            this.KeyboardConfiglabel3.Text = "处方：";
            // 
            // KeyboardConfig3
            // 
            this.KeyboardConfig3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig3.FormattingEnabled = true;
            this.KeyboardConfig3.Location = new System.Drawing.Point(91, 41);
            this.KeyboardConfig3.Name = "KeyboardConfig3";
            this.KeyboardConfig3.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig3.TabIndex = 5;
            this.KeyboardConfig3.Tag = "117";
            // 
            // KeyboardConfiglabel4
            // 
            this.KeyboardConfiglabel4.AutoSize = true;
            this.KeyboardConfiglabel4.Location = new System.Drawing.Point(189, 45);
            this.KeyboardConfiglabel4.Name = "KeyboardConfiglabel4";
            this.KeyboardConfiglabel4.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel4.TabIndex = 6;
            this.KeyboardConfiglabel4.Text = "折让：";
            // 
            // KeyboardConfiglabel5
            // 
            this.KeyboardConfiglabel5.AutoSize = true;
            this.KeyboardConfiglabel5.Location = new System.Drawing.Point(32, 74);
            this.KeyboardConfiglabel5.Name = "KeyboardConfiglabel5";
            this.KeyboardConfiglabel5.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel5.TabIndex = 7;
            this.KeyboardConfiglabel5.Text = "结算：";
            // 
            // KeyboardConfiglabel6
            // 
            this.KeyboardConfiglabel6.AutoSize = true;
            this.KeyboardConfiglabel6.Location = new System.Drawing.Point(189, 74);
            this.KeyboardConfiglabel6.Name = "KeyboardConfiglabel6";
            this.KeyboardConfiglabel6.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel6.TabIndex = 8;
            this.KeyboardConfiglabel6.Text = "会员：";
            // 
            // KeyboardConfiglabel7
            // 
            this.KeyboardConfiglabel7.AutoSize = true;
            this.KeyboardConfiglabel7.Location = new System.Drawing.Point(32, 103);
            this.KeyboardConfiglabel7.Name = "KeyboardConfiglabel7";
            this.KeyboardConfiglabel7.Size = new System.Drawing.Size(53, 12);
            this.KeyboardConfiglabel7.TabIndex = 9;
            this.KeyboardConfiglabel7.Text = "开钱箱：";
            // 
            // KeyboardConfiglabel8
            // 
            this.KeyboardConfiglabel8.AutoSize = true;
            this.KeyboardConfiglabel8.Location = new System.Drawing.Point(189, 103);
            this.KeyboardConfiglabel8.Name = "KeyboardConfiglabel8";
            this.KeyboardConfiglabel8.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel8.TabIndex = 10;
            this.KeyboardConfiglabel8.Text = "改价：";
            // 
            // KeyboardConfiglabel9
            // 
            this.KeyboardConfiglabel9.AutoSize = true;
            this.KeyboardConfiglabel9.Location = new System.Drawing.Point(32, 132);
            this.KeyboardConfiglabel9.Name = "KeyboardConfiglabel9";
            this.KeyboardConfiglabel9.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel9.TabIndex = 11;
            this.KeyboardConfiglabel9.Text = "数量：";
            // 
            // KeyboardConfiglabel10
            // 
            this.KeyboardConfiglabel10.AutoSize = true;
            this.KeyboardConfiglabel10.Location = new System.Drawing.Point(189, 132);
            this.KeyboardConfiglabel10.Name = "KeyboardConfiglabel10";
            this.KeyboardConfiglabel10.Size = new System.Drawing.Size(65, 12);
            this.KeyboardConfiglabel10.TabIndex = 12;
            this.KeyboardConfiglabel10.Text = "销售历史：";
            // 
            // KeyboardConfiglabel11
            // 
            this.KeyboardConfiglabel11.AutoSize = true;
            this.KeyboardConfiglabel11.Location = new System.Drawing.Point(32, 161);
            this.KeyboardConfiglabel11.Name = "KeyboardConfiglabel11";
            this.KeyboardConfiglabel11.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel11.TabIndex = 13;
            this.KeyboardConfiglabel11.Text = "医保：";
            // 
            // KeyboardConfiglabel12
            // 
            this.KeyboardConfiglabel12.AutoSize = true;
            this.KeyboardConfiglabel12.Location = new System.Drawing.Point(189, 161);
            this.KeyboardConfiglabel12.Name = "KeyboardConfiglabel12";
            this.KeyboardConfiglabel12.Size = new System.Drawing.Size(65, 12);
            this.KeyboardConfiglabel12.TabIndex = 14;
            this.KeyboardConfiglabel12.Text = "商品查询：";
            // 
            // KeyboardConfiglabel13
            // 
            this.KeyboardConfiglabel13.AutoSize = true;
            this.KeyboardConfiglabel13.Location = new System.Drawing.Point(32, 190);
            this.KeyboardConfiglabel13.Name = "KeyboardConfiglabel13";
            this.KeyboardConfiglabel13.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel13.TabIndex = 15;
            this.KeyboardConfiglabel13.Text = "重置：";
            // 
            // KeyboardConfiglabel14
            // 
            this.KeyboardConfiglabel14.AutoSize = true;
            this.KeyboardConfiglabel14.Location = new System.Drawing.Point(189, 190);
            this.KeyboardConfiglabel14.Name = "KeyboardConfiglabel14";
            this.KeyboardConfiglabel14.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel14.TabIndex = 16;
            this.KeyboardConfiglabel14.Text = "删除：";
            // 
            // btnSaveChange
            // 
            this.btnSaveChange.Location = new System.Drawing.Point(256, 7);
            this.btnSaveChange.Name = "btnSaveChange";
            this.btnSaveChange.Size = new System.Drawing.Size(75, 23);
            this.btnSaveChange.TabIndex = 17;
            this.btnSaveChange.Text = "保存";
            this.btnSaveChange.UseVisualStyleBackColor = true;
            this.btnSaveChange.Click += new System.EventHandler(this.btnSaveChange_Click);
            // 
            // KeyboardConfig5
            // 
            this.KeyboardConfig5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig5.FormattingEnabled = true;
            this.KeyboardConfig5.Location = new System.Drawing.Point(91, 70);
            this.KeyboardConfig5.Name = "KeyboardConfig5";
            this.KeyboardConfig5.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig5.TabIndex = 18;
            this.KeyboardConfig5.Tag = "119";
            // 
            // KeyboardConfig7
            // 
            this.KeyboardConfig7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig7.FormattingEnabled = true;
            this.KeyboardConfig7.Location = new System.Drawing.Point(91, 99);
            this.KeyboardConfig7.Name = "KeyboardConfig7";
            this.KeyboardConfig7.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig7.TabIndex = 19;
            this.KeyboardConfig7.Tag = "121";
            // 
            // KeyboardConfig9
            // 
            this.KeyboardConfig9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig9.FormattingEnabled = true;
            this.KeyboardConfig9.Location = new System.Drawing.Point(91, 128);
            this.KeyboardConfig9.Name = "KeyboardConfig9";
            this.KeyboardConfig9.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig9.TabIndex = 20;
            this.KeyboardConfig9.Tag = "39";
            // 
            // KeyboardConfig11
            // 
            this.KeyboardConfig11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig11.FormattingEnabled = true;
            this.KeyboardConfig11.Location = new System.Drawing.Point(91, 157);
            this.KeyboardConfig11.Name = "KeyboardConfig11";
            this.KeyboardConfig11.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig11.TabIndex = 21;
            this.KeyboardConfig11.Tag = "114";
            // 
            // KeyboardConfig13
            // 
            this.KeyboardConfig13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig13.FormattingEnabled = true;
            this.KeyboardConfig13.Location = new System.Drawing.Point(91, 186);
            this.KeyboardConfig13.Name = "KeyboardConfig13";
            this.KeyboardConfig13.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig13.TabIndex = 22;
            this.KeyboardConfig13.Tag = "18";
            // 
            // KeyboardConfig14
            // 
            this.KeyboardConfig14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig14.FormattingEnabled = true;
            this.KeyboardConfig14.Location = new System.Drawing.Point(257, 186);
            this.KeyboardConfig14.Name = "KeyboardConfig14";
            this.KeyboardConfig14.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig14.TabIndex = 28;
            this.KeyboardConfig14.Tag = "46";
            // 
            // KeyboardConfig12
            // 
            this.KeyboardConfig12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig12.FormattingEnabled = true;
            this.KeyboardConfig12.Location = new System.Drawing.Point(257, 157);
            this.KeyboardConfig12.Name = "KeyboardConfig12";
            this.KeyboardConfig12.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig12.TabIndex = 27;
            this.KeyboardConfig12.Tag = "115";
            // 
            // KeyboardConfig10
            // 
            this.KeyboardConfig10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig10.FormattingEnabled = true;
            this.KeyboardConfig10.Location = new System.Drawing.Point(257, 128);
            this.KeyboardConfig10.Name = "KeyboardConfig10";
            this.KeyboardConfig10.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig10.TabIndex = 26;
            this.KeyboardConfig10.Tag = "123";
            // 
            // KeyboardConfig8
            // 
            this.KeyboardConfig8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig8.FormattingEnabled = true;
            this.KeyboardConfig8.Location = new System.Drawing.Point(257, 99);
            this.KeyboardConfig8.Name = "KeyboardConfig8";
            this.KeyboardConfig8.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig8.TabIndex = 25;
            this.KeyboardConfig8.Tag = "37";
            // 
            // KeyboardConfig6
            // 
            this.KeyboardConfig6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig6.FormattingEnabled = true;
            this.KeyboardConfig6.Location = new System.Drawing.Point(257, 70);
            this.KeyboardConfig6.Name = "KeyboardConfig6";
            this.KeyboardConfig6.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig6.TabIndex = 24;
            this.KeyboardConfig6.Tag = "120";
            // 
            // KeyboardConfig4
            // 
            this.KeyboardConfig4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig4.FormattingEnabled = true;
            this.KeyboardConfig4.Location = new System.Drawing.Point(257, 41);
            this.KeyboardConfig4.Name = "KeyboardConfig4";
            this.KeyboardConfig4.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig4.TabIndex = 23;
            this.KeyboardConfig4.Tag = "118";
            // 
            // btnDefaultConfig
            // 
            this.btnDefaultConfig.Location = new System.Drawing.Point(34, 7);
            this.btnDefaultConfig.Name = "btnDefaultConfig";
            this.btnDefaultConfig.Size = new System.Drawing.Size(75, 23);
            this.btnDefaultConfig.TabIndex = 29;
            this.btnDefaultConfig.Text = "重置";
            this.btnDefaultConfig.UseVisualStyleBackColor = true;
            this.btnDefaultConfig.Click += new System.EventHandler(this.btnDefaultConfig_Click);
            // 
            // KeyboardConfig15
            // 
            this.KeyboardConfig15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig15.FormattingEnabled = true;
            this.KeyboardConfig15.Location = new System.Drawing.Point(91, 216);
            this.KeyboardConfig15.Name = "KeyboardConfig15";
            this.KeyboardConfig15.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig15.TabIndex = 31;
            this.KeyboardConfig15.Tag = "122";
            // 
            // KeyboardConfiglabel15
            // 
            this.KeyboardConfiglabel15.AutoSize = true;
            this.KeyboardConfiglabel15.Location = new System.Drawing.Point(32, 220);
            this.KeyboardConfiglabel15.Name = "KeyboardConfiglabel15";
            this.KeyboardConfiglabel15.Size = new System.Drawing.Size(41, 12);
            this.KeyboardConfiglabel15.TabIndex = 30;
            this.KeyboardConfiglabel15.Text = "打印：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSaveChange);
            this.panel1.Controls.Add(this.btnDefaultConfig);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 284);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 38);
            this.panel1.TabIndex = 32;
            // 
            // KeyboardConfiglabel16
            // 
            this.KeyboardConfiglabel16.AutoSize = true;
            this.KeyboardConfiglabel16.Location = new System.Drawing.Point(189, 220);
            this.KeyboardConfiglabel16.Name = "KeyboardConfiglabel16";
            this.KeyboardConfiglabel16.Size = new System.Drawing.Size(65, 12);
            this.KeyboardConfiglabel16.TabIndex = 33;
            this.KeyboardConfiglabel16.Text = "交易暂存：";
            // 
            // KeyboardConfig16
            // 
            this.KeyboardConfig16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig16.FormattingEnabled = true;
            this.KeyboardConfig16.Location = new System.Drawing.Point(256, 216);
            this.KeyboardConfig16.Name = "KeyboardConfig16";
            this.KeyboardConfig16.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig16.TabIndex = 34;
            this.KeyboardConfig16.Tag = "36";
            // 
            // KeyboardConfig17
            // 
            this.KeyboardConfig17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeyboardConfig17.FormattingEnabled = true;
            this.KeyboardConfig17.Location = new System.Drawing.Point(91, 246);
            this.KeyboardConfig17.Name = "KeyboardConfig17";
            this.KeyboardConfig17.Size = new System.Drawing.Size(74, 20);
            this.KeyboardConfig17.TabIndex = 36;
            this.KeyboardConfig17.Tag = "35";
            // 
            // KeyboardConfiglabel17
            // 
            this.KeyboardConfiglabel17.AutoSize = true;
            this.KeyboardConfiglabel17.Location = new System.Drawing.Point(24, 250);
            this.KeyboardConfiglabel17.Name = "KeyboardConfiglabel17";
            this.KeyboardConfiglabel17.Size = new System.Drawing.Size(65, 12);
            this.KeyboardConfiglabel17.TabIndex = 35;
            this.KeyboardConfiglabel17.Text = "交易取出：";
            // 
            // frmKeyboardConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 322);
            this.Controls.Add(this.KeyboardConfig17);
            this.Controls.Add(this.KeyboardConfiglabel17);
            this.Controls.Add(this.KeyboardConfig16);
            this.Controls.Add(this.KeyboardConfiglabel16);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.KeyboardConfig15);
            this.Controls.Add(this.KeyboardConfiglabel15);
            this.Controls.Add(this.KeyboardConfig14);
            this.Controls.Add(this.KeyboardConfig12);
            this.Controls.Add(this.KeyboardConfig10);
            this.Controls.Add(this.KeyboardConfig8);
            this.Controls.Add(this.KeyboardConfig6);
            this.Controls.Add(this.KeyboardConfig4);
            this.Controls.Add(this.KeyboardConfig13);
            this.Controls.Add(this.KeyboardConfig11);
            this.Controls.Add(this.KeyboardConfig9);
            this.Controls.Add(this.KeyboardConfig7);
            this.Controls.Add(this.KeyboardConfig5);
            this.Controls.Add(this.KeyboardConfiglabel14);
            this.Controls.Add(this.KeyboardConfiglabel13);
            this.Controls.Add(this.KeyboardConfiglabel12);
            this.Controls.Add(this.KeyboardConfiglabel11);
            this.Controls.Add(this.KeyboardConfiglabel10);
            this.Controls.Add(this.KeyboardConfiglabel9);
            this.Controls.Add(this.KeyboardConfiglabel8);
            this.Controls.Add(this.KeyboardConfiglabel7);
            this.Controls.Add(this.KeyboardConfiglabel6);
            this.Controls.Add(this.KeyboardConfiglabel5);
            this.Controls.Add(this.KeyboardConfiglabel4);
            this.Controls.Add(this.KeyboardConfig3);
            this.Controls.Add(this.KeyboardConfiglabel3);
            this.Controls.Add(this.KeyboardConfig2);
            this.Controls.Add(this.KeyboardConfiglabel2);
            this.Controls.Add(this.KeyboardConfig1);
            this.Controls.Add(this.KeyboardConfiglabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKeyboardConfiguration";
            this.Text = "快捷键配置";
            this.Load += new System.EventHandler(this.frmKeyboardConfiguration_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label KeyboardConfiglabel1;
        private System.Windows.Forms.ComboBox KeyboardConfig1;
        private System.Windows.Forms.Label KeyboardConfiglabel2;
        private System.Windows.Forms.ComboBox KeyboardConfig2;
        private System.Windows.Forms.Label KeyboardConfiglabel3;
        private System.Windows.Forms.ComboBox KeyboardConfig3;
        private System.Windows.Forms.Label KeyboardConfiglabel4;
        private System.Windows.Forms.Label KeyboardConfiglabel5;
        private System.Windows.Forms.Label KeyboardConfiglabel6;
        private System.Windows.Forms.Label KeyboardConfiglabel7;
        private System.Windows.Forms.Label KeyboardConfiglabel8;
        private System.Windows.Forms.Label KeyboardConfiglabel9;
        private System.Windows.Forms.Label KeyboardConfiglabel10;
        private System.Windows.Forms.Label KeyboardConfiglabel11;
        private System.Windows.Forms.Label KeyboardConfiglabel12;
        private System.Windows.Forms.Label KeyboardConfiglabel13;
        private System.Windows.Forms.Label KeyboardConfiglabel14;
        private System.Windows.Forms.Button btnSaveChange;
        private System.Windows.Forms.ComboBox KeyboardConfig5;
        private System.Windows.Forms.ComboBox KeyboardConfig7;
        private System.Windows.Forms.ComboBox KeyboardConfig9;
        private System.Windows.Forms.ComboBox KeyboardConfig11;
        private System.Windows.Forms.ComboBox KeyboardConfig13;
        private System.Windows.Forms.ComboBox KeyboardConfig14;
        private System.Windows.Forms.ComboBox KeyboardConfig12;
        private System.Windows.Forms.ComboBox KeyboardConfig10;
        private System.Windows.Forms.ComboBox KeyboardConfig8;
        private System.Windows.Forms.ComboBox KeyboardConfig6;
        private System.Windows.Forms.ComboBox KeyboardConfig4;
        private System.Windows.Forms.Button btnDefaultConfig;
        private System.Windows.Forms.ComboBox KeyboardConfig15;
        private System.Windows.Forms.Label KeyboardConfiglabel15;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label KeyboardConfiglabel16;
        private System.Windows.Forms.ComboBox KeyboardConfig16;
        private System.Windows.Forms.ComboBox KeyboardConfig17;
        private System.Windows.Forms.Label KeyboardConfiglabel17;
    }
}
