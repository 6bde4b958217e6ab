/*
 * Shows the violation entries from ViolationDetail in a read-only grid and records the cashier's
 * decision in IsContinue. The caller sets ViolationDetail before showing the form and reads
 * IsContinue after it closes. Closing the window without a button leaves IsContinue false, its
 * default.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 医保审方违规提示:列出 ViolationDetail,由收银员选择继续结算(IsContinue = true)或取消
    /// </summary>
    public partial class frmZJYBViolationInfo : BaseForm
    {
        public JArray ViolationDetail;
        public bool IsContinue;

        public frmZJYBViolationInfo()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmZJYBViolationInfo_Load(object sender, EventArgs e)
        {
            Dgv.AllowUserToDeleteRows = false;
            Dgv.AllowUserToAddRows = false;
            Dgv.RowHeadersWidth = 20;
            Dgv.AutoGenerateColumns = false;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // A null ViolationDetail becomes an empty array, so the grid binds to an empty table.
            // Each entry is read through the fields rule_name, vola_cont, vola_amt and sev_deg.
            Dgv.DataSource = JsonConvert.DeserializeObject<DataTable>((ViolationDetail ?? new JArray()).ToString());
            Dgv.Columns.Add(BzDgv.NewTextColumn("规则名称", "rule_name", 160, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("违规内容", "vola_cont", 300, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("违规金额", "vola_amt", 80, true, "", true, true, false));
            Dgv.Columns.Add(BzDgv.NewTextColumn("严重程度", "sev_deg", 80, true, "", true, true, false));
            BzDgv.SetDgvHeadCenter(Dgv);
            // Focus starts on the cancel button, so pressing Enter right after the form opens
            // cancels the settlement rather than continuing it.
            btnCancel.Select();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            IsContinue = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            IsContinue = false;
            Close();
        }
    }
}
