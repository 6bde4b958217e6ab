using System.Windows.Forms;

namespace Pin.WinForm
{
    /// <summary>
    /// Every box uses the shared Title, so changing Title changes all later dialogs.
    /// </summary>
    public static class BzMsg
    {
        /// <summary>
        /// 标题
        /// </summary>
        public static string Title = "elvaza";
        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="msg">消息内容</param>
        public static void ShowMsg(string msg)
        {
            MessageBox.Show(msg, Title);
        }
        /// <summary>
        /// 询问(同意,不同意)
        /// </summary>
        /// <param name="msg">询问内容</param>
        /// <returns>OK:返回 True, Cancel:返回 False</returns>
        public static bool ShowAsk(string msg)
        {
            // Closing the box with the X or Esc returns Cancel, so it counts as false.
            if (MessageBox.Show(msg, Title, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 弹出错误信息
        /// </summary>
        /// <param name="msg">提示信息</param>
        public static void ShowErr(string msg)
        {
            // Shown with the same plain box as ShowMsg, with no error icon.
            MessageBox.Show(msg, Title);
        }

        public static void Loading(bool IsLoading)
        {

        }
    }
}
