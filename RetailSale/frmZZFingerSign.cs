/*
 * Lets a pharmacist confirm a sale with a fingerprint. When the form loads, it fetches the store's
 * registered pharmacist fingerprints from the server. The check button or Enter captures a
 * template from the reader and compares it with each stored fingerprint. On a match it sets
 * IsCheck and UserId and closes, so the caller reads those fields after the form closes. Cancel or
 * Escape closes with IsCheck still false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pin.WinForm;
using Newtonsoft.Json.Linq;
using ZalraNix;

namespace RetailSale
{
    /// <summary>
    /// 药师指纹验证:读取指纹仪上的指纹,与服务器登记的本店药师指纹比对
    /// </summary>
    public partial class frmZZFingerSign : BaseForm
    {
        /// <summary>
        /// 是否验证通过
        /// </summary>
        public bool IsCheck;
        /// <summary>
        /// 验证通过的药师Id
        /// </summary>
        public int UserId;
        /// <summary>
        /// 比对相似度达到此值即为同一指纹
        /// </summary>
        private const int MatchScore = 80;
        private List<UserFingerVo> fingers = new List<UserFingerVo>();

        public frmZZFingerSign()
        {
            InitializeComponent();
        }

        private void frmZZFingerSign_Load(object sender, EventArgs e)
        {
            // The server list replaces the empty default, so if it is empty every check fails as a
            // mismatch.
            fingers = BzAjax.PostJArray("/Retail/UserFinger/GetPharmacistFingers", new JObject()).ToObject<List<UserFingerVo>>();
        }

        /// <summary>
        /// 采集并比对指纹,通过则返回药师Id并关闭
        /// </summary>
        private void CheckFinger()
        {
            StringBuilder tmpl = new StringBuilder(1024);
            // The reader fills tmpl up to its 1024-character capacity, and a negative result means
            // no finger was read.
            if (FingerReader.FR_Capture(tmpl, tmpl.Capacity) < 0)
            {
                lblTip.Text = "未检测到指纹";
                BzMsg.ShowErr("未检测到指纹，请将手指放在指纹仪上。");
                return;
            }
            // The first stored fingerprint scoring at least 80 wins, not the best one: with scores
            // 85 then 95, the 85 user is chosen.
            UserFingerVo user = fingers.FirstOrDefault(p => FingerReader.FR_Match(tmpl.ToString(), p.Finger) >= MatchScore);
            if (user == null)
            {
                lblTip.Text = "指纹不匹配";
                BzMsg.ShowErr("指纹不匹配，请审核药师本人验证。");
                return;
            }
            // The results are set before Close so the caller finds them once the form has closed.
            IsCheck = true;
            UserId = user.UserId;
            Close();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            CheckFinger();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmZZFingerSign_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                CheckFinger();
            else if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
