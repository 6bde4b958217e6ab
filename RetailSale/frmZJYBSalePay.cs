/*
 * Shows a settlement result for the user to confirm before payment is treated as accepted. The
 * caller puts a JSON response string in ret before the form loads. On Load the form parses it and
 * reads the output object. Each setlinfo value is appended to the label whose Name equals its key,
 * and the setldetail and detlcutinfo arrays are shown in the two grids. Only the 确定 button sets
 * IsPay, so the caller can read IsPay, and setlinfo, after the form closes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pin.WinForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RetailSale
{
    public partial class frmZJYBSalePay : BaseForm
    {
        /// <summary>
        /// Becomes true only through btnSubmit_Click; closing the form any other way leaves it
        /// false.
        /// </summary>
        public bool IsPay = false;
        /// <summary>
        /// Raw JSON response text; it must hold output.setlinfo, output.setldetail and
        /// output.detlcutinfo when Load runs.
        /// </summary>
        public string ret;
        /// <summary>
        /// Filled during Load with the output.setlinfo object, so it is null until the form has
        /// loaded.
        /// </summary>
        public JObject setlinfo;
        public frmZJYBSalePay()
        {
            InitializeComponent();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            IsPay = true;
            this.Close();
        }

        private void frmZJYBSalePay_Load(object sender, EventArgs e)
        {
            // The type test below compares the exact runtime type name, so it picks only plain
            // Label controls and would skip any subclass of Label.
            JObject jb = JObject.Parse(ret);
            //设置界面
            Dictionary<string, Control> pairs = new Dictionary<string, Control>();
            foreach(Control control in this.groupBox1.Controls)
            {
                if(control.GetType().ToString() == "System.Windows.Forms.Label")
                {
                    pairs.Add(control.Name, control);
                }
            }
            // From here on jb points at the inner output object, not the whole response.
            jb = jb.Value<JObject>("output");
            setlinfo = jb.Value<JObject>("setlinfo");
            // Keys with no matching label are ignored. Matching labels keep their designer caption
            // and get the value appended, e.g. 人员姓名： becomes 人员姓名：plus the name value.
            foreach(var kv in setlinfo)
            {
                if (pairs.Keys.Contains(kv.Key))
                {
                    pairs[kv.Key].Text += kv.Value.ToString();
                }
            }
            //显示table
            DataTable setldetail = JsonConvert.DeserializeObject<DataTable>(jb.Value<JArray>("setldetail").ToString());
            // Newtonsoft builds each DataTable from the JSON array, with one row per array
            // element.
            DataTable detlcutinfo = JsonConvert.DeserializeObject<DataTable>(jb.Value<JArray>("detlcutinfo").ToString());
            Bind(setldetail);
            Bind2(detlcutinfo);
            // The confirm button gets focus so the user can accept from the keyboard without
            // clicking.
            btnSubmit.Select();
            btnSubmit.Focus();
        }
        /// <summary>
        /// Binds the fund breakdown table (setldetail) to Dgv and shows it read-only with a fixed
        /// set of columns.
        /// </summary>
        void Bind(DataTable dt)
        {
            Dgv.Columns.Clear();
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToAddRows = false;
            Dgv.RowHeadersWidth = 20;
            // Turning off auto-generation before DataSource is set, after Columns.Clear, means the
            // grid shows only the columns added below, not one for every DataTable column.
            Dgv.AutoGenerateColumns = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.DataSource = dt;
            Dgv.RowTemplate.Height = 30;
            Dgv.AllowUserToOrderColumns = false;
            Dgv.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            
            Dgv.Columns.Add(BzDgv.NewTextColumn("基金支付类型","fund_pay_type", 100, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("符合政策范围金额", "inscp_scp_amt", 100, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("本次可支付限额金额", "crt_payb_lmt_amt", 100, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("基金支付金额", "fund_payamt", 100, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("基金支付类型名称", "fund_pay_type_name", 220, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("结算过程信息", "setl_proc_info", 360, true, "", true, true, false));
            
            BzDgv.SetDgvHeadCenter(Dgv);
        }
        /// <summary>
        /// Binds the item split table (detlcutinfo) to Dgv2 and sets it up the same way as Bind.
        /// </summary>
        void Bind2(DataTable dt)
        {
            Dgv2.Columns.Clear();
            Dgv2.AllowUserToDeleteRows = false;
            Dgv2.AllowUserToAddRows = false;
            Dgv2.RowHeadersWidth = 20;
            Dgv2.AutoGenerateColumns = false;
            Dgv2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv2.DataSource = dt;
            Dgv2.RowTemplate.Height = 30;
            Dgv2.AllowUserToOrderColumns = false;
            Dgv2.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.MidnightBlue;
            Dgv2.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;

            Dgv2.Columns.Add(BzDgv.NewTextColumn("明细项目费用总额", "det_item_fee_sumamt", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("数量", "cnt", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("单价", "pric", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("定价上限金额", "pric_uplmt_amt", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("自付比例", "selfpay_prop", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("全自费金额", "fulamt_ownpay_amt", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("超限价金额", "overlmt_amt", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("先行自付金额", "preselfpay_amt", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("符合政策范围金额", "inscp_scp_amt", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("收费项目等级", "chrgitm_lv", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("医疗收费项目类别", "med_chrgitm_type", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("基本药物标志", "bas_medn_flag", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("医保谈判药品标志", "hi_nego_drug_flag", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("儿童用药标志", "chld_medc_flag", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("目录特项标志", "list_sp_item_flag", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("直报标志", "drt_reim_flag", 100, true, "", true, true, false));
            Dgv2.Columns.Add(BzDgv.NewTextColumn("备注", "memo", 100, true, "", true, true, false));
            BzDgv.SetDgvHeadCenter(Dgv2);
        }
    }
}
