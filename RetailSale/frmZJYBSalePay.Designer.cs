namespace RetailSale
{
    partial class frmZJYBSalePay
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clr_type = new System.Windows.Forms.Label();
            this.clr_way = new System.Windows.Forms.Label();
            this.clr_optins = new System.Windows.Forms.Label();
            this.medins_setl_id = new System.Windows.Forms.Label();
            this.acct_mulaid_pay = new System.Windows.Forms.Label();
            this.balc = new System.Windows.Forms.Label();
            this.psn_cash_pay = new System.Windows.Forms.Label();
            this.acct_pay = new System.Windows.Forms.Label();
            this.psn_part_amt = new System.Windows.Forms.Label();
            this.fund_pay_sumamt = new System.Windows.Forms.Label();
            this.oth_pay = new System.Windows.Forms.Label();
            this.maf_pay = new System.Windows.Forms.Label();
            this.hifob_pay = new System.Windows.Forms.Label();
            this.hifmi_pay = new System.Windows.Forms.Label();
            this.hifes_pay = new System.Windows.Forms.Label();
            this.cvlserv_pay = new System.Windows.Forms.Label();
            this.pool_prop_selfpay = new System.Windows.Forms.Label();
            this.hifp_pay = new System.Windows.Forms.Label();
            this.act_pay_dedc = new System.Windows.Forms.Label();
            this.inscp_scp_amt = new System.Windows.Forms.Label();
            this.preselfpay_amt = new System.Windows.Forms.Label();
            this.overlmt_selfpay = new System.Windows.Forms.Label();
            this.fulamt_ownpay_amt = new System.Windows.Forms.Label();
            this.medfee_sumamt = new System.Windows.Forms.Label();
            this.med_type = new System.Windows.Forms.Label();
            this.certno = new System.Windows.Forms.Label();
            this.psn_name = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Dgv = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Dgv2 = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clr_type);
            this.groupBox1.Controls.Add(this.clr_way);
            this.groupBox1.Controls.Add(this.clr_optins);
            this.groupBox1.Controls.Add(this.medins_setl_id);
            this.groupBox1.Controls.Add(this.acct_mulaid_pay);
            this.groupBox1.Controls.Add(this.balc);
            this.groupBox1.Controls.Add(this.psn_cash_pay);
            this.groupBox1.Controls.Add(this.acct_pay);
            this.groupBox1.Controls.Add(this.psn_part_amt);
            this.groupBox1.Controls.Add(this.fund_pay_sumamt);
            this.groupBox1.Controls.Add(this.oth_pay);
            this.groupBox1.Controls.Add(this.maf_pay);
            this.groupBox1.Controls.Add(this.hifob_pay);
            this.groupBox1.Controls.Add(this.hifmi_pay);
            this.groupBox1.Controls.Add(this.hifes_pay);
            this.groupBox1.Controls.Add(this.cvlserv_pay);
            this.groupBox1.Controls.Add(this.pool_prop_selfpay);
            this.groupBox1.Controls.Add(this.hifp_pay);
            this.groupBox1.Controls.Add(this.act_pay_dedc);
            this.groupBox1.Controls.Add(this.inscp_scp_amt);
            this.groupBox1.Controls.Add(this.preselfpay_amt);
            this.groupBox1.Controls.Add(this.overlmt_selfpay);
            this.groupBox1.Controls.Add(this.fulamt_ownpay_amt);
            this.groupBox1.Controls.Add(this.medfee_sumamt);
            this.groupBox1.Controls.Add(this.med_type);
            this.groupBox1.Controls.Add(this.certno);
            this.groupBox1.Controls.Add(this.psn_name);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1016, 176);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "结算信息";
            // 
            // clr_type
            // 
            this.clr_type.AutoSize = true;
            this.clr_type.Location = new System.Drawing.Point(764, 134);
            this.clr_type.Name = "clr_type";
            this.clr_type.Size = new System.Drawing.Size(82, 15);
            this.clr_type.TabIndex = 26;
            this.clr_type.Text = "清算类别：";
            // 
            // clr_way
            // 
            this.clr_way.AutoSize = true;
            this.clr_way.Location = new System.Drawing.Point(242, 152);
            this.clr_way.Name = "clr_way";
            this.clr_way.Size = new System.Drawing.Size(82, 15);
            this.clr_way.TabIndex = 25;
            this.clr_way.Text = "清算方式：";
            // 
            // clr_optins
            // 
            this.clr_optins.AutoSize = true;
            this.clr_optins.Location = new System.Drawing.Point(12, 152);
            this.clr_optins.Name = "clr_optins";
            this.clr_optins.Size = new System.Drawing.Size(112, 15);
            this.clr_optins.TabIndex = 24;
            this.clr_optins.Text = "清算经办机构：";
            // 
            // medins_setl_id
            // 
            this.medins_setl_id.AutoSize = true;
            this.medins_setl_id.Location = new System.Drawing.Point(505, 152);
            this.medins_setl_id.Name = "medins_setl_id";
            this.medins_setl_id.Size = new System.Drawing.Size(128, 15);
            this.medins_setl_id.TabIndex = 23;
            this.medins_setl_id.Text = "医药机构结算ID：";
            // 
            // acct_mulaid_pay
            // 
            this.acct_mulaid_pay.AutoSize = true;
            this.acct_mulaid_pay.Location = new System.Drawing.Point(505, 134);
            this.acct_mulaid_pay.Name = "acct_mulaid_pay";
            this.acct_mulaid_pay.Size = new System.Drawing.Size(172, 15);
            this.acct_mulaid_pay.TabIndex = 22;
            this.acct_mulaid_pay.Text = "个人账户共济支付金额：";
            // 
            // balc
            // 
            this.balc.AutoSize = true;
            this.balc.Location = new System.Drawing.Point(242, 134);
            this.balc.Name = "balc";
            this.balc.Size = new System.Drawing.Size(52, 15);
            this.balc.TabIndex = 21;
            this.balc.Text = "余额：";
            // 
            // psn_cash_pay
            // 
            this.psn_cash_pay.AutoSize = true;
            this.psn_cash_pay.Location = new System.Drawing.Point(12, 134);
            this.psn_cash_pay.Name = "psn_cash_pay";
            this.psn_cash_pay.Size = new System.Drawing.Size(112, 15);
            this.psn_cash_pay.TabIndex = 20;
            this.psn_cash_pay.Text = "个人现金支出：";
            // 
            // acct_pay
            // 
            this.acct_pay.AutoSize = true;
            this.acct_pay.Location = new System.Drawing.Point(764, 115);
            this.acct_pay.Name = "acct_pay";
            this.acct_pay.Size = new System.Drawing.Size(112, 15);
            this.acct_pay.TabIndex = 19;
            this.acct_pay.Text = "个人账户支出：";
            // 
            // psn_part_amt
            // 
            this.psn_part_amt.AutoSize = true;
            this.psn_part_amt.Location = new System.Drawing.Point(505, 115);
            this.psn_part_amt.Name = "psn_part_amt";
            this.psn_part_amt.Size = new System.Drawing.Size(127, 15);
            this.psn_part_amt.TabIndex = 18;
            this.psn_part_amt.Text = "个人负担总金额：";
            // 
            // fund_pay_sumamt
            // 
            this.fund_pay_sumamt.AutoSize = true;
            this.fund_pay_sumamt.Location = new System.Drawing.Point(242, 115);
            this.fund_pay_sumamt.Name = "fund_pay_sumamt";
            this.fund_pay_sumamt.Size = new System.Drawing.Size(112, 15);
            this.fund_pay_sumamt.TabIndex = 17;
            this.fund_pay_sumamt.Text = "基金支付总额：";
            // 
            // oth_pay
            // 
            this.oth_pay.AutoSize = true;
            this.oth_pay.Location = new System.Drawing.Point(12, 115);
            this.oth_pay.Name = "oth_pay";
            this.oth_pay.Size = new System.Drawing.Size(82, 15);
            this.oth_pay.TabIndex = 16;
            this.oth_pay.Text = "其他支出：";
            // 
            // maf_pay
            // 
            this.maf_pay.AutoSize = true;
            this.maf_pay.Location = new System.Drawing.Point(764, 94);
            this.maf_pay.Name = "maf_pay";
            this.maf_pay.Size = new System.Drawing.Size(142, 15);
            this.maf_pay.TabIndex = 15;
            this.maf_pay.Text = "医疗救助基金支出：";
            // 
            // hifob_pay
            // 
            this.hifob_pay.AutoSize = true;
            this.hifob_pay.Location = new System.Drawing.Point(505, 94);
            this.hifob_pay.Name = "hifob_pay";
            this.hifob_pay.Size = new System.Drawing.Size(232, 15);
            this.hifob_pay.TabIndex = 14;
            this.hifob_pay.Text = "职工大额医疗费用补助基金支出：";
            // 
            // hifmi_pay
            // 
            this.hifmi_pay.AutoSize = true;
            this.hifmi_pay.Location = new System.Drawing.Point(242, 94);
            this.hifmi_pay.Name = "hifmi_pay";
            this.hifmi_pay.Size = new System.Drawing.Size(172, 15);
            this.hifmi_pay.TabIndex = 13;
            this.hifmi_pay.Text = "居民大病保险资金支出：";
            // 
            // hifes_pay
            // 
            this.hifes_pay.AutoSize = true;
            this.hifes_pay.Location = new System.Drawing.Point(12, 94);
            this.hifes_pay.Name = "hifes_pay";
            this.hifes_pay.Size = new System.Drawing.Size(202, 15);
            this.hifes_pay.TabIndex = 12;
            this.hifes_pay.Text = "企业补充医疗保险基金支出：";
            // 
            // cvlserv_pay
            // 
            this.cvlserv_pay.AutoSize = true;
            this.cvlserv_pay.Location = new System.Drawing.Point(764, 72);
            this.cvlserv_pay.Name = "cvlserv_pay";
            this.cvlserv_pay.Size = new System.Drawing.Size(187, 15);
            this.cvlserv_pay.TabIndex = 11;
            this.cvlserv_pay.Text = "公务员医疗补助资金支出：";
            // 
            // pool_prop_selfpay
            // 
            this.pool_prop_selfpay.AutoSize = true;
            this.pool_prop_selfpay.Location = new System.Drawing.Point(505, 72);
            this.pool_prop_selfpay.Name = "pool_prop_selfpay";
            this.pool_prop_selfpay.Size = new System.Drawing.Size(232, 15);
            this.pool_prop_selfpay.TabIndex = 10;
            this.pool_prop_selfpay.Text = "基本医疗保险统筹基金支付比例：";
            // 
            // hifp_pay
            // 
            this.hifp_pay.AutoSize = true;
            this.hifp_pay.Location = new System.Drawing.Point(242, 72);
            this.hifp_pay.Name = "hifp_pay";
            this.hifp_pay.Size = new System.Drawing.Size(202, 15);
            this.hifp_pay.TabIndex = 9;
            this.hifp_pay.Text = "基本医疗保险统筹基金支出：";
            // 
            // act_pay_dedc
            // 
            this.act_pay_dedc.AutoSize = true;
            this.act_pay_dedc.Location = new System.Drawing.Point(12, 72);
            this.act_pay_dedc.Name = "act_pay_dedc";
            this.act_pay_dedc.Size = new System.Drawing.Size(127, 15);
            this.act_pay_dedc.TabIndex = 8;
            this.act_pay_dedc.Text = "实际支付起付线：";
            // 
            // inscp_scp_amt
            // 
            this.inscp_scp_amt.AutoSize = true;
            this.inscp_scp_amt.Location = new System.Drawing.Point(764, 49);
            this.inscp_scp_amt.Name = "inscp_scp_amt";
            this.inscp_scp_amt.Size = new System.Drawing.Size(142, 15);
            this.inscp_scp_amt.TabIndex = 7;
            this.inscp_scp_amt.Text = "符合政策范围金额：";
            // 
            // preselfpay_amt
            // 
            this.preselfpay_amt.AutoSize = true;
            this.preselfpay_amt.Location = new System.Drawing.Point(505, 49);
            this.preselfpay_amt.Name = "preselfpay_amt";
            this.preselfpay_amt.Size = new System.Drawing.Size(112, 15);
            this.preselfpay_amt.TabIndex = 6;
            this.preselfpay_amt.Text = "先行自付金额：";
            // 
            // overlmt_selfpay
            // 
            this.overlmt_selfpay.AutoSize = true;
            this.overlmt_selfpay.Location = new System.Drawing.Point(242, 49);
            this.overlmt_selfpay.Name = "overlmt_selfpay";
            this.overlmt_selfpay.Size = new System.Drawing.Size(127, 15);
            this.overlmt_selfpay.TabIndex = 5;
            this.overlmt_selfpay.Text = "超限价自费费用：";
            // 
            // fulamt_ownpay_amt
            // 
            this.fulamt_ownpay_amt.AutoSize = true;
            this.fulamt_ownpay_amt.Location = new System.Drawing.Point(12, 49);
            this.fulamt_ownpay_amt.Name = "fulamt_ownpay_amt";
            this.fulamt_ownpay_amt.Size = new System.Drawing.Size(97, 15);
            this.fulamt_ownpay_amt.TabIndex = 4;
            this.fulamt_ownpay_amt.Text = "全自费金额：";
            // 
            // medfee_sumamt
            // 
            this.medfee_sumamt.AutoSize = true;
            this.medfee_sumamt.Location = new System.Drawing.Point(764, 25);
            this.medfee_sumamt.Name = "medfee_sumamt";
            this.medfee_sumamt.Size = new System.Drawing.Size(97, 15);
            this.medfee_sumamt.TabIndex = 3;
            this.medfee_sumamt.Text = "医疗费总额：";
            // 
            // med_type
            // 
            this.med_type.AutoSize = true;
            this.med_type.Location = new System.Drawing.Point(505, 25);
            this.med_type.Name = "med_type";
            this.med_type.Size = new System.Drawing.Size(82, 15);
            this.med_type.TabIndex = 2;
            this.med_type.Text = "医疗类别：";
            // 
            // certno
            // 
            this.certno.AutoSize = true;
            this.certno.Location = new System.Drawing.Point(242, 25);
            this.certno.Name = "certno";
            this.certno.Size = new System.Drawing.Size(82, 15);
            this.certno.TabIndex = 1;
            this.certno.Text = "证件号码：";
            // 
            // psn_name
            // 
            this.psn_name.AutoSize = true;
            this.psn_name.Location = new System.Drawing.Point(12, 25);
            this.psn_name.Name = "psn_name";
            this.psn_name.Size = new System.Drawing.Size(82, 15);
            this.psn_name.TabIndex = 0;
            this.psn_name.Text = "人员姓名：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Dgv);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 176);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1016, 204);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "结算基金分项信息";
            // 
            // Dgv
            // 
            this.Dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dgv.Location = new System.Drawing.Point(3, 21);
            this.Dgv.Name = "Dgv";
            this.Dgv.RowHeadersWidth = 51;
            this.Dgv.RowTemplate.Height = 27;
            this.Dgv.Size = new System.Drawing.Size(1010, 180);
            this.Dgv.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 547);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 42);
            this.panel1.TabIndex = 2;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(903, 7);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 29);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Dgv2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 380);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1016, 167);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "明细分割信息";
            // 
            // Dgv2
            // 
            this.Dgv2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dgv2.Location = new System.Drawing.Point(3, 21);
            this.Dgv2.Name = "Dgv2";
            this.Dgv2.RowHeadersWidth = 51;
            this.Dgv2.RowTemplate.Height = 27;
            this.Dgv2.Size = new System.Drawing.Size(1010, 143);
            this.Dgv2.TabIndex = 0;
            // 
            // frmZJYBSalePay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 589);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmZJYBSalePay";
            this.Text = "结算信息确认";
            this.Load += new System.EventHandler(this.frmZJYBSalePay_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Label psn_name;
        private System.Windows.Forms.Label certno;
        private System.Windows.Forms.Label clr_type;
        private System.Windows.Forms.Label clr_way;
        private System.Windows.Forms.Label clr_optins;
        private System.Windows.Forms.Label medins_setl_id;
        private System.Windows.Forms.Label acct_mulaid_pay;
        private System.Windows.Forms.Label balc;
        private System.Windows.Forms.Label psn_cash_pay;
        private System.Windows.Forms.Label acct_pay;
        private System.Windows.Forms.Label psn_part_amt;
        private System.Windows.Forms.Label fund_pay_sumamt;
        private System.Windows.Forms.Label oth_pay;
        private System.Windows.Forms.Label maf_pay;
        private System.Windows.Forms.Label hifob_pay;
        private System.Windows.Forms.Label hifmi_pay;
        private System.Windows.Forms.Label hifes_pay;
        private System.Windows.Forms.Label cvlserv_pay;
        private System.Windows.Forms.Label pool_prop_selfpay;
        private System.Windows.Forms.Label hifp_pay;
        private System.Windows.Forms.Label act_pay_dedc;
        private System.Windows.Forms.Label inscp_scp_amt;
        private System.Windows.Forms.Label preselfpay_amt;
        private System.Windows.Forms.Label overlmt_selfpay;
        private System.Windows.Forms.Label fulamt_ownpay_amt;
        private System.Windows.Forms.Label medfee_sumamt;
        private System.Windows.Forms.Label med_type;
        private System.Windows.Forms.DataGridView Dgv;
        private System.Windows.Forms.DataGridView Dgv2;
    }
}
