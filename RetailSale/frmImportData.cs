/*
 * Collects prescription image paths in a list box and uploads each file to the server in list
 * order. When every upload succeeds, it appends the returned server paths to retString and closes;
 * callers read retString after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 处方附件:选择图片文件并逐个上传到服务器
    /// </summary>
    public partial class frmImportData : BaseForm
    {
        /// <summary>
        /// 上传后服务器保存的路径
        /// </summary>
        public List<string> retString = new List<string>();

        public frmImportData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选择图片,加入待上传列表
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "选择处方图片";
                dialog.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp;*.gif|所有文件|*.*";
                dialog.Multiselect = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (string file in dialog.FileNames)
                    {
                        // Skips a path already in the list, so picking the same file twice uploads
                        // it once.
                        if (!lstFiles.Items.Contains(file))
                            lstFiles.Items.Add(file);
                    }
                }
            }
        }

        /// <summary>
        /// 逐个上传列表中的文件,全部成功后关闭
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (lstFiles.Items.Count == 0)
            {
                BzMsg.ShowErr("请先选择图片");
                return;
            }
            // Results go to a local list first, so retString gets nothing if any upload throws;
            // the form then stays open and shows the error.
            List<string> paths = new List<string>();
            try
            {
                foreach (string file in lstFiles.Items)
                {
                    paths.Add(BzAjax.UploadFile("/Manage/FileUpload/Upload", file));
                }
            }
            catch (Exception ex)
            {
                BzMsg.ShowErr("上传失败：" + ex.Message);
                return;
            }
            retString.AddRange(paths);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without an upload leaves retString as it was.
            Close();
        }
    }
}
