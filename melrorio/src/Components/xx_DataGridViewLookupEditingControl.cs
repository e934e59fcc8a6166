/*
 * Provides the text-box editor for a lookup cell in a DataGridView, and adds a drop-down list form
 * that is created on demand, placed under the cell and kept in step with typing. Mouse clicks,
 * ToggleList and the private ShowList build the list from the owning column's data source, value,
 * data and display members, plus a filter supplied through the column's filter event. CloseList
 * disposes the list and clears the reference. While the list is open, arrow and page keys move its
 * selection and copy its value back into the text, typing filters it, and a commit takes its value
 * instead of the typed text. With no list open, Up and Down step through the cell's choices
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace melrorio.Components
{
    /// <summary>
    /// EditingControl class used for the editing of a DataGridViewLookupCell
    /// </summary>
    public class xx_DataGridViewLookupEditingControl : DataGridViewTextBoxEditingControl
    {
        /// <summary>
        /// The drop-down list form; null until it is first shown and again after CloseList, and
        /// ShowList creates a new one when it is null or disposed.
        /// </summary>
        private xx_DataGridViewLookupEditingControlForm m_form;

        /// <summary>
        /// True only while text is being copied from the list, so that OnTextChanged does not
        /// refilter the list with the value just selected.
        /// </summary>
        private bool m_suspendListFilter;


        /// <summary>
        /// Constructor
        /// </summary>
        public xx_DataGridViewLookupEditingControl()
            : base()
        {
            m_suspendListFilter = false;
        }


        /// <summary>
        /// Applies cell style to control
        /// </summary>
        /// <param name="dataGridViewCellStyle"></param>
        public override void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            // Set after the base call, so the editor ends with a 3D border whatever style was
            // applied.
            this.BorderStyle = BorderStyle.Fixed3D;
        }


        /// <summary>
        /// Value of EditingControl
        /// </summary>
        public override object EditingControlFormattedValue
        {
            get
            {
                return base.EditingControlFormattedValue;
            }
            set
            {
                base.EditingControlFormattedValue = value;
            }
        }
        

        /// <summary>
        /// Indicates when the value of the editing control has changed
        /// </summary>
        public override bool EditingControlValueChanged
        {
            get
            {
                return base.EditingControlValueChanged;
            }
            set
            {
                base.EditingControlValueChanged = value;
            }
        }


        /// <summary>
        /// Returns the formatted value of the editing control depending on the context
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Starts from the base value; when the grid asks for the value as part of a commit and
            // the list is open, the list's current value replaces it, so a row picked in the list
            // is stored rather than the partly typed text.
            object value = base.GetEditingControlFormattedValue(context);
            if ((context & DataGridViewDataErrorContexts.Commit) == DataGridViewDataErrorContexts.Commit
                && this.IsLookupListVisible)
            {
                value = m_form.EditingControlFormattedValue;
            }
            return value;
        }


        /// <summary>
        /// EditingControl key handling
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Keys get extra handling only when the grid's current cell is a lookup cell;
            // otherwise only the base handling applies.
            if (this.EditingControlDataGridView != null)
            {
                xx_DataGridViewLookupCell cell = this.EditingControlDataGridView.CurrentCell as xx_DataGridViewLookupCell;
                if (cell != null)
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        // With no list open, the cell supplies the choice before the one matching
                        // the current text, and that choice becomes the text.
                        if (m_form == null)
                        {
                            object value = cell.GetPreviousChoiceDisplayValue(this.EditingControlFormattedValue);
                            this.EditingControlFormattedValue = value;
                        }
                        else
                        {
                            // With the list open, the list moves up one row and its value is
                            // copied into the text with filtering suspended, so the list is not
                            // narrowed to that single value.
                            this.OffsetListSelection(-1);
                            m_suspendListFilter = true;
                            this.EditingControlFormattedValue = m_form.EditingControlFormattedValue;
                            m_suspendListFilter = false;
                        }
                        // Marked handled and returned, so no later branch acts on the key.
                        e.Handled = true;
                        return;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (m_form == null)
                        {
                            // Mirrors the Up case, using the next choice from the cell.
                            object value = cell.GetNextChoiseDisplayValue(this.EditingControlFormattedValue);
                            this.EditingControlFormattedValue = value;
                        }
                        else
                        {
                            // Moves the list down one row and copies its value in the same way as
                            // the Up case.
                            this.OffsetListSelection(1);
                            m_suspendListFilter = true;
                            this.EditingControlFormattedValue = m_form.EditingControlFormattedValue;
                            m_suspendListFilter = false;
                        }
                        e.Handled = true;
                        return;
                    }
                    else if (e.KeyCode == Keys.Next)
                    {
                        if (m_form != null)
                        {
                            // Page Down moves the selection by the number of rows the list
                            // currently displays; with no list open the key is left unhandled.
                            int rows = m_form.GetDisplayedRowCount(false);
                            this.OffsetListSelection(rows);
                            e.Handled = true;
                            return;
                        }
                    }
                    else if (e.KeyCode == Keys.Prior)
                    {
                        if (m_form != null)
                        {
                            int rows = m_form.GetDisplayedRowCount(false);
                            // Page Up uses the same displayed row count, negated.
                            this.OffsetListSelection(-rows);
                            e.Handled = true;
                            return;
                        }
                    }
                    else if (e.KeyCode == Keys.Return)
                    {
                        // pressing enter closes the list
                        this.CloseList();
                        // Enter closes any open list and is marked handled; there is no return,
                        // but this is the last branch, so nothing more runs.
                        e.Handled = true;
                    }
                }
            }
        }


        /// <summary>
        /// Set offset in list selection
        /// </summary>
        /// <param name="offset"></param>
        private void OffsetListSelection(int offset)
        {
            // Expects m_form to be non-null; every caller reaches this only inside a branch that
            // has checked m_form.
            m_form.OffsetListSelection(offset);
            
        }


        /// <summary>
        /// Toggle the list visibility
        /// </summary>
        public void ToggleList()
        {
            // Opens the list when it is hidden, disposed or not yet created, and closes it when it
            // is shown.
            if (this.IsLookupListVisible)
            {
                this.CloseList();
            }
            else
            {
                this.ShowList();
            }
        }


        /// <summary>
        /// Indicates if list is visible
        /// </summary>
        private bool IsLookupListVisible
        {
            get
            {
                // True only when a list form exists, is not disposed and is visible, so a form
                // that exists but is hidden counts as closed.
                return m_form != null && !m_form.IsDisposed && m_form.Visible;
            }
        }


        /// <summary>
        /// ShowList
        /// </summary>
        private void ShowList()
        {
            // Does nothing unless the grid has a current cell that is a lookup cell in a lookup
            // column.
            if (this.EditingControlDataGridView != null && this.EditingControlDataGridView.CurrentCell != null)
            {
                xx_DataGridViewLookupCell cell = this.EditingControlDataGridView.CurrentCell as xx_DataGridViewLookupCell;
                if (cell != null)
                {
                    xx_DataGridViewLookupColumn column = cell.OwningColumn as xx_DataGridViewLookupColumn;
                    if (column != null)
                    {
                        Rectangle cellBounds = EditingControlDataGridView.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);
                        // The event args start with a null filter; handlers of the column's filter
                        // event may set one for this row and column before it is passed on.
                        xx_LookupFilterEventArgs e = new xx_LookupFilterEventArgs(cell.ColumnIndex, cell.RowIndex);
                        column.RaiseCellFilterNeeded(e);
                        this.ShowList(cell, cellBounds, e.Filter);
                    }
                }
            }
        }


        /// <summary>
        /// Show list
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="cellBounds"></param>
        /// <param name="initialFilter"></param>
        public void ShowList(xx_DataGridViewLookupCell cell, Rectangle cellBounds, string initialFilter)
        {
            xx_DataGridViewLookupColumn column = cell.OwningColumn as xx_DataGridViewLookupColumn;

            if (column != null)
            {
                DataGridView grid = column.DataGridView;
                // A new list is built only when none exists or the last one was disposed, so the
                // initial filter takes effect only at creation and a reused form keeps its earlier
                // one.
                if (m_form == null || (m_form != null && m_form.IsDisposed))
                {
                    m_form = new xx_DataGridViewLookupEditingControlForm(this);
                    m_form.DataSource = column.DataSource;
                    m_form.ValueMember = column.ValueMember;
                    m_form.DataMember = column.DataMember;
                    m_form.DisplayMember = column.DisplayMember;
                    m_form.InitialFilter = initialFilter;

                    m_form.Mode = xx_LookupControlMode.Normal;
                }
                // Positioning and showing happen only when the form is hidden, so calling this
                // while the list is open changes nothing.
                if (!m_form.Visible)
                {

                    // The grid's Location is relative to its parent, so it is converted to screen
                    // coordinates through the parent, or through the grid itself when it has no
                    // parent.
                    Control parent = grid;
                    if (grid.Parent != null)
                    {
                        parent = grid.Parent;
                    }
                    Point loc = parent.PointToScreen(grid.Location);

                    // The left edge is the grid's screen X plus the cell's X plus this control's
                    // Left, and the top sits just under the cell.
                    int left = loc.X + cellBounds.Location.X + this.Left;
                    int top = loc.Y + cellBounds.Location.Y + cellBounds.Height;
                    m_form.StartPosition = FormStartPosition.Manual;
                    m_form.Left = left;
                    m_form.Top = top;
                    // Width is the larger of the column's DropDownWidth and this control's width.
                    if (column.DropDownWidth > this.Width)
                    {
                        m_form.Width = column.DropDownWidth;
                    }
                    else
                    {

                        m_form.Width = this.Width;
                    }
                    // Height is fixed at 150 pixels.
                    m_form.Height = 150;




                    // When the bottom-left corner would fall off screen, the list flips above the
                    // cell: with its top at 500, a height of 150 and a 20-pixel cell, it moves to
                    // 330, so its bottom meets the cell's top at 480.
                    if (!xx_WinFormUtil.IsOnScreen(m_form.Left, m_form.Bottom))
                    {
                        m_form.Top = m_form.Top - (m_form.Height + cellBounds.Height);
                    }
                    m_form.Show();
                    // The current text is captured before filtering; the list is then filtered
                    // with null and asked to show that captured value.
                    object val = this.EditingControlFormattedValue;
                    m_form.Filter(null);
                    m_form.DisplayFormattedValueOnList(val);


                }


            }

        }


        /// <summary>
        /// Indicate if Editing control wants input keys
        /// </summary>
        /// <param name="keyData"></param>
        /// <param name="dataGridViewWantsInputKey"></param>
        /// <returns></returns>
        public override bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            bool needInput = base.EditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
            // Up and Down are always claimed so that they reach OnKeyDown instead of moving the
            // grid's current row; other keys follow the base decision.
            if (keyData == Keys.Up || keyData == Keys.Down)
            {
                needInput = true;
            }
            return needInput;

        }


        /// <summary>
        /// Close List
        /// </summary>
        public void CloseList()
        {
            // Only a visible list is closed; the form is then disposed and the reference cleared,
            // so the next ShowList builds a fresh one.
            if (this.IsLookupListVisible)
            {
                m_form.Close();
                m_form.Dispose();
                m_form = null;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // While the list is open, typing narrows it with the control's text, except during the
            // copies from the list made in OnKeyDown.
            if (IsLookupListVisible && !m_suspendListFilter)
            {

                if (!m_form.Visible && !m_form.IsDisposed)
                {
                    m_form.Show();
                }
                m_form.Filter(this.Text);
            }
        }


        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Whenever a list form exists, the wheel scrolls the list, and the event is marked
            // handled where the args allow it, so the wheel is not passed on as well.
            if (m_form != null)
            {
                m_form.ScrollList(e);
                HandledMouseEventArgs ex = e as HandledMouseEventArgs;
                if (ex != null)
                {
                    ex.Handled = true;
                }
            }
            base.OnMouseWheel(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (this.IsLookupListVisible)
            {
                // With the list open, only a click in the rightmost strip, as wide as a vertical
                // scroll bar, closes it; when the list is not visible, any click opens it.
                if (e.X > this.Right - SystemInformation.VerticalScrollBarWidth)
                {
                    this.CloseList();
                }
            }
            else
            {
                this.ShowList();
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

        }





    }
}
