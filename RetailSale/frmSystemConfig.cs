/*
 * Loads the sale settings JSON into the form's controls, lets the user edit them and writes them
 * back. Load fills both printer combos with the installed printers, then reads the file once and
 * sets each control through Get and GetBool, which fall back to a default when a key is absent.
 * Save checks that print type and port are not blank, rereads the file, overwrites only the keys
 * this form edits, writes the whole object back and closes. The keyboard button opens another
 * dialog modally and does not touch this file.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 系统设置:编辑销售界面 SetInitData 读取的 Config/SaleConfig.json(打印方式与端口、小票打印、钱箱、
    /// 活动、会员日、管控、扫码支付、登记、医保选项、窗口大小)并保存,销售界面重新打开后生效;
    /// 也从这里打开快捷键配置。
    /// </summary>
    public partial class frmSystemConfig : BaseForm
    {
        /// <summary>
        /// Built from the executable's folder, so Load and Save use the same file whatever the
        /// current directory is.
        /// </summary>
        private readonly string ConfigFile = Application.StartupPath + "/Config/SaleConfig.json";

        public frmSystemConfig()
        {
            InitializeComponent();
        }

        private void frmSystemConfig_Load(object sender, EventArgs e)
        {
            // 打印方式:默认打印机、LPT打印(小票机端口)或指定的打印机名称
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                // Installed printer names are appended to each combo's existing items, and the
                // main and the medical-insurance combos get the same list.
                comPrintType.Items.Add(printer);
                comYBPrintType.Items.Add(printer);
            }
            JObject jobj = BzJson.ReadJson(ConfigFile);
            comPrintType.Text = Get(jobj, "PrintType", "默认打印机打印");
            comPrintPort.Text = Get(jobj, "PrintPort", "LPT1");
            // IsPrint is stored as the text 开 or 关 rather than a boolean, so any other stored
            // value leaves the box unchecked.
            chkIsPrint.Checked = Get(jobj, "IsPrint", "开") == "开";
            chkIsOpenMoneyBox.Checked = GetBool(jobj, "IsOpenMoneyBox", false);
            chkIsShowActivity.Checked = GetBool(jobj, "IsShowActivity", false);
            chkIsUseVIPDate.Checked = GetBool(jobj, "IsUseVIPDate", false);
            chkIsCheckSpecial.Checked = GetBool(jobj, "IsCheckSpecial", true);
            chkIsCheckPrescriptionFinger.Checked = GetBool(jobj, "IsCheckPrescriptionFinger", false);
            chkIsPrescriptionFile.Checked = GetBool(jobj, "IsPrescriptionFile", false);
            chkIsPayScan.Checked = GetBool(jobj, "IsPayScan", false);
            chkIsRegisterSale.Checked = GetBool(jobj, "IsRegisterSale", false);
            txtYBTerminalId.Text = Get(jobj, "YBTerminalId", "");
            comYBPrintType.Text = Get(jobj, "YBPrintType", "默认打印机打印");
            chkIsPrintYB.Checked = GetBool(jobj, "IsPrintYB", false);
            chkIsShowYB.Checked = GetBool(jobj, "IsShowYB", true);
            chkIsRequireDiagnosisCode.Checked = GetBool(jobj, "IsRequireDiagnosisCode", true);
            comScreenStatus.Text = Get(jobj, "ScreenStatus", "正常");
            // NumericUpDown.Value throws outside Minimum..Maximum, so the stored size is clamped
            // first; for example, a stored Width of 99999 shows as numWidth.Maximum. A non-numeric
            // value still throws in Convert.ToDecimal.
            numWidth.Value = Math.Min(numWidth.Maximum, Math.Max(numWidth.Minimum, Convert.ToDecimal(Get(jobj, "Width", "880"))));
            numHeight.Value = Math.Min(numHeight.Maximum, Math.Max(numHeight.Minimum, Convert.ToDecimal(Get(jobj, "Height", "530"))));
        }

        /// <summary>
        /// 未设置的项取 SetInitData 的默认值
        /// </summary>
        private static string Get(JObject jobj, string key, string def)
        {
            // A key that is present returns its token as text even when it is a number, so the
            // integer Width 880 written by Save reads back as "880".
            return jobj.Property(key) == null ? def : jobj.Value<string>(key);
        }

        private static bool GetBool(JObject jobj, string key, bool def)
        {
            // Convert.ToBoolean accepts only "true" or "false" in any letter case, so a stored
            // value such as "1" throws FormatException and stops Load.
            return Convert.ToBoolean(Get(jobj, key, def.ToString()));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comPrintType.Text.Trim()))
            {
                BzMsg.ShowErr("请选择打印方式");
                return;
            }
            if (string.IsNullOrEmpty(comPrintPort.Text.Trim()))
            {
                BzMsg.ShowErr("请选择打印端口");
                return;
            }
            // 文件中的其它项原样保留
            JObject jobj = BzJson.ReadJson(ConfigFile);
            jobj["PrintType"] = comPrintType.Text.Trim();
            jobj["PrintPort"] = comPrintPort.Text.Trim();
            jobj["IsPrint"] = chkIsPrint.Checked ? "开" : "关";
            // 开关项与 SetInitData 的默认值一样存为 "true"/"false"
            jobj["IsOpenMoneyBox"] = chkIsOpenMoneyBox.Checked ? "true" : "false";
            jobj["IsShowActivity"] = chkIsShowActivity.Checked ? "true" : "false";
            jobj["IsUseVIPDate"] = chkIsUseVIPDate.Checked ? "true" : "false";
            jobj["IsCheckSpecial"] = chkIsCheckSpecial.Checked ? "true" : "false";
            jobj["IsCheckPrescriptionFinger"] = chkIsCheckPrescriptionFinger.Checked ? "true" : "false";
            jobj["IsPrescriptionFile"] = chkIsPrescriptionFile.Checked ? "true" : "false";
            jobj["IsPayScan"] = chkIsPayScan.Checked ? "true" : "false";
            jobj["IsRegisterSale"] = chkIsRegisterSale.Checked ? "true" : "false";
            jobj["YBTerminalId"] = txtYBTerminalId.Text.Trim();
            // Unlike PrintType, a blank insurance print type does not block saving; it is replaced
            // with the same default that Load uses.
            jobj["YBPrintType"] = string.IsNullOrEmpty(comYBPrintType.Text.Trim()) ? "默认打印机打印" : comYBPrintType.Text.Trim();
            jobj["IsPrintYB"] = chkIsPrintYB.Checked ? "true" : "false";
            jobj["IsShowYB"] = chkIsShowYB.Checked ? "true" : "false";
            jobj["IsRequireDiagnosisCode"] = chkIsRequireDiagnosisCode.Checked ? "true" : "false";
            jobj["ScreenStatus"] = comScreenStatus.Text;
            // Width and Height are written as JSON integers rather than strings, and the cast
            // truncates the control's decimal value.
            jobj["Width"] = (int)numWidth.Value;
            jobj["Height"] = (int)numHeight.Value;
            BzJson.WriteJson(ConfigFile, jobj);
            BzMsg.ShowMsg("保存成功，重新打开销售界面后生效");
            Close();
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            new frmKeyboardConfiguration() { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing, so nothing edited on the form is saved.
            Close();
        }
    }
}
