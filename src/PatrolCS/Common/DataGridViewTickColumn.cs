/*
 * Replaces the checkbox cell so that a tick is decided by comparing the text of the cell value
 * with the text of the column's TrueValue, not by a bool. Bool edit values are turned back into
 * TrueValue or FalseValue before they are stored. The cell draws the box itself from the same
 * comparison.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PatrolCS.Common
{
    /// <summary>
    /// 选择列：单元格按列的TrueValue显示、切换勾选，并提交TrueValue/FalseValue
    /// （Mono的复选框单元格只认bool值：提交true/false，"1"显示为未勾选且点击不能取消）
    /// </summary>
    public class DataGridViewTickColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewTickColumn()
        {
            // Every cell of the column is created from this template, so each one uses the tick
            // logic below.
            CellTemplate = new DataGridViewTickCell();
        }
    }

    public class DataGridViewTickCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// 是否勾选：编辑中按编辑值，否则按单元格值是否为TrueValue
        /// </summary>
        private bool IsTicked(object value)
        {
            return IsInEditMode ? (bool)EditingCellFormattedValue : Convert.ToString(value) == Convert.ToString(TrueValue);
        }

        public override void PrepareEditingCellForEdit(bool selectAll)
        {
            base.PrepareEditingCellForEdit(selectAll);
            // Editing works on a bool, which IsTicked casts back while the cell is in edit mode.
            EditingCellFormattedValue = Convert.ToString(Value) == Convert.ToString(TrueValue);
        }

        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            // The state is read before the base click handling runs, so the toggle starts from
            // this cell's own comparison.
            bool ticked = IsTicked(Value);
            base.OnContentClick(e);
            if (!ReadOnly) EditingCellFormattedValue = !ticked;
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            if (value is bool) value = (bool)value ? TrueValue : FalseValue;
            return base.SetValue(rowIndex, value);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The base paints everything except its own box, which is then drawn centred in the
            // cell from IsTicked.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
                CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2),
                    IsTicked(value) ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }
    }
}
