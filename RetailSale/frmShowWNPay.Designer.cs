namespace RetailSale
{
    partial class frmShowWNPay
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BNMBYBFYLJ = new System.Windows.Forms.Label();
            this.BNTBYBFYLJ = new System.Windows.Forms.Label();
            this.BNZYYBFYLJ = new System.Windows.Forms.Label();
            this.FJRYLB = new System.Windows.Forms.Label();
            this.BNZYCS = new System.Windows.Forms.Label();
            this.BHTSBZQFXLJ = new System.Windows.Forms.Label();
            this.BNDBJZZFLJ = new System.Windows.Forms.Label();
            this.BNTCJJZFLJ = new System.Windows.Forms.Label();
            this.YBBNTSBZQFXLJ = new System.Windows.Forms.Label();
            this.LNZHYE = new System.Windows.Forms.Label();
            this.BNZHYE = new System.Windows.Forms.Label();
            this.BNMZYBLJ = new System.Windows.Forms.Label();
            this.YLRYLBMC = new System.Windows.Forms.Label();
            this.YLRYLB = new System.Windows.Forms.Label();
            this.RYXZ = new System.Windows.Forms.Label();
            this.YBSZDBH = new System.Windows.Forms.Label();
            this.KH = new System.Windows.Forms.Label();
            this.BRDW = new System.Windows.Forms.Label();
            this.ZJBH = new System.Windows.Forms.Label();
            this.ZJLX = new System.Windows.Forms.Label();
            this.CSRQ = new System.Windows.Forms.Label();
            this.GRBH = new System.Windows.Forms.Label();
            this.XB = new System.Windows.Forms.Label();
            this.XM = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.GRABLZF = new System.Windows.Forms.Label();
            this.JSHLNGZYE = new System.Windows.Forms.Label();
            this.JSHDNGZYE = new System.Windows.Forms.Label();
            this.TGJJ = new System.Windows.Forms.Label();
            this.SYJJ = new System.Windows.Forms.Label();
            this.GHBZ = new System.Windows.Forms.Label();
            this.HMZF = new System.Windows.Forms.Label();
            this.GZGJ = new System.Windows.Forms.Label();
            this.DDQXFJE = new System.Windows.Forms.Label();
            this.ZWZLJE = new System.Windows.Forms.Label();
            this.MZBZJE = new System.Windows.Forms.Label();
            this.LMJE = new System.Windows.Forms.Label();
            this.EYJE = new System.Windows.Forms.Label();
            this.LXJE = new System.Windows.Forms.Label();
            this.GBJE = new System.Windows.Forms.Label();
            this.JZJE = new System.Windows.Forms.Label();
            this.BXJE = new System.Windows.Forms.Label();
            this.XJJE = new System.Windows.Forms.Label();
            this.LNZH = new System.Windows.Forms.Label();
            this.DNZH = new System.Windows.Forms.Label();
            this.DBJE = new System.Windows.Forms.Label();
            this.TCJE = new System.Windows.Forms.Label();
            this.QFXSY = new System.Windows.Forms.Label();
            this.YBJE = new System.Windows.Forms.Label();
            this.ZLJE = new System.Windows.Forms.Label();
            this.ZFJE = new System.Windows.Forms.Label();
            this.ZJE = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BNMBYBFYLJ);
            this.groupBox1.Controls.Add(this.BNTBYBFYLJ);
            this.groupBox1.Controls.Add(this.BNZYYBFYLJ);
            this.groupBox1.Controls.Add(this.FJRYLB);
            this.groupBox1.Controls.Add(this.BNZYCS);
            this.groupBox1.Controls.Add(this.BHTSBZQFXLJ);
            this.groupBox1.Controls.Add(this.BNDBJZZFLJ);
            this.groupBox1.Controls.Add(this.BNTCJJZFLJ);
            this.groupBox1.Controls.Add(this.YBBNTSBZQFXLJ);
            this.groupBox1.Controls.Add(this.LNZHYE);
            this.groupBox1.Controls.Add(this.BNZHYE);
            this.groupBox1.Controls.Add(this.BNMZYBLJ);
            this.groupBox1.Controls.Add(this.YLRYLBMC);
            this.groupBox1.Controls.Add(this.YLRYLB);
            this.groupBox1.Controls.Add(this.RYXZ);
            this.groupBox1.Controls.Add(this.YBSZDBH);
            this.groupBox1.Controls.Add(this.KH);
            this.groupBox1.Controls.Add(this.BRDW);
            this.groupBox1.Controls.Add(this.ZJBH);
            this.groupBox1.Controls.Add(this.ZJLX);
            this.groupBox1.Controls.Add(this.CSRQ);
            this.groupBox1.Controls.Add(this.GRBH);
            this.groupBox1.Controls.Add(this.XB);
            this.groupBox1.Controls.Add(this.XM);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "病人信息";
            // 
            // BNMBYBFYLJ
            // 
            this.BNMBYBFYLJ.AutoSize = true;
            this.BNMBYBFYLJ.Location = new System.Drawing.Point(402, 137);
            this.BNMBYBFYLJ.Name = "BNMBYBFYLJ";
            this.BNMBYBFYLJ.Size = new System.Drawing.Size(161, 12);
            this.BNMBYBFYLJ.TabIndex = 23;
            this.BNMBYBFYLJ.Text = "本年慢病门诊医保费用累计：";
            // 
            // BNTBYBFYLJ
            // 
            this.BNTBYBFYLJ.AutoSize = true;
            this.BNTBYBFYLJ.Location = new System.Drawing.Point(19, 137);
            this.BNTBYBFYLJ.Name = "BNTBYBFYLJ";
            this.BNTBYBFYLJ.Size = new System.Drawing.Size(161, 12);
            this.BNTBYBFYLJ.TabIndex = 22;
            this.BNTBYBFYLJ.Text = "本年特病门诊医保费用累计：";
            // 
            // BNZYYBFYLJ
            // 
            this.BNZYYBFYLJ.AutoSize = true;
            this.BNZYYBFYLJ.Location = new System.Drawing.Point(402, 117);
            this.BNZYYBFYLJ.Name = "BNZYYBFYLJ";
            this.BNZYYBFYLJ.Size = new System.Drawing.Size(137, 12);
            this.BNZYYBFYLJ.TabIndex = 21;
            this.BNZYYBFYLJ.Text = "本年住院医保费用累计：";
            // 
            // FJRYLB
            // 
            this.FJRYLB.AutoSize = true;
            this.FJRYLB.Location = new System.Drawing.Point(219, 117);
            this.FJRYLB.Name = "FJRYLB";
            this.FJRYLB.Size = new System.Drawing.Size(89, 12);
            this.FJRYLB.TabIndex = 20;
            this.FJRYLB.Text = "附加人员类别：";
            // 
            // BNZYCS
            // 
            this.BNZYCS.AutoSize = true;
            this.BNZYCS.Location = new System.Drawing.Point(19, 117);
            this.BNZYCS.Name = "BNZYCS";
            this.BNZYCS.Size = new System.Drawing.Size(89, 12);
            this.BNZYCS.TabIndex = 19;
            this.BNZYCS.Text = "本年住院次数：";
            // 
            // BHTSBZQFXLJ
            // 
            this.BHTSBZQFXLJ.AutoSize = true;
            this.BHTSBZQFXLJ.Location = new System.Drawing.Point(402, 97);
            this.BHTSBZQFXLJ.Name = "BHTSBZQFXLJ";
            this.BHTSBZQFXLJ.Size = new System.Drawing.Size(137, 12);
            this.BHTSBZQFXLJ.TabIndex = 18;
            this.BHTSBZQFXLJ.Text = "本年特使病种支付累计：";
            // 
            // BNDBJZZFLJ
            // 
            this.BNDBJZZFLJ.AutoSize = true;
            this.BNDBJZZFLJ.Location = new System.Drawing.Point(219, 97);
            this.BNDBJZZFLJ.Name = "BNDBJZZFLJ";
            this.BNDBJZZFLJ.Size = new System.Drawing.Size(113, 12);
            this.BNDBJZZFLJ.TabIndex = 17;
            this.BNDBJZZFLJ.Text = "本年救助支付累计：";
            // 
            // BNTCJJZFLJ
            // 
            this.BNTCJJZFLJ.AutoSize = true;
            this.BNTCJJZFLJ.Location = new System.Drawing.Point(19, 97);
            this.BNTCJJZFLJ.Name = "BNTCJJZFLJ";
            this.BNTCJJZFLJ.Size = new System.Drawing.Size(113, 12);
            this.BNTCJJZFLJ.TabIndex = 16;
            this.BNTCJJZFLJ.Text = "本年统筹支付累计：";
            // 
            // YBBNTSBZQFXLJ
            // 
            this.YBBNTSBZQFXLJ.AutoSize = true;
            this.YBBNTSBZQFXLJ.Location = new System.Drawing.Point(574, 77);
            this.YBBNTSBZQFXLJ.Name = "YBBNTSBZQFXLJ";
            this.YBBNTSBZQFXLJ.Size = new System.Drawing.Size(125, 12);
            this.YBBNTSBZQFXLJ.TabIndex = 15;
            this.YBBNTSBZQFXLJ.Text = "进入统筹医疗费累计：";
            // 
            // LNZHYE
            // 
            this.LNZHYE.AutoSize = true;
            this.LNZHYE.Location = new System.Drawing.Point(402, 77);
            this.LNZHYE.Name = "LNZHYE";
            this.LNZHYE.Size = new System.Drawing.Size(89, 12);
            this.LNZHYE.TabIndex = 14;
            this.LNZHYE.Text = "历年账户余额：";
            // 
            // BNZHYE
            // 
            this.BNZHYE.AutoSize = true;
            this.BNZHYE.Location = new System.Drawing.Point(219, 77);
            this.BNZHYE.Name = "BNZHYE";
            this.BNZHYE.Size = new System.Drawing.Size(89, 12);
            this.BNZHYE.TabIndex = 13;
            this.BNZHYE.Text = "本年账户余额：";
            // 
            // BNMZYBLJ
            // 
            this.BNMZYBLJ.AutoSize = true;
            this.BNMZYBLJ.Location = new System.Drawing.Point(19, 77);
            this.BNMZYBLJ.Name = "BNMZYBLJ";
            this.BNMZYBLJ.Size = new System.Drawing.Size(113, 12);
            this.BNMZYBLJ.TabIndex = 12;
            this.BNMZYBLJ.Text = "本年帐户支付累计：";
            // 
            // YLRYLBMC
            // 
            this.YLRYLBMC.AutoSize = true;
            this.YLRYLBMC.Location = new System.Drawing.Point(574, 57);
            this.YLRYLBMC.Name = "YLRYLBMC";
            this.YLRYLBMC.Size = new System.Drawing.Size(113, 12);
            this.YLRYLBMC.TabIndex = 11;
            this.YLRYLBMC.Text = "医疗人员类别名称：";
            // 
            // YLRYLB
            // 
            this.YLRYLB.AutoSize = true;
            this.YLRYLB.Location = new System.Drawing.Point(402, 57);
            this.YLRYLB.Name = "YLRYLB";
            this.YLRYLB.Size = new System.Drawing.Size(89, 12);
            this.YLRYLB.TabIndex = 10;
            this.YLRYLB.Text = "医疗人员类别：";
            // 
            // RYXZ
            // 
            this.RYXZ.AutoSize = true;
            this.RYXZ.Location = new System.Drawing.Point(219, 57);
            this.RYXZ.Name = "RYXZ";
            this.RYXZ.Size = new System.Drawing.Size(65, 12);
            this.RYXZ.TabIndex = 9;
            this.RYXZ.Text = "人员性质：";
            // 
            // YBSZDBH
            // 
            this.YBSZDBH.AutoSize = true;
            this.YBSZDBH.Location = new System.Drawing.Point(19, 57);
            this.YBSZDBH.Name = "YBSZDBH";
            this.YBSZDBH.Size = new System.Drawing.Size(101, 12);
            this.YBSZDBH.TabIndex = 8;
            this.YBSZDBH.Text = "医保所在地编号：";
            // 
            // KH
            // 
            this.KH.AutoSize = true;
            this.KH.Location = new System.Drawing.Point(574, 37);
            this.KH.Name = "KH";
            this.KH.Size = new System.Drawing.Size(65, 12);
            this.KH.TabIndex = 7;
            this.KH.Text = "医保卡号：";
            // 
            // BRDW
            // 
            this.BRDW.AutoSize = true;
            this.BRDW.Location = new System.Drawing.Point(402, 37);
            this.BRDW.Name = "BRDW";
            this.BRDW.Size = new System.Drawing.Size(65, 12);
            this.BRDW.TabIndex = 6;
            this.BRDW.Text = "病人单位：";
            // 
            // ZJBH
            // 
            this.ZJBH.AutoSize = true;
            this.ZJBH.Location = new System.Drawing.Point(219, 37);
            this.ZJBH.Name = "ZJBH";
            this.ZJBH.Size = new System.Drawing.Size(65, 12);
            this.ZJBH.TabIndex = 5;
            this.ZJBH.Text = "证件号码：";
            // 
            // ZJLX
            // 
            this.ZJLX.AutoSize = true;
            this.ZJLX.Location = new System.Drawing.Point(19, 37);
            this.ZJLX.Name = "ZJLX";
            this.ZJLX.Size = new System.Drawing.Size(65, 12);
            this.ZJLX.TabIndex = 4;
            this.ZJLX.Text = "证件类型：";
            // 
            // CSRQ
            // 
            this.CSRQ.AutoSize = true;
            this.CSRQ.Location = new System.Drawing.Point(574, 17);
            this.CSRQ.Name = "CSRQ";
            this.CSRQ.Size = new System.Drawing.Size(65, 12);
            this.CSRQ.TabIndex = 3;
            this.CSRQ.Text = "出生日期：";
            // 
            // GRBH
            // 
            this.GRBH.AutoSize = true;
            this.GRBH.Location = new System.Drawing.Point(402, 17);
            this.GRBH.Name = "GRBH";
            this.GRBH.Size = new System.Drawing.Size(65, 12);
            this.GRBH.TabIndex = 2;
            this.GRBH.Text = "个人编号：";
            // 
            // XB
            // 
            this.XB.AutoSize = true;
            this.XB.Location = new System.Drawing.Point(219, 17);
            this.XB.Name = "XB";
            this.XB.Size = new System.Drawing.Size(41, 12);
            this.XB.TabIndex = 1;
            this.XB.Text = "性别：";
            // 
            // XM
            // 
            this.XM.AutoSize = true;
            this.XM.Location = new System.Drawing.Point(19, 17);
            this.XM.Name = "XM";
            this.XM.Size = new System.Drawing.Size(41, 12);
            this.XM.TabIndex = 0;
            this.XM.Text = "姓名：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.GRABLZF);
            this.groupBox2.Controls.Add(this.JSHLNGZYE);
            this.groupBox2.Controls.Add(this.JSHDNGZYE);
            this.groupBox2.Controls.Add(this.TGJJ);
            this.groupBox2.Controls.Add(this.SYJJ);
            this.groupBox2.Controls.Add(this.GHBZ);
            this.groupBox2.Controls.Add(this.HMZF);
            this.groupBox2.Controls.Add(this.GZGJ);
            this.groupBox2.Controls.Add(this.DDQXFJE);
            this.groupBox2.Controls.Add(this.ZWZLJE);
            this.groupBox2.Controls.Add(this.MZBZJE);
            this.groupBox2.Controls.Add(this.LMJE);
            this.groupBox2.Controls.Add(this.EYJE);
            this.groupBox2.Controls.Add(this.LXJE);
            this.groupBox2.Controls.Add(this.GBJE);
            this.groupBox2.Controls.Add(this.JZJE);
            this.groupBox2.Controls.Add(this.BXJE);
            this.groupBox2.Controls.Add(this.XJJE);
            this.groupBox2.Controls.Add(this.LNZH);
            this.groupBox2.Controls.Add(this.DNZH);
            this.groupBox2.Controls.Add(this.DBJE);
            this.groupBox2.Controls.Add(this.TCJE);
            this.groupBox2.Controls.Add(this.QFXSY);
            this.groupBox2.Controls.Add(this.YBJE);
            this.groupBox2.Controls.Add(this.ZLJE);
            this.groupBox2.Controls.Add(this.ZFJE);
            this.groupBox2.Controls.Add(this.ZJE);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(784, 162);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "本地医保结算信息";
            // 
            // GRABLZF
            // 
            this.GRABLZF.AutoSize = true;
            this.GRABLZF.Location = new System.Drawing.Point(574, 138);
            this.GRABLZF.Name = "GRABLZF";
            this.GRABLZF.Size = new System.Drawing.Size(101, 12);
            this.GRABLZF.TabIndex = 34;
            this.GRABLZF.Text = "个人按比例自负：";
            // 
            // JSHLNGZYE
            // 
            this.JSHLNGZYE.AutoSize = true;
            this.JSHLNGZYE.Location = new System.Drawing.Point(219, 138);
            this.JSHLNGZYE.Name = "JSHLNGZYE";
            this.JSHLNGZYE.Size = new System.Drawing.Size(125, 12);
            this.JSHLNGZYE.TabIndex = 33;
            this.JSHLNGZYE.Text = "结算后历年个账余额：";
            // 
            // JSHDNGZYE
            // 
            this.JSHDNGZYE.AutoSize = true;
            this.JSHDNGZYE.Location = new System.Drawing.Point(12, 138);
            this.JSHDNGZYE.Name = "JSHDNGZYE";
            this.JSHDNGZYE.Size = new System.Drawing.Size(125, 12);
            this.JSHDNGZYE.TabIndex = 32;
            this.JSHDNGZYE.Text = "结算后当年个账余额：";
            // 
            // TGJJ
            // 
            this.TGJJ.AutoSize = true;
            this.TGJJ.Location = new System.Drawing.Point(574, 118);
            this.TGJJ.Name = "TGJJ";
            this.TGJJ.Size = new System.Drawing.Size(89, 12);
            this.TGJJ.TabIndex = 31;
            this.TGJJ.Text = "托管基金金额：";
            // 
            // SYJJ
            // 
            this.SYJJ.AutoSize = true;
            this.SYJJ.Location = new System.Drawing.Point(402, 118);
            this.SYJJ.Name = "SYJJ";
            this.SYJJ.Size = new System.Drawing.Size(89, 12);
            this.SYJJ.TabIndex = 30;
            this.SYJJ.Text = "生育基金金额：";
            // 
            // GHBZ
            // 
            this.GHBZ.AutoSize = true;
            this.GHBZ.Location = new System.Drawing.Point(219, 118);
            this.GHBZ.Name = "GHBZ";
            this.GHBZ.Size = new System.Drawing.Size(89, 12);
            this.GHBZ.TabIndex = 29;
            this.GHBZ.Text = "工会补助金额：";
            // 
            // HMZF
            // 
            this.HMZF.AutoSize = true;
            this.HMZF.Location = new System.Drawing.Point(12, 118);
            this.HMZF.Name = "HMZF";
            this.HMZF.Size = new System.Drawing.Size(65, 12);
            this.HMZF.TabIndex = 28;
            this.HMZF.Text = "惠民金额：";
            // 
            // GZGJ
            // 
            this.GZGJ.AutoSize = true;
            this.GZGJ.Location = new System.Drawing.Point(574, 98);
            this.GZGJ.Name = "GZGJ";
            this.GZGJ.Size = new System.Drawing.Size(113, 12);
            this.GZGJ.TabIndex = 27;
            this.GZGJ.Text = "家庭个账共济金额：";
            // 
            // DDQXFJE
            // 
            this.DDQXFJE.AutoSize = true;
            this.DDQXFJE.Location = new System.Drawing.Point(402, 98);
            this.DDQXFJE.Name = "DDQXFJE";
            this.DDQXFJE.Size = new System.Drawing.Size(101, 12);
            this.DDQXFJE.TabIndex = 26;
            this.DDQXFJE.Text = "等待期先付金额：";
            // 
            // ZWZLJE
            // 
            this.ZWZLJE.AutoSize = true;
            this.ZWZLJE.Location = new System.Drawing.Point(219, 98);
            this.ZWZLJE.Name = "ZWZLJE";
            this.ZWZLJE.Size = new System.Drawing.Size(89, 12);
            this.ZWZLJE.TabIndex = 25;
            this.ZWZLJE.Text = "转外自理金额：";
            // 
            // MZBZJE
            // 
            this.MZBZJE.AutoSize = true;
            this.MZBZJE.Location = new System.Drawing.Point(12, 98);
            this.MZBZJE.Name = "MZBZJE";
            this.MZBZJE.Size = new System.Drawing.Size(113, 12);
            this.MZBZJE.TabIndex = 24;
            this.MZBZJE.Text = "民政补助基金金额：";
            // 
            // LMJE
            // 
            this.LMJE.AutoSize = true;
            this.LMJE.Location = new System.Drawing.Point(574, 78);
            this.LMJE.Name = "LMJE";
            this.LMJE.Size = new System.Drawing.Size(89, 12);
            this.LMJE.TabIndex = 23;
            this.LMJE.Text = "劳模基金金额：";
            // 
            // EYJE
            // 
            this.EYJE.AutoSize = true;
            this.EYJE.Location = new System.Drawing.Point(402, 78);
            this.EYJE.Name = "EYJE";
            this.EYJE.Size = new System.Drawing.Size(89, 12);
            this.EYJE.TabIndex = 22;
            this.EYJE.Text = "二乙基金金额：";
            // 
            // LXJE
            // 
            this.LXJE.AutoSize = true;
            this.LXJE.Location = new System.Drawing.Point(219, 78);
            this.LXJE.Name = "LXJE";
            this.LXJE.Size = new System.Drawing.Size(89, 12);
            this.LXJE.TabIndex = 21;
            this.LXJE.Text = "离休基金金额：";
            // 
            // GBJE
            // 
            this.GBJE.AutoSize = true;
            this.GBJE.Location = new System.Drawing.Point(12, 78);
            this.GBJE.Name = "GBJE";
            this.GBJE.Size = new System.Drawing.Size(89, 12);
            this.GBJE.TabIndex = 20;
            this.GBJE.Text = "公补基金金额：";
            // 
            // JZJE
            // 
            this.JZJE.AutoSize = true;
            this.JZJE.Location = new System.Drawing.Point(574, 58);
            this.JZJE.Name = "JZJE";
            this.JZJE.Size = new System.Drawing.Size(65, 12);
            this.JZJE.TabIndex = 19;
            this.JZJE.Text = "救助金额：";
            // 
            // BXJE
            // 
            this.BXJE.AutoSize = true;
            this.BXJE.Location = new System.Drawing.Point(402, 58);
            this.BXJE.Name = "BXJE";
            this.BXJE.Size = new System.Drawing.Size(65, 12);
            this.BXJE.TabIndex = 18;
            this.BXJE.Text = "报销金额：";
            // 
            // XJJE
            // 
            this.XJJE.AutoSize = true;
            this.XJJE.Location = new System.Drawing.Point(219, 58);
            this.XJJE.Name = "XJJE";
            this.XJJE.Size = new System.Drawing.Size(65, 12);
            this.XJJE.TabIndex = 17;
            this.XJJE.Text = "现金金额：";
            // 
            // LNZH
            // 
            this.LNZH.AutoSize = true;
            this.LNZH.Location = new System.Drawing.Point(12, 58);
            this.LNZH.Name = "LNZH";
            this.LNZH.Size = new System.Drawing.Size(65, 12);
            this.LNZH.TabIndex = 16;
            this.LNZH.Text = "历年账户：";
            // 
            // DNZH
            // 
            this.DNZH.AutoSize = true;
            this.DNZH.Location = new System.Drawing.Point(574, 38);
            this.DNZH.Name = "DNZH";
            this.DNZH.Size = new System.Drawing.Size(65, 12);
            this.DNZH.TabIndex = 15;
            this.DNZH.Text = "当年账户：";
            // 
            // DBJE
            // 
            this.DBJE.AutoSize = true;
            this.DBJE.Location = new System.Drawing.Point(402, 38);
            this.DBJE.Name = "DBJE";
            this.DBJE.Size = new System.Drawing.Size(65, 12);
            this.DBJE.TabIndex = 12;
            this.DBJE.Text = "大病金额：";
            // 
            // TCJE
            // 
            this.TCJE.AutoSize = true;
            this.TCJE.Location = new System.Drawing.Point(219, 38);
            this.TCJE.Name = "TCJE";
            this.TCJE.Size = new System.Drawing.Size(65, 12);
            this.TCJE.TabIndex = 10;
            this.TCJE.Text = "统筹金额：";
            // 
            // QFXSY
            // 
            this.QFXSY.AutoSize = true;
            this.QFXSY.Location = new System.Drawing.Point(12, 38);
            this.QFXSY.Name = "QFXSY";
            this.QFXSY.Size = new System.Drawing.Size(77, 12);
            this.QFXSY.TabIndex = 8;
            this.QFXSY.Text = "起付线使用：";
            // 
            // YBJE
            // 
            this.YBJE.AutoSize = true;
            this.YBJE.Location = new System.Drawing.Point(574, 18);
            this.YBJE.Name = "YBJE";
            this.YBJE.Size = new System.Drawing.Size(65, 12);
            this.YBJE.TabIndex = 6;
            this.YBJE.Text = "医保金额：";
            // 
            // ZLJE
            // 
            this.ZLJE.AutoSize = true;
            this.ZLJE.Location = new System.Drawing.Point(402, 18);
            this.ZLJE.Name = "ZLJE";
            this.ZLJE.Size = new System.Drawing.Size(65, 12);
            this.ZLJE.TabIndex = 4;
            this.ZLJE.Text = "自理金额：";
            // 
            // ZFJE
            // 
            this.ZFJE.AutoSize = true;
            this.ZFJE.Location = new System.Drawing.Point(219, 18);
            this.ZFJE.Name = "ZFJE";
            this.ZFJE.Size = new System.Drawing.Size(65, 12);
            this.ZFJE.TabIndex = 2;
            this.ZFJE.Text = "自费金额：";
            // 
            // ZJE
            // 
            this.ZJE.AutoSize = true;
            this.ZJE.Location = new System.Drawing.Point(12, 18);
            this.ZJE.Name = "ZJE";
            this.ZJE.Size = new System.Drawing.Size(53, 12);
            this.ZJE.TabIndex = 0;
            this.ZJE.Text = "总金额：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.label38);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.label34);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 322);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(784, 36);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "异地医保结算信息";
            this.groupBox3.Visible = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(381, 68);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(89, 12);
            this.label42.TabIndex = 14;
            this.label42.Text = "劳模基金支付：";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(202, 68);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 13;
            this.label41.Text = "离休金额：";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(20, 69);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(89, 12);
            this.label40.TabIndex = 12;
            this.label40.Text = "二乙基金支付：";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(559, 53);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(101, 12);
            this.label39.TabIndex = 11;
            this.label39.Text = "公务员补助金额：";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(379, 53);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(65, 12);
            this.label38.TabIndex = 10;
            this.label38.Text = "大病金额：";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(200, 53);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 12);
            this.label37.TabIndex = 9;
            this.label37.Text = "当年账户：";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(18, 53);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(65, 12);
            this.label36.TabIndex = 8;
            this.label36.Text = "历年账户：";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(557, 37);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(65, 12);
            this.label35.TabIndex = 7;
            this.label35.Text = "统筹金额：";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(377, 37);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(65, 12);
            this.label34.TabIndex = 6;
            this.label34.Text = "现金金额：";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(198, 36);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(65, 12);
            this.label33.TabIndex = 5;
            this.label33.Text = "报销金额：";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(16, 37);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(77, 12);
            this.label32.TabIndex = 4;
            this.label32.Text = "起付线使用：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(555, 20);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 3;
            this.label31.Text = "转院自费：";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(377, 21);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 12);
            this.label30.TabIndex = 2;
            this.label30.Text = "自理总额：";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(196, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 1;
            this.label29.Text = "自费总额：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(14, 21);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 0;
            this.label28.Text = "总金额：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 320);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 36);
            this.panel1.TabIndex = 3;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(683, 8);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // frmShowWNPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 356);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmShowWNPay";
            this.Text = "医保结算预览";
            this.Load += new System.EventHandler(this.frmShowWNPay_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label ZJE;
        private System.Windows.Forms.Label ZFJE;
        private System.Windows.Forms.Label GRABLZF;
        private System.Windows.Forms.Label JSHLNGZYE;
        private System.Windows.Forms.Label JSHDNGZYE;
        private System.Windows.Forms.Label TGJJ;
        private System.Windows.Forms.Label SYJJ;
        private System.Windows.Forms.Label GHBZ;
        private System.Windows.Forms.Label HMZF;
        private System.Windows.Forms.Label GZGJ;
        private System.Windows.Forms.Label DDQXFJE;
        private System.Windows.Forms.Label ZWZLJE;
        private System.Windows.Forms.Label MZBZJE;
        private System.Windows.Forms.Label LMJE;
        private System.Windows.Forms.Label EYJE;
        private System.Windows.Forms.Label LXJE;
        private System.Windows.Forms.Label GBJE;
        private System.Windows.Forms.Label JZJE;
        private System.Windows.Forms.Label BXJE;
        private System.Windows.Forms.Label XJJE;
        private System.Windows.Forms.Label LNZH;
        private System.Windows.Forms.Label DNZH;
        private System.Windows.Forms.Label DBJE;
        private System.Windows.Forms.Label TCJE;
        private System.Windows.Forms.Label QFXSY;
        private System.Windows.Forms.Label YBJE;
        private System.Windows.Forms.Label ZLJE;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label BNMBYBFYLJ;
        private System.Windows.Forms.Label BNTBYBFYLJ;
        private System.Windows.Forms.Label BNZYYBFYLJ;
        private System.Windows.Forms.Label FJRYLB;
        private System.Windows.Forms.Label BNZYCS;
        private System.Windows.Forms.Label BHTSBZQFXLJ;
        private System.Windows.Forms.Label BNDBJZZFLJ;
        private System.Windows.Forms.Label BNTCJJZFLJ;
        private System.Windows.Forms.Label YBBNTSBZQFXLJ;
        private System.Windows.Forms.Label LNZHYE;
        private System.Windows.Forms.Label BNZHYE;
        private System.Windows.Forms.Label BNMZYBLJ;
        private System.Windows.Forms.Label YLRYLBMC;
        private System.Windows.Forms.Label YLRYLB;
        private System.Windows.Forms.Label RYXZ;
        private System.Windows.Forms.Label YBSZDBH;
        private System.Windows.Forms.Label KH;
        private System.Windows.Forms.Label BRDW;
        private System.Windows.Forms.Label ZJBH;
        private System.Windows.Forms.Label ZJLX;
        private System.Windows.Forms.Label CSRQ;
        private System.Windows.Forms.Label GRBH;
        private System.Windows.Forms.Label XB;
        private System.Windows.Forms.Label XM;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSubmit;
    }
}
