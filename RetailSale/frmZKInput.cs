/*
 * Collects a percentage discount and, when required, a second account's credentials to approve it.
 * Load picks the mode. When IsChangePrice is set, it hides the discount panel and always requires
 * the account check. Otherwise it asks the server whether the current user may give discounts, and
 * shows the account panel only when the user may not. Submit checks the discount, runs CheckUser
 * when required, then sets IsCheckOk and SaleZK and closes the form. The caller reads both after
 * the form closes. Cancel, Escape or closing the window leave IsCheckOk false.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 折扣输入:输入百分比折扣(如 88 即按 88% 收取),SaleZK 为 0 表示取消。
    /// 当前用户无改价权限(GetUserConfig 的 IsRebate 为 0)时,须另输入一个有改价权限的账号和密码,
    /// 由服务器校验;IsChangePrice 为真时(改价、折让)只做这项校验。IsCheckOk 表示校验通过。
    /// </summary>
    public partial class frmZKInput : BaseForm
    {
        /// <summary>
        /// In price-change mode, a successful submit always leaves SaleZK at 0, because the
        /// discount box is skipped.
        /// </summary>
        public double SaleZK;
        public string PName;
        public bool IsChangePrice;
        public bool IsCheckOk;
        /// <summary>是否需要权限账号</summary>
        private bool IsNeedCheck;

        public frmZKInput()
        {
            InitializeComponent();
        }

        private void frmZKInput_Load(object sender, EventArgs e)
        {
            if (IsChangePrice)
            {
                IsNeedCheck = true;
                Text = "改价权限验证";
                panelZK.Visible = false;
                // Height shrinks by the hidden panel's height so no empty gap remains. panelCheck
                // gets the same treatment below when it is hidden.
                Height -= panelZK.Height;
                txtLoginName.Select();
            }
            else
            {
                lblPName.Text = string.IsNullOrEmpty(PName) ? "整单折扣" : "商品【" + PName + "】折扣";
                // An IsRebate of 0 in the reply means the account check is required. Any other
                // value skips it.
                JObject back = BzAjax.Post("/Retail/SystemConfig/GetUserConfig", BzJObject.AddJProperty(new JObject(), "Id", 0));
                IsNeedCheck = back.Value<int>("IsRebate") == 0;
                txtZK.Select();
            }
            panelCheck.Visible = IsNeedCheck;
            if (!IsNeedCheck)
            {
                Height -= panelCheck.Height;
            }
        }

        /// <summary>
        /// 校验权限账号:密码与登录时一样以 MD5 再 DES 加密后发送。
        /// </summary>
        private bool CheckUser()
        {
            if (string.IsNullOrEmpty(txtLoginName.Text.Trim()) || string.IsNullOrEmpty(txtPassword.Text))
            {
                BzMsg.ShowErr("请输入权限账号和密码");
                return false;
            }
            // Each call uses a new random GUID without dashes. keys is the upper-cased Md5Str16 of
            // that GUID, a space, and then the GUID itself. The upper-cased Md5Str16 of the
            // password is DES-encrypted with keys.
            string jiami = Guid.NewGuid().ToString().Replace("-", "");
            string keys = Md5Helper.Md5Str16(jiami).ToUpper() + " " + jiami;
            string pwdKey = DesHelper.DesEncrypt(Md5Helper.Md5Str16(txtPassword.Text).ToUpper(), keys);
            JObject user;
            try
            {
                user = BzAjax.Post("/Retail/User/CheckRebateUser", BzJObject.AddJProperty(BzJObject.AddJProperty(new JObject(),
                    "LoginName", txtLoginName.Text.Trim()), "PassWord", pwdKey));
            }
            catch (BzException ex)
            {
                BzMsg.ShowErr(ex.Message);
                return false;
            }
            // Even when the account and password are accepted, the check fails unless the returned
            // IsRebate is exactly 1.
            if (user.Value<int>("IsRebate") != 1)
            {
                BzMsg.ShowErr("该账号无权修改价格");
                return false;
            }
            return true;
        }

        private void Submit()
        {
            double zk = 0;
            if (!IsChangePrice)
            {
                if (!RegValidate.IsNumeric(txtZK.Text.Trim()))
                {
                    BzMsg.ShowErr("折扣必须是数字");
                    return;
                }
                zk = Convert.ToDouble(txtZK.Text.Trim());
                // For example, 88 passes and becomes SaleZK 88, while 0, -5 and 120 are rejected.
                // This keeps 0 free to mean cancel.
                if (zk <= 0 || zk > 100)
                {
                    BzMsg.ShowErr("折扣必须大于0且不超过100");
                    return;
                }
            }
            // The discount is validated before the account check, so an invalid number never sends
            // credentials to the server.
            if (IsNeedCheck && !CheckUser())
            {
                return;
            }
            IsCheckOk = true;
            SaleZK = zk;
            Close();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Submit();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            SaleZK = 0;
            IsCheckOk = false;
            Close();
        }

        private void frmZKInput_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter pressed in any box, including the password box, submits
            // the form.
            if (e.KeyCode == Keys.Return)
            {
                Submit();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(sender, e);
            }
        }
    }
}
