/*
 * Static factory helpers that build DataGridView columns of text, link, button, image, combo box
 * and check box kinds, each bound to a data source field. Each method sets the column's Name to
 * the bound field name, so after the column is added a grid can find it by that name. Callers
 * create a column with one of the New methods and add it to a grid's Columns collection
 * themselves. SetDgvHeadCenter changes only the columns a grid already holds, so it belongs after
 * the columns are added. No state is kept between calls.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Pin.WinForm
{
    public static class BzDgv
    {

        /// <summary>
        /// 文本类型
        /// 新建Dgv文本框列
        /// </summary>
        /// <param name="HeaderText">表头显示名称</param>
        /// <param name="DataPropertyName">绑定数据源的列名称</param>
        /// <param name="Width">字段显示的宽度</param>
        /// <param name="ColReadOnly">是否只读</param>
        /// <param name="FormatString">字段格式化</param>
        /// <param name="Visible">Dgv列是否显示</param>
        /// <param name="Sort">是否可以排序</param>
        /// <param name="IsFrozen">是否冻结Dgv列</param>
        /// <returns></returns>
        public static DataGridViewTextBoxColumn NewTextColumn(string HeaderText, string DataPropertyName, int Width, bool ColReadOnly = true, string FormatString = "", bool Visible = true, bool Sort = true, bool IsFrozen = false)
        {
            // Frozen pins the column while the grid scrolls sideways, and DataGridView also
            // freezes every column to its left when it is shown.
            var col = new DataGridViewTextBoxColumn
            {
                HeaderText = HeaderText,
                DataPropertyName = DataPropertyName,
                Name = DataPropertyName,
                Width = Width,
                ReadOnly = ColReadOnly,
                Frozen = IsFrozen
            };
            // Automatic lets a header click sort the grid by this column and show the sort glyph;
            // NotSortable makes header clicks leave the row order alone.
            if (Sort)
            {
                col.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            else
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            col.Visible = Visible;
            // The default empty FormatString leaves the cell style's format unset, so values show
            // in their plain text form. Any other string becomes the display format: "N2" shows
            // 1234.5 as "1,234.50" under an en-US culture.
            if (FormatString != "")
            {
                col.DefaultCellStyle.Format = FormatString;
            }
            return col;

        }
        /// <summary>
        /// 文本类型
        /// 新建Dgv文本框列
        /// 适应纸张大小
        /// </summary>
        /// <param name="HeaderText">表头显示名称</param>
        /// <param name="DataPropertyName">绑定数据源的列名称</param>
        /// <param name="ColReadOnly"></param>
        /// <returns></returns>
        public static DataGridViewTextBoxColumn NewTextColumnAuto(string HeaderText, string DataPropertyName, bool ColReadOnly = true)
        {

            // With AllCells the grid sizes the column to its widest cell, header included, and
            // keeps resizing it as content changes, so no Width is passed here.
            return new DataGridViewTextBoxColumn()
            {
                HeaderText = HeaderText,
                DataPropertyName = DataPropertyName,
                Name = DataPropertyName,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                ReadOnly = ColReadOnly
            };
        }


        /// <summary>
        /// 超链接类型
        /// 新建Dgv超链接列
        /// </summary>
        /// <param name="HeaderText">表头显示名称</param>
        /// <param name="DataPropertyName">绑定数据源的列名称</param>
        /// <param name="Width">字段显示的宽度</param>
        /// <returns></returns>
        public static DataGridViewLinkColumn NewLinkColumn(string HeaderText, string DataPropertyName, int Width)
        {
            // Link colours are fixed so a visited link looks the same as an unvisited one, even
            // though visited state is tracked. The colours go on the cell template, which the
            // column's colour properties stand for: under Mono those setters need a grid.
            DataGridViewLinkColumn column = new DataGridViewLinkColumn()
            {
                HeaderText = HeaderText,
                DataPropertyName = DataPropertyName,
                Name = DataPropertyName,
                LinkBehavior = LinkBehavior.SystemDefault,
                TrackVisitedState = true,
                Width = Width,
            };
            // Cells for new rows are cloned from this template, so they take on the colours below;
            // the cast holds because a link column's template is a DataGridViewLinkCell.
            DataGridViewLinkCell cell = (DataGridViewLinkCell)column.CellTemplate;
            // ActiveLinkColor is the colour shown while the link is being pressed.
            cell.ActiveLinkColor = System.Drawing.Color.White;
            cell.LinkColor = System.Drawing.Color.Blue;
            cell.VisitedLinkColor = System.Drawing.Color.Blue;
            return column;
        }

        /// <summary>
        /// 按钮类型
        /// 新建Dgv按钮
        /// </summary>
        /// <param name="HeaderText">表头显示名称</param>
        /// <param name="DataPropertyName">绑定数据源的列名称</param>
        /// <param name="Width">字段显示的宽度</param>
        /// <param name="FormatString">按钮文字</param>
        /// <returns></returns>
        public static DataGridViewButtonColumn NewButtonColumn(string HeaderText, string DataPropertyName, int Width, string FormatString = "...")
        {
            // With UseColumnTextForButtonValue set, every button shows the column Text, "..." by
            // default, in place of the cell's own value; DataPropertyName still binds the cell to
            // the field.
            return new DataGridViewButtonColumn()
            {
                HeaderText = HeaderText,
                Text = FormatString,
                ToolTipText = "",
                UseColumnTextForButtonValue = true,
                DataPropertyName = DataPropertyName,
                Name = DataPropertyName,
                Width = Width
            };
        }

        public static DataGridViewButtonColumn NewButtonColumn2(string HeaderText, string DataPropertyName, int Width, string FormatString = "")
        {
            // Each button shows the field name itself as its caption: a column bound to "Edit"
            // shows "Edit" on every row.
            return new DataGridViewButtonColumn()
            {
                HeaderText = HeaderText,
                Text = DataPropertyName,
                ToolTipText = "",
                UseColumnTextForButtonValue = true,
                DataPropertyName = DataPropertyName,
                Name = DataPropertyName,
                Width = Width
            };
        }
        public static DataGridViewButtonColumn NewButtonColumn3(string HeaderText, string DataPropertyName, int Width, string FormatString = "")
        {
            // UseColumnTextForButtonValue keeps its default of false here, so each button shows
            // its own bound value, formatted by FormatString; a decimal 3.5 with "0.00" shows
            // "3.50".
            return new DataGridViewButtonColumn()
            {
                HeaderText = HeaderText,
                Text = DataPropertyName,
                DefaultCellStyle = { Format = FormatString },
                DataPropertyName = DataPropertyName,
                Name = DataPropertyName,
                Width = Width
            };
        }

        /// <summary>
        /// 图片类型
        /// 新建Dgv图片列
        /// </summary>
        /// <param name="HeaderText">表头显示名称</param>
        /// <param name="DataPropertyName">绑定数据源的列名称</param>
        /// <param name="IMG">图片对象，一般用Properties.Resources.XXX</param>
        /// <param name="Width">列的宽度</param>
        /// <returns></returns>
        public static DataGridViewImageColumn NewImageColumn(string HeaderText, string DataPropertyName, Image IMG, int Width)
        {
            // Image is the picture a cell falls back to when it has no value; values from the
            // bound field replace it, and ReadOnly keeps users from editing the cells.
            return new DataGridViewImageColumn
            {
                HeaderText = HeaderText,
                DataPropertyName = DataPropertyName,
                Image = IMG,
                Name = DataPropertyName,
                ReadOnly = true,
                Width = Width

            };
        }

        /// <summary>
        /// 下拉选择类型
        /// 新建Dgv组合下拉框列
        /// </summary>
        /// <param name="HeaderText">表头显示名称</param>
        /// <param name="DataPropertyName">绑定数据源的列名称</param>
        /// <param name="Width">列的宽度</param>
        /// <param name="dt">下拉框数据源</param>
        /// <param name="DisplayMember">显示的字段名称</param>
        /// <param name="ValueMember">值的字段名称</param>
        /// <returns></returns>
        public static DataGridViewComboBoxColumn NewComboBoxColumn(string HeaderText, string DataPropertyName, int Width, DataTable dt, string DisplayMember, string ValueMember)
        {
            // The list follows the DataTable's default view, so sorting or filtering that view
            // changes the choices. A bound value that matches no ValueMember entry makes the grid
            // raise its DataError event.
            return new DataGridViewComboBoxColumn
            {
                HeaderText = HeaderText,
                DataSource = dt.DefaultView,
                DisplayMember = DisplayMember,
                ValueMember = ValueMember,
                DataPropertyName = DataPropertyName,
                Name = DataPropertyName,
                Width = Width
            };
        }

        /// <summary>
        /// 复选框列类型
        /// 新建Dgv复选框列
        /// </summary>
        /// <param name="HeaderText">表头显示名称</param>
        /// <param name="DataPropertyName">绑定数据源的列名称</param>
        /// <param name="Width">列的宽度</param>
        /// <param name="ColReadOnly"></param>
        /// <returns></returns>
        public static DataGridViewCheckBoxColumn NewChekColumn(string HeaderText, string DataPropertyName, int Width, bool ColReadOnly = true)
        {
            // ReadOnly defaults to true, so users cannot tick the boxes unless false is passed;
            // the centre alignment places the check box in the middle of the cell.
            return new DataGridViewCheckBoxColumn
            {
                DataPropertyName = DataPropertyName,
                Name = DataPropertyName,
                HeaderText = HeaderText,
                Width = Width,
                ReadOnly = ColReadOnly,
                DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleCenter }
            };
        }

        /// <summary>
        /// 设置DataGridView列头标题居中
        /// </summary>
        /// <param name="Dgv">需要设置的Dgv控件</param>
        public static void SetDgvHeadCenter(DataGridView Dgv)
        {

            // Only columns present at call time are changed, and a grid with no columns is left as
            // it is; columns added later keep the grid's default header alignment.
            for (int i = 0; i <= Dgv.Columns.Count - 1; i++)
            {
                Dgv.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
    }
}
