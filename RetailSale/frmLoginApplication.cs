/*
 * Shows the login and machine identifiers given by the caller and sends them, with a remark, as a
 * login application. On success it shows a notice and closes; on failure it shows the error and
 * leaves the form open for another try.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 平台登录申请:本机尚未被平台批准时(ManageLogin 返回空 Key),提交登录申请等待审核
    /// </summary>
    public partial class frmLoginApplication : BaseForm
    {
        /// <summary>登录返回的 LoginId</summary>
        public string LoginId;
        /// <summary>本机标识</summary>
        public string ComputerId;

        public frmLoginApplication()
        {
            InitializeComponent();
        }

        private void frmLoginApplication_Load(object sender, EventArgs e)
        {
            // LoginId and ComputerId must be set before the form is shown, since they are copied
            // into the boxes only here.
            txtLoginId.Text = LoginId;
            txtComputerId.Text = ComputerId;
            txtRemark.Select();
        }

        /// <summary>
        /// 提交申请
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // The sent identifiers come from the fields, not from the read-only boxes; the
                // reply is not read.
                BzAjax.PostToString("/Retail/Login/LoginApplication", new JObject()
                    .AddJProperty("LoginId", LoginId)
                    .AddJProperty("ComputerId", ComputerId)
                    .AddJProperty("Remark", txtRemark.Text.Trim()));
            }
            catch (Exception ex)
            {
                BzMsg.ShowErr("申请提交失败:" + ex.Message);
                return;
            }
            BzMsg.ShowMsg("申请已提交,请等待平台审核后重新登录");
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
