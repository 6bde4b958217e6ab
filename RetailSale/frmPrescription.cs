/*
 * Lets the user pick one prescription from a table the caller supplies. Load binds dt to the grid
 * and adds display columns only for the known column names found in it. Confirm, a double-click on
 * a row or Enter each put the current row's DataRow into Ret and close the form. Cancel and Escape
 * set Ret to null and close, and the caller reads Ret afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pin.WinForm;

namespace RetailSale
{
    /// <summary>
    /// 处方选择:从待销售的处方中选择一张
    /// </summary>
    public partial class frmPrescription : BaseForm
    {
        /// <summary>
        /// Must be set before the form loads, because Load iterates its columns. Ret is a row of
        /// this same table.
        /// </summary>
        public DataTable dt;
        /// <summary>
        /// 选中的处方行,取消时为 null
        /// </summary>
        public DataRow Ret;

        public frmPrescription()
        {
            InitializeComponent();
        }

        private void frmPrescription_Load(object sender, EventArgs e)
        {
            // With auto generation off, columns of dt with other names are not shown, but their
            // values are still available in Ret.
            Dgv.AutoGenerateColumns = false;
            Dgv.AllowUserToAddRows = false;
            Dgv.AllowUserToDeleteRows = false;
            Dgv.RowHeadersWidth = 20;
            Dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Dgv.RowsDefaultCellStyle.SelectionBackColor = Color.MidnightBlue;
            Dgv.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            Dgv.DataSource = dt;
            foreach (DataColumn col in dt.Columns)
            {
                switch (col.ColumnName)
                {
                    case "UserName":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("患者姓名", "UserName", 90));
                        break;
                    case "Sex":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("性别", "Sex", 50));
                        break;
                    case "Age":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("年龄", "Age", 50));
                        break;
                    case "PrescriptionDate":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("处方日期", "PrescriptionDate", 100));
                        break;
                    case "Hospital":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("就诊医院", "Hospital", 140));
                        break;
                    case "Department":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("科室", "Department", 90));
                        break;
                    case "DoctorName":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("医生", "DoctorName", 80));
                        break;
                    case "DiagnosisContent":
                        Dgv.Columns.Add(BzDgv.NewTextColumn("诊断", "DiagnosisContent", 160));
                        break;
                }
            }
            BzDgv.SetDgvHeadCenter(Dgv);
            // Focuses the grid so the arrow keys and Enter act on rows right away.
            Dgv.Select();
        }

        /// <summary>
        /// 返回当前行
        /// </summary>
        private void RetrunVal()
        {
            // With no current row, as in an empty table, nothing is returned and the form stays
            // open.
            if (Dgv.CurrentRow == null)
                return;
            // Because the grid is bound to a DataTable, each bound item is a DataRowView, and Row
            // gives the underlying row of dt.
            Ret = ((DataRowView)Dgv.CurrentRow.DataBoundItem).Row;
            Close();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            RetrunVal();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing Ret keeps a choice made earlier on the same instance from being returned.
            Ret = null;
            Close();
        }

        private void Dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, which must not select a prescription.
            if (e.RowIndex >= 0)
                RetrunVal();
        }

        private void frmPrescription_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview 开启,表格获得焦点时回车同样返回当前行
            if (e.KeyCode == Keys.Return)
            {
                // The key is marked handled before the row is returned, so it gets no further
                // processing.
                e.Handled = true;
                RetrunVal();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Ret = null;
                Close();
            }
        }
    }
}
