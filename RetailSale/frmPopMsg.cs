/*
 * Shows a small always-on-top tool window with one centered bold label that reports the current
 * step of a long operation. ShowPop shows the window the first time it is called, and SetMessage
 * only changes the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RetailSale
{
    /// <summary>
    /// 进度提示窗口:长时间的医保调用期间显示当前步骤
    /// </summary>
    public class frmPopMsg : Form
    {
        private readonly Label labMessage = new Label();

        public frmPopMsg()
        {
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(360, 80);
            this.Text = "请稍候";
            labMessage.Dock = DockStyle.Fill;
            labMessage.TextAlign = ContentAlignment.MiddleCenter;
            labMessage.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.Controls.Add(labMessage);
        }

        /// <summary>显示窗口并给出提示</summary>
        public void ShowPop(string message)
        {
            SetMessage(message);
            if (!this.Visible)
            {
                this.Show();
            }
            // DoEvents lets the newly shown window paint even though the caller keeps the UI
            // thread busy.
            Application.DoEvents();
        }

        /// <summary>更新提示文字</summary>
        public void SetMessage(string message)
        {
            labMessage.Text = message;
            // Refresh repaints the label at once rather than waiting for a paint message, which
            // would not be handled while the thread is busy.
            labMessage.Refresh();
        }
    }
}
