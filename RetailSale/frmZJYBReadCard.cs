/*
 * Collects a card number that the cashier types or scans, and leaves it in CardCode when the form
 * closes. Enter in the text box, or the submit button, stores the trimmed text. The cancel button
 * or Escape stores an empty string. If the window is closed any other way, CardCode keeps its
 * default of null.
 */
using System;
using System.Windows.Forms;

namespace RetailSale
{
    /// <summary>
    /// 电子医保卡/身份证读卡:收银员扫码或输入卡号,确定后由 CardCode 返回(取消时为空)
    /// </summary>
    public partial class frmZJYBReadCard : BaseForm
    {
        public string CardCode;

        public frmZJYBReadCard()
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

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Trimming removes spaces a scanner may add around the code. An entry of only spaces
            // therefore gives an empty string, which looks the same as a cancel to the caller.
            CardCode = txtCardCode.Text.Trim();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CardCode = "";
            Close();
        }

        /// <summary>扫码枪以回车结束,回车即确定</summary>
        private void txtCardCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return, which a scanner sends at the end of a code, so a
            // scan submits without a click.
            if (e.KeyChar == (char)13)
            {
                btnSubmit_Click(sender, e);
            }
        }

        private void frmZJYBReadCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(sender, e);
            }
        }
    }
}
