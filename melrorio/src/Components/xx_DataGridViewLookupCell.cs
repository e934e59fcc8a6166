/*
 * Makes a grid cell store a key from the owning lookup column's data source while showing that
 * item's display text, and edit it through a lookup editing control. Formatting maps the stored
 * value to the DisplayMember of the matching item. Parsing maps typed text back to the
 * ValueMember, searching first with the flag true and then false. Both paths share a cache of the
 * last value and display pair. Positioning the editor asks the column for a filter and opens its
 * list, and detaching closes it. Up and Down step through the items, and Delete clears a lone
 * selected cell.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace melrorio.Components
{
    public class xx_DataGridViewLookupCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Last display result, paired with m_prevValue. GetFormattedValue returns it without a
        /// lookup when the incoming value equals m_prevValue, and ParseFormattedValue overwrites
        /// both fields.
        /// </summary>
        private object m_prevFormattedValue;
        private object m_prevValue;

        public xx_DataGridViewLookupCell()
        {
            m_prevFormattedValue = null;
            m_prevValue = null;

            // Gives the cell its own style object. Delete handling and GetOffsetDisplayValue read
            // NullValue from it.
            this.Style = new DataGridViewCellStyle();
        }

        public override Type EditType
        {
            get
            {
                return typeof(xx_DataGridViewLookupEditingControl);
            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }

        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);

            // Only a lookup column raises the filter event and opens the list. Other columns get
            // base positioning alone.
            xx_DataGridViewLookupColumn column = this.OwningColumn as xx_DataGridViewLookupColumn;
            if (column != null)
            {
                xx_DataGridViewLookupEditingControl control = this.DataGridView.EditingControl as xx_DataGridViewLookupEditingControl;
                if (control != null)
                {
                    // The args carry this cell's column and row so handlers can set Filter.
                    // Whatever Filter holds after the raise goes to ShowList along with the
                    // clipped bounds.
                    xx_LookupFilterEventArgs filterArgs = new xx_LookupFilterEventArgs(this.ColumnIndex, this.RowIndex);
                    column.RaiseCellFilterNeeded(filterArgs);
                    control.ShowList(this, cellClip, filterArgs.Filter);
                }
            }
        }

        public override void DetachEditingControl()
        {
            base.DetachEditingControl();

            // The editing control is read from the grid after the base detach has run, and its
            // list is closed if it is a lookup editor.
            xx_DataGridViewLookupEditingControl control = this.DataGridView.EditingControl as xx_DataGridViewLookupEditingControl;
            if (control != null)
            {
                control.CloseList();
            }
        }

        /// <summary>
        /// Adds no drawing of its own and defers fully to the text box cell.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue,
            string errorText, DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyDown(e, rowIndex);

            xx_DataGridViewLookupColumn column = this.OwningColumn as xx_DataGridViewLookupColumn;
            // Navigation runs only while the grid has an editing control. Without one, control
            // falls to the Delete branch.
            if (column != null && this.DataGridView.EditingControl != null)
            {
                // Position of the current Value within ValueMember. The checks below treat -1 as
                // no match.
                int index = column.FindDataSourceItem(this.Value, column.ValueMember, true);
                if (e.KeyCode == Keys.Up)
                {
                    // Wraps upward. With 3 items, index 0 becomes 2, and an unmatched -1 also
                    // becomes 2.
                    if (index > 0)
                    {
                        index--;
                    }
                    else
                    {
                        index = column.GetDataSourceItemCount() - 1;
                    }
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Wraps downward. With 3 items, index 2 becomes 0 and -1 becomes 0. With no
                    // items, index stays -1 and nothing is assigned.
                    if (index < column.GetDataSourceItemCount() - 1)
                    {
                        index++;
                    }
                    else if (column.GetDataSourceItemCount() > 0)
                    {
                        index = 0;
                    }
                    e.Handled = true;
                }

                // For keys other than Up and Down the index is unchanged, so a found item's value
                // is written back as it already is.
                if (index != -1)
                {
                    object value = column.GetDataSourceValue(index, column.ValueMember);
                    this.Value = value;
                }
            }
            else if (e.KeyCode == Keys.Delete && e.Modifiers == 0 && this.DataGridView != null && this.DataGridView.SelectedCells.Count == 1 && object.Equals(this.DataGridView.SelectedCells[0], this))
            {
                // The list is closed and the editor text set to NullValue. The commit then sends
                // that text through ParseFormattedValue, which turns NullValue into
                // DataSourceNullValue.
                if (this.DataGridView.BeginEdit(true))
                {
                    xx_DataGridViewLookupEditingControl control = this.DataGridView.EditingControl as xx_DataGridViewLookupEditingControl;
                    if (control != null)
                    {
                        control.CloseList();
                        control.EditingControlFormattedValue = this.Style.NullValue;
                    }
                    this.DataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                }
                // The key is marked handled even when BeginEdit refuses to start editing.
                e.Handled = true;
            }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            // The base result survives only when the value is not the cached one, is not
            // DataSourceNullValue, and has no match in the column.
            object formattedValue = base.GetFormattedValue(value, rowIndex,
                ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            // Cache hit. Repeated formatting of the same value skips the data source search.
            if (object.Equals(value, m_prevValue))
            {
                formattedValue = m_prevFormattedValue;
            }
            else
            {
                // The source's null representation is shown as the style's NullValue.
                if (object.Equals(cellStyle.DataSourceNullValue, value))
                {
                    formattedValue = cellStyle.NullValue;
                }
                else
                {
                    xx_DataGridViewLookupColumn column = this.OwningColumn as xx_DataGridViewLookupColumn;
                    if (column != null)
                    {
                        // When the value has no match, the base formatted value is kept and
                        // cached.
                        int index = column.FindDataSourceItem(value, column.ValueMember, true);
                        if (index != -1)
                        {
                            formattedValue = column.GetDataSourceValue(index, column.DisplayMember);
                        }
                    }
                }

                // The value and its display text are cached as a pair for the next call.
                m_prevValue = value;
                m_prevFormattedValue = formattedValue;
            }
            return formattedValue;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object value = formattedValue;
            xx_DataGridViewLookupColumn column = this.OwningColumn as xx_DataGridViewLookupColumn;
            if (column != null)
            {
                // NullValue text is stored as DataSourceNullValue, and both cache fields are reset
                // to null.
                if (object.Equals(cellStyle.NullValue, formattedValue))
                {
                    value = cellStyle.DataSourceNullValue;
                    m_prevValue = null;
                    m_prevFormattedValue = null;
                }
                else
                {
                    // The typed text is matched against DisplayMember. If the flag-true search
                    // finds nothing, a second search with the flag false gets a try.
                    int index = column.FindDataSourceItem(formattedValue, column.DisplayMember, true);
                    if (index == -1)
                        index = column.FindDataSourceItem(formattedValue, column.DisplayMember, false);
                    // Unmatched text becomes DataSourceNullValue. The cache pairs that value with
                    // NullValue so it formats back without another search.
                    if (index == -1)
                    {
                        value = cellStyle.DataSourceNullValue;
                        m_prevValue = value;
                        m_prevFormattedValue = cellStyle.NullValue;
                    }
                    else
                    {
                        // The stored value is the item's ValueMember. The cache takes the
                        // DisplayMember so the next format returns the matched item's own display
                        // text.
                        value = column.GetDataSourceValue(index, column.ValueMember);
                        m_prevValue = value;
                        m_prevFormattedValue = column.GetDataSourceValue(index, column.DisplayMember);
                    }
                }
            }
            else
            {
                value = base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
            return value;
        }

        /// <summary>
        /// Finds value in the given member, then moves by offset and wraps past either end. With 4
        /// items, index 3 plus 1 gives 0, and index 0 minus 1 gives 3. Only a single step past an
        /// end is wrapped.
        /// </summary>
        private object GetOffsetValue(object value, int offset, string member)
        {
            object offsetValue = null;
            xx_DataGridViewLookupColumn column = this.OwningColumn as xx_DataGridViewLookupColumn;
            if (column != null)
            {
                int index = column.FindDataSourceItem(value, member, true);
                int count = column.GetDataSourceItemCount();
                // When value is not found, index is -1. Offset 1 then lands on item 0, and offset
                // -1 gives -2, which wraps to the last item.
                int indexOffset = index + offset;
                if (indexOffset < 0)
                    indexOffset = count - 1;
                else if (indexOffset > count - 1)
                    indexOffset = 0;

                offsetValue = column.GetDataSourceValue(indexOffset, member);
            }
            return offsetValue;
        }

        private object GetOffsetDisplayValue(object currentValue, int offset)
        {
            // Falls back to this cell's NullValue when the owning column is not a lookup column.
            object value = this.Style.NullValue;
            xx_DataGridViewLookupColumn column = this.OwningColumn as xx_DataGridViewLookupColumn;
            if (column != null)
            {
                // currentValue is searched in DisplayMember, so callers pass display text, not the
                // stored key.
                value = GetOffsetValue(currentValue, offset, column.DisplayMember);
            }
            return value;
        }

        internal object GetPreviousChoiceDisplayValue(object currentValue)
        {
            // Display text of the item before currentValue, wrapping to the last item.
            return GetOffsetDisplayValue(currentValue, -1);
        }

        internal object GetNextChoiseDisplayValue(object currentValue)
        {
            // Display text of the item after currentValue, wrapping to the first item.
            return GetOffsetDisplayValue(currentValue, 1);
        }
    }
}
