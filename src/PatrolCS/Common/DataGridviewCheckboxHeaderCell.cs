/*
 * Draws a 13×13 checkbox centred in a column header and toggles it when the grid reports a header
 * click inside that box, then raises OnCheckBoxClicked with the new state. Clicks only arrive
 * after dataGrid is assigned, because that setter hooks the grid's header events. Paint must have
 * run at least once, since it computes the box that clicks are tested against.
 * cbHeader_OnCheckBoxClicked is a ready handler that writes the state into column 0 of every row.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PatrolCS.Common
{
    /// <summary>
    /// 带全选复选框的列头：点击复选框时把表格每行第0列设为"1"或"0"
    /// </summary>
    public class DataGridviewCheckboxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Backing field for dataGrid; it stays null until that property is set, and the handlers
        /// below dereference it.
        /// </summary>
        private DataGridView grid;
        /// <summary>
        /// 所属表格：列头的点击由表格的ColumnHeaderMouseClick传来（Mono不调用列头单元格的OnMouseClick）
        /// </summary>
        public DataGridView dataGrid
        {
            get { return grid; }
            set
            {
                grid = value;
                grid.ColumnHeaderMouseClick += dataGrid_ColumnHeaderMouseClick;
                grid.ColumnHeaderCellChanged += dataGrid_ColumnHeaderCellChanged;
            }
        }
        /// <summary>
        /// 点击复选框事件
        /// </summary>
        public event CheckBoxClickedHandler OnCheckBoxClicked;

        /// <summary>
        /// Starts unchecked and changes only when a click lands inside checkBoxBounds.
        /// </summary>
        private bool isChecked = false;
        /// <summary>
        /// Computed in Paint in grid coordinates; it is empty before the first paint, so clicks
        /// made earlier never hit it.
        /// </summary>
        private Rectangle checkBoxBounds;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // Centres the 13-pixel box: for a header cell at (0,0) that is 100 wide and 23 high,
            // the box starts at (43,5).
            checkBoxBounds = new Rectangle(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2, 13, 13);
            CheckBoxRenderer.DrawCheckBox(graphics, checkBoxBounds.Location, isChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }

        /// <summary>
        /// 被新的列头替换后（如重新绑定复选框时）不再接收表格的事件
        /// </summary>
        private void dataGrid_ColumnHeaderCellChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Only reacts when this cell's own column gets a different header cell; it then
            // unhooks both handlers, so the replaced cell stops toggling and repainting.
            if (e.Column.Index != ColumnIndex || e.Column.HeaderCell == this) return;
            grid.ColumnHeaderMouseClick -= dataGrid_ColumnHeaderMouseClick;
            grid.ColumnHeaderCellChanged -= dataGrid_ColumnHeaderCellChanged;
        }

        private void dataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The grid raises this event for every column header, so clicks on other columns'
            // headers are ignored.
            if (grid.Columns[e.ColumnIndex].HeaderCell != this) return;
            // Row index -1 gives the header cell's rectangle in grid coordinates. Adding the click
            // offset, which the event gives relative to the cell, puts the point in the same space
            // as checkBoxBounds.
            Rectangle cell = grid.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            if (checkBoxBounds.Contains(new Point(cell.X + e.X, cell.Y + e.Y)))
            {
                isChecked = !isChecked;
                if (OnCheckBoxClicked != null)
                    OnCheckBoxClicked(isChecked);
                // Repaints only this header so the box shows the new state.
                grid.InvalidateCell(this);
            }
        }

        /// <summary>
        /// 全选或全不选
        /// </summary>
        public void cbHeader_OnCheckBoxClicked(bool state)
        {
            // Ends any active cell edit before the values are overwritten.
            dataGrid.EndEdit();
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                // Always writes the string "1" or "0" into column 0, whichever column holds this
                // header.
                row.Cells[0].Value = state ? "1" : "0";
            }
            // Reloads the current cell's editing control from its new value.
            dataGrid.RefreshEdit();
        }
    }
}
