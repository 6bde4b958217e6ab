/*
 * Edits the server address and store number kept in a JSON file under the startup folder. Load
 * shows the stored values; saving writes them back and points BzAjax at the new address at once.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 安装配置:服务器地址与登录门店,保存在 Config/Address.json(双击登录窗口的图标打开)
    /// </summary>
    public partial class frmInstallConfig : BaseForm
    {
        private readonly string fileName = Application.StartupPath + "/Config/Address.json";

        public frmInstallConfig()
        {
            InitializeComponent();
        }

        private void frmInstallConfig_Load(object sender, EventArgs e)
        {
            JObject address = BzJson.ReadJson(fileName);
            txtApiUrl.Text = address.Value<string>("ApiUrl");
            // A missing LoginStoreId shows as 0.
            txtLoginStoreId.Value = address.Value<int?>("LoginStoreId") ?? 0;
        }

        /// <summary>
        /// 保存:写回 Address.json,并让本次登录使用新的服务器地址(登录时每次读取门店编号)
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Rereads the file and overwrites only these two keys, so any other keys in it are
            // kept.
            JObject address = BzJson.ReadJson(fileName);
            address["ApiUrl"] = txtApiUrl.Text.Trim();
            address["LoginStoreId"] = (int)txtLoginStoreId.Value;
            BzJson.WriteJson(fileName, address);
            BzAjax.ApiUrl = txtApiUrl.Text.Trim();
            // OK lets the caller tell a save from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
