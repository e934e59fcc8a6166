/*
 * Extends the WinForms DataGridView with a shared right-click menu that hides, shows, aligns,
 * exports and searches columns, and with a row-save protocol built on the SaveData event. A cell
 * edit, or a call to SetEditted, marks the row dirty. Leaving that row, deleting rows or removing
 * the selection then raises SaveData. Up and Down keys record a row offset, which OnSaveData uses
 * to put the current cell back after handlers have run; Escape cancels the BindingSource edit.
 * Numeric text cells accept arithmetic formulas, computed through DataTable.Compute, and failed
 * conversions fall back to the cell's old value. Column width, order, visibility and alignment are
 * kept in an xx_Registry under keys built from column names, and selected bound items can be
 * dragged out.
 */
namespace melrorio.Components
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class xx_DataGridView : DataGridView, xx_ILocalizable, xx_IRegistry
    {
        /// <summary>
        /// Last cell seen by OnCurrentCellChanged. It is compared with the new current cell to
        /// detect a row change, so CurrentRowChanged can be raised for the row being left.
        /// </summary>
        private DataGridViewCell m_prevCell;
        private bool m_confirmOnDelete;
        /// <summary>
        /// Dirty flag for the current row. It is set by OnCellBeginEdit or SetEditted and cleared
        /// by OnRowLeave, which then raises SaveData once for that row.
        /// </summary>
        private bool m_rowEditted;
        /// <summary>
        /// Backs ShowContextMenu. It only controls whether the Hide column and Show all columns
        /// items are enabled; the menu itself is always attached.
        /// </summary>
        private bool m_enableContextMenuHeaders;
        private bool m_allowUserToAlignContent;
        private List<Control> m_detailSections;
        /// <summary>
        /// Row offset recorded by OnKeyDown: -1 for Up, 1 for Down and -2 for Escape. OnSaveData
        /// adds it to the saved row's index to reposition the current cell, and the value -2
        /// suppresses that move.
        /// </summary>
        private int m_rowMove;
        /// <summary>
        /// Column indexes that the Hide column item and the Columns submenu refuse to hide. The
        /// constructor seeds the list with -1.
        /// </summary>
        private List<int> m_unhidableColumnIndexes;
        /// <summary>
        /// Column index of the cell whose context menu was last requested, or -1 when there is
        /// none. The Hide column and Search handlers act on this column.
        /// </summary>
        private int m_cellContextMenuCurrentColumnIndex;
        private ContextMenuStrip m_cellContextMenu;
        private ToolStripMenuItem m_cellContextMenuHideColumn;
        private ToolStripMenuItem m_cellContextMenuShowAllColumns;
        private ToolStripMenuItem m_cellContextMenuColumns;
        private ToolStripMenuItem m_cellContextMenuExport;
        private ToolStripMenuItem m_cellContextMenuContentAlignment;
        private ToolStripMenuItem m_cellContextMenuSearch;
        /// <summary>
        /// Cleared before the base delete-key processing and set by OnUserDeletedRow.
        /// ProcessDataGridViewKey uses it to tell whether the base already went through the
        /// deleted-row path.
        /// </summary>
        private bool m_userDeletedEvent;
        private bool m_showExportContextMenuItem;
        /// <summary>
        /// True after an Up or Down key until the next OnSaveData with subscribers. It selects the
        /// branch that moves the current cell after the save.
        /// </summary>
        private bool m_keyPressed;
        /// <summary>
        /// Re-entrancy guard around base.SetCurrentCellAddressCore. A nested call made while a move
        /// is in progress returns true without doing anything.
        /// </summary>
        private bool CurrentCellReEntrent;
        private DataGridViewLayoutStyles m_layoutStyle;
        /// <summary>
        /// Armed by a left press on a row and consumed by the first mouse move, which then starts a
        /// drag when DoDragDropEnabled is set.
        /// </summary>
        private bool m_mouseDown;
        private bool m_doDragDropEnabled;
        /// <summary>
        /// Cache for BindingHelper. It is nulled whenever the binding context, data source, data
        /// member or bound schema changes, so the next read rebuilds it.
        /// </summary>
        private xx_DataBindingHelper m_bindingHelper;

        /// <summary>
        /// The order is required: InitializeCellContextMenu creates the menu items that
        /// SetResources then fills with text and images, so swapping the two calls would
        /// dereference null items.
        /// </summary>
        public xx_DataGridView()
        {
            this.m_bindingHelper = null;
            this.m_showExportContextMenuItem = true;
            this.m_cellContextMenuCurrentColumnIndex = -1;
            this.m_unhidableColumnIndexes = new List<int>();
            this.m_unhidableColumnIndexes.Add(-1);
            this.m_confirmOnDelete = true;
            this.m_detailSections = new List<Control>();
            this.InitializeCellContextMenu();
            this.SetResources();
        }

        /// <summary>
        /// Returns each distinct row that owns at least one selected cell, in the order the
        /// selection enumerates them. A row selected through three cells appears once, and an empty
        /// selection gives an empty array.
        /// </summary>
        public DataGridViewRow[] GetSelectedRows()
        {
            List<DataGridViewRow> res = new List<DataGridViewRow>();
            DataGridViewCell cell;
            DataGridViewRow owningRow;
            // The enumerator is disposed in finally when it implements IDisposable, matching what
            // a foreach loop does.
            IEnumerator enumerator = this.SelectedCells.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    cell = (DataGridViewCell)enumerator.Current;
                    owningRow = cell.OwningRow;
                    if (((owningRow != null) && !res.Contains(owningRow)))
                    {
                        res.Add(owningRow);
                    }

                }

            }
            finally
            {
                IDisposable disposable1 = enumerator as IDisposable;
                if ((disposable1 != null))
                {
                    disposable1.Dispose();
                }

            }

            return res.ToArray();
        }

        /// <summary>
        /// Same scheme as GetSelectedRows, but collects the distinct columns of the selected cells.
        /// Selecting two cells in one column yields that column once.
        /// </summary>
        public DataGridViewColumn[] GetSelectedColumns()
        {
            List<DataGridViewColumn> res = new List<DataGridViewColumn>();
            DataGridViewCell cell;
            DataGridViewColumn owningColumn;
            IEnumerator enumerator = this.SelectedCells.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    cell = (DataGridViewCell)enumerator.Current;
                    owningColumn = cell.OwningColumn;
                    if (((owningColumn != null) && !res.Contains(owningColumn)))
                    {
                        res.Add(owningColumn);
                    }

                }

            }
            finally
            {
                IDisposable disposable1 = enumerator as IDisposable;
                if ((disposable1 != null))
                {
                    disposable1.Dispose();
                }

            }

            return res.ToArray();
        }

        /// <summary>
        /// Maps the selected rows to their bound objects and skips rows whose DataBoundItem is
        /// null. The result is sized for the selected row count.
        /// </summary>
        public object[] GetSelectedDataBoundItems()
        {
            DataGridViewRow[] rows = this.GetSelectedRows();
            List<object> res = new List<object>(rows.Length);
            foreach (DataGridViewRow row in rows)
            {
                if ((row.DataBoundItem != null))
                {
                    res.Add(row.DataBoundItem);
                }

            }

            return res.ToArray();
        }

        /// <summary>
        /// Unwraps each DataRowView to its DataRow before casting, so T can be DataRow or a typed
        /// row class. Items that are not T are dropped silently. For example, two selected rows of
        /// a DataView-bound grid come back as two DataRows when T is DataRow.
        /// </summary>
        public T[] GetSelectedDataBoundItems<T>()
            where T : class
        {
            List<T> res = new List<T>();
            object[] items = this.GetSelectedDataBoundItems();
            foreach (object item in items)
            {
                object temp = item;
                if ((temp is DataRowView))
                {
                    temp = ((DataRowView)temp).Row;
                }

                T asType = (temp as T);
                if ((asType != null))
                {
                    res.Add(asType);
                }

            }

            return res.ToArray();
        }

        /// <summary>
        /// Marks the current row dirty without a cell edit, so that leaving the row raises
        /// SaveData.
        /// </summary>
        public void SetEditted()
        {
            this.m_rowEditted = true;
        }

        /// <summary>
        /// Built on first read from the DataSource and DataMember current at that moment, then
        /// cached until one of the overrides below resets it.
        /// </summary>
        public xx_DataBindingHelper BindingHelper
        {
            get
            {
                if ((this.m_bindingHelper == null))
                {
                    this.m_bindingHelper = new xx_DataBindingHelper(this.DataSource, this.DataMember);
                }

                return this.m_bindingHelper;
            }
        }

        /// <summary>
        /// Drops the cached helper so that it is rebuilt for the new binding context.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            this.m_bindingHelper = null;
        }

        protected override void OnDataMemberChanged(EventArgs e)
        {
            base.OnDataMemberChanged(e);
            this.m_bindingHelper = null;
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            this.m_bindingHelper = null;
        }

        /// <summary>
        /// When true, a left press on a row followed by a mouse move starts a drag whose payload
        /// comes from GetDoDragDropData.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DoDragDropEnabled
        {
            get
            {
                return this.m_doDragDropEnabled;
            }
            set
            {
                this.m_doDragDropEnabled = value;
            }
        }

        /// <summary>
        /// Returns false only when confirmation is on and the user answers anything other than Yes.
        /// Otherwise the rows are removed and true is returned, even when nothing was selected.
        /// </summary>
        public bool RemoveSelectedRows()
        {
            bool res = true;
            if (this.m_confirmOnDelete)
            {
                if ((xx_BaseForm.ShowDeleteMessageBox() == DialogResult.Yes))
                {
                    this.RemoveSelectedGridRows();
                }

                else
                {
                    res = false;
                }

            }

            else
            {
                this.RemoveSelectedGridRows();
            }

            return res;
        }

        /// <summary>
        /// Also read by OnUserDeletingRow, so it covers both the Delete key and RemoveSelectedRows.
        /// </summary>
        public bool ConfirmOnDelete
        {
            get
            {
                return this.m_confirmOnDelete;
            }
            set
            {
                this.m_confirmOnDelete = value;
            }
        }

        /// <summary>
        /// Raised with the row being left, not the row being entered.
        /// </summary>
        public event DataGridViewRowEventHandler CurrentRowChanged;
        /// <summary>
        /// Raised with the row to persist: after leaving an edited row, after a user deletion, or
        /// after RemoveSelectedGridRows.
        /// </summary>
        public event DataGridViewRowEventHandler SaveData;
        public bool ShowContextMenu
        {
            get
            {
                return this.m_enableContextMenuHeaders;
            }
            set
            {
                this.m_enableContextMenuHeaders = value;
            }
        }

        /// <summary>
        /// Enables or disables the Export item; the item stays in the menu either way.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowExportContextMenuItem
        {
            get
            {
                return this.m_showExportContextMenuItem;
            }
            set
            {
                this.m_showExportContextMenuItem = value;
            }
        }

        /// <summary>
        /// The getter builds a new list on each read, so changing that list does not affect the
        /// grid. The setter only hides the listed columns and never shows any others. Negative
        /// indexes are skipped, and an index at or past the column count makes the Columns indexer
        /// throw.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> HiddenColumnIndexes
        {
            get
            {
                List<int> hiddens = new List<int>();
                foreach (DataGridViewColumn column in this.Columns)
                {
                    if (!column.Visible)
                    {
                        hiddens.Add(column.Index);
                    }

                }

                return hiddens;
            }
            set
            {
                if ((value != null))
                {
                    foreach (int index in value)
                    {
                        if ((index >= 0))
                        {
                            this.Columns[index].Visible = false;
                        }

                    }

                }

            }
        }

        /// <summary>
        /// Replaces the list wholesale. It must stay non-null, because the Columns submenu, the
        /// Hide column item and the registry code all call Contains on it.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> ColumnNotHidableIndexes
        {
            get
            {
                return this.m_unhidableColumnIndexes;
            }
            set
            {
                this.m_unhidableColumnIndexes = value;
            }
        }

        /// <summary>
        /// Controls that EnableDetailSections enables or disables together with the current row.
        /// </summary>
        [
        Browsable(false),
        Bindable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Control> DetailSections
        {
            get
            {
                return this.m_detailSections;
            }
            set
            {
                this.m_detailSections = value;
            }
        }

        /// <summary>
        /// Exposes the shared cell menu so that derived grids can add their own items.
        /// </summary>
        protected ContextMenuStrip CellContextMenu
        {
            get
            {
                return this.m_cellContextMenu;
            }
        }

        /// <summary>
        /// Setting this reapplies the grid colours at once through SetGridLayout.
        /// </summary>
        public DataGridViewLayoutStyles LayoutStyle
        {
            get
            {
                return this.m_layoutStyle;
            }
            set
            {
                this.m_layoutStyle = value;
                this.SetGridLayout();
            }
        }

        /// <summary>
        /// Shows the Alignment submenu and makes the registry load and save a content alignment for
        /// each column.
        /// </summary>
        public bool AllowUserToAlignContent
        {
            get
            {
                return this.m_allowUserToAlignContent;
            }
            set
            {
                this.m_allowUserToAlignContent = value;
            }
        }

        protected void OnCurrentRowChanged(DataGridViewRowEventArgs e)
        {
            if ((this.CurrentRowChanged != null))
            {
                this.CurrentRowChanged(this, e);
            }

        }

        /// <summary>
        /// Handlers may rebuild the rows. So, when the last key was Up or Down, the column, row
        /// index and row count are captured before raising SaveData, and the current cell is moved
        /// afterwards. Example: saving row 4 after Down in a 10-row grid puts the current cell on
        /// row 5 in the same column. After Up from row 0 the target is -1, which is out of range,
        /// so the cell is not moved.
        /// </summary>
        protected void OnSaveData(DataGridViewRowEventArgs e)
        {
            if ((this.SaveData != null))
            {
                if (((e.Row.Index != -1)
                            && this.m_keyPressed))
                {
                    // Reads the current cell's column before the handlers run, so the grid needs a
                    // current cell when a key-driven save happens.
                    int colIndex = e.Row.DataGridView.CurrentCell.ColumnIndex;
                    int rowIndex = e.Row.Index;
                    int rowsCount = e.Row.DataGridView.Rows.Count;
                    xx_DataGridView grid = (e.Row.DataGridView as xx_DataGridView);
                    this.SaveData(this, e);
                    try
                    {
                        // The target row must lie between 0 and the captured count minus one. An
                        // offset of -2 marks an Escape, which must not move the cell.
                        if (((((grid != null)
                                    && ((rowIndex + this.m_rowMove) > -1))
                                    && ((rowIndex + this.m_rowMove) < rowsCount))
                                    && (this.m_rowMove != -2)))
                        {
                            grid.CurrentCell = grid[colIndex, (rowIndex + this.m_rowMove)];
                        }

                    }
                    catch (Exception x)
                    {
                        // Failures while moving the cell are reported and swallowed, so a save is
                        // never undone by the repositioning.
                        xx_Debug.Fail(x.Message, 11401);
                    }

                }

                else
                {
                    this.SaveData(this, e);
                }

                // Cleared only when SaveData has subscribers; without subscribers the flag
                // survives until a later save.
                this.m_keyPressed = false;
            }

        }

        /// <summary>
        /// Cancels the close caused by an item click, so the Columns submenu stays open while
        /// several columns are toggled in a row.
        /// </summary>
        private void OnDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if ((e.CloseReason == ToolStripDropDownCloseReason.ItemClicked))
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Unhooks the items built at opening. They are replaced at the next opening and should no
        /// longer toggle columns.
        /// </summary>
        private void OnColumnsDropDownClosed(object sender, EventArgs e)
        {
            foreach (object dropDownItem in this.m_cellContextMenuColumns.DropDownItems)
            {
                ToolStripMenuItem item = (dropDownItem as ToolStripMenuItem);
                if ((item != null))
                {
                    item.CheckedChanged -= new EventHandler(this.OnColumnCheckedVisibleChanged);
                }

            }

        }

        /// <summary>
        /// Rebuilt on each opening so that it matches the current columns. The label is the header
        /// text, or the tooltip when the header is empty, or both. For example, a header "Qty" with
        /// the tooltip "Quantity" becomes "Qty (Quantity)". Unhidable and frozen columns are shown
        /// disabled.
        /// </summary>
        private void OnColumnsDropDownOpening(object sender, EventArgs e)
        {
            this.m_cellContextMenuColumns.DropDownItems.Clear();
            foreach (DataGridViewColumn col in this.Columns)
            {
                string headerText = col.HeaderText;
                if (string.IsNullOrEmpty(headerText))
                {
                    headerText = col.ToolTipText;
                }

                else
                {
                    if (!string.IsNullOrEmpty(col.ToolTipText))
                    {
                        headerText = string.Format("{0} ({1})", headerText, col.ToolTipText);
                    }

                }

                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = headerText;
                item.CheckOnClick = true;
                item.Tag = col;
                item.CheckState = CheckState.Unchecked;
                item.Enabled = (!this.m_unhidableColumnIndexes.Contains(col.Index)
                            && !col.Frozen);
                // The check state is set before CheckedChanged is hooked, so building the item
                // does not itself toggle the column.
                if (col.Visible)
                {
                    item.CheckState = CheckState.Checked;
                }

                this.m_cellContextMenuColumns.DropDownItems.Add(item);
                item.CheckedChanged += new EventHandler(this.OnColumnCheckedVisibleChanged);
            }

        }

        /// <summary>
        /// Flips Visible instead of copying Checked. This stays in step only because each item's
        /// check state matched its column when the submenu was built.
        /// </summary>
        private void OnColumnCheckedVisibleChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if ((item != null))
            {
                DataGridViewColumn column = (item.Tag as DataGridViewColumn);
                if ((column != null))
                {
                    column.Visible = !column.Visible;
                }

            }

        }

        /// <summary>
        /// Rebuilt on each opening with one item per DataGridViewContentAlignment value, NotSet
        /// included, using the enum name as the text and the value as the Tag.
        /// </summary>
        private void OnContentAlignmentDropDownOpening(object sender, EventArgs e)
        {
            this.m_cellContextMenuContentAlignment.DropDownItems.Clear();
            foreach (DataGridViewContentAlignment alignment in Enum.GetValues(typeof(DataGridViewContentAlignment)))
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = alignment.ToString();
                item.Tag = alignment;
                item.Click += new EventHandler(this.OnContentAlignmentSelected);
                this.m_cellContextMenuContentAlignment.DropDownItems.Add(item);
            }

        }

        /// <summary>
        /// Applies the chosen alignment to each distinct column that holds a selected cell, not to
        /// the right-clicked column. Header cells, whose column index is -1, are skipped, and an
        /// empty selection changes nothing.
        /// </summary>
        private void OnContentAlignmentSelected(object sender, EventArgs e)
        {
            List<DataGridViewColumn> selectedColumns = new List<DataGridViewColumn>();
            foreach (DataGridViewCell cell in this.SelectedCells)
            {
                if ((cell.ColumnIndex >= 0))
                {
                    DataGridViewColumn col = this.Columns[cell.ColumnIndex];
                    if (!selectedColumns.Contains(col))
                    {
                        selectedColumns.Add(col);
                    }

                }

            }

            foreach (DataGridViewColumn col in selectedColumns)
            {
                ToolStripMenuItem item = (sender as ToolStripMenuItem);
                try
                {
                    DataGridViewContentAlignment alignment = ((DataGridViewContentAlignment)(item.Tag));
                    col.DefaultCellStyle.Alignment = alignment;
                }
                catch (Exception ex)
                {
                    xx_Debug.Fail("Could not set allignment", 16977, ex);
                }

            }

        }

        /// <summary>
        /// Opens the export wizard modally, passing this grid as its source.
        /// </summary>
        private void OnExport(object sender, EventArgs e)
        {
            xx_ExportDataGridViewWizard wiz = new xx_ExportDataGridViewWizard();
            wiz.ExportInfo.DataGridView = this;
            wiz.ShowDialog();
        }

        /// <summary>
        /// Makes every column visible, including columns that the unhidable list protects from
        /// hiding.
        /// </summary>
        private void toolStripMenuItemShowAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn column in this.Columns)
            {
                column.Visible = true;
            }

        }

        /// <summary>
        /// Hides the right-clicked column only when its index is known and is not in the unhidable
        /// list.
        /// </summary>
        private void toolStripMenuItemHideColumn_Click(object sender, EventArgs e)
        {
            bool isNotHidableColumn = false;
            if ((this.m_cellContextMenuCurrentColumnIndex != -1))
            {
                foreach (int i in this.m_unhidableColumnIndexes)
                {
                    if ((i == this.m_cellContextMenuCurrentColumnIndex))
                    {
                        isNotHidableColumn = true;
                        break;
                    }

                }

                if (((this.m_cellContextMenuCurrentColumnIndex != -1)
                            && !isNotHidableColumn))
                {
                    this.Columns[this.m_cellContextMenuCurrentColumnIndex].Visible = false;
                }

            }

        }

        /// <summary>
        /// Re-evaluates the detail sections after each binding pass. Schema changes (property
        /// descriptors added, changed or deleted) also drop the cached binding helper, so it is
        /// rebuilt against the new properties.
        /// </summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            this.EnableDetailSections();
            if (((((e.ListChangedType == System.ComponentModel.ListChangedType.PropertyDescriptorAdded)
                        || (e.ListChangedType == System.ComponentModel.ListChangedType.PropertyDescriptorChanged))
                        || (e.ListChangedType == System.ComponentModel.ListChangedType.PropertyDescriptorDeleted))))
            {
                this.m_bindingHelper = null;
            }

        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            this.EnableDetailSections();
        }

        /// <summary>
        /// Sections are enabled only when a current row exists and it is not the last grid row.
        /// Example: with 5 rows, index 4 disables them and index 2 enables them. When
        /// AllowUserToAddRows is false, the sections are left as they are.
        /// </summary>
        protected virtual void EnableDetailSections()
        {
            bool enabled = false;
            if ((this.CurrentRow != null))
            {
                enabled = (this.CurrentRow.Index != (this.Rows.Count - 1));
            }

            if (((this.m_detailSections != null)
                        && this.AllowUserToAddRows))
            {
                foreach (Control control in this.m_detailSections)
                {
                    control.Enabled = enabled;
                }

            }

        }

        /// <summary>
        /// Up and Down only record the direction for OnSaveData and still reach the base handler.
        /// Escape on a BindingSource-bound grid cancels the pending edit on the source, revalidates
        /// the row through its xx_DataTable, cancels the grid edit and returns early, so the grid's
        /// own Escape handling is skipped.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up))
            {
                this.m_rowMove = -1;
                this.m_keyPressed = true;
            }

            else
            {
                if ((e.KeyCode == Keys.Down))
                {
                    this.m_rowMove = 1;
                    this.m_keyPressed = true;
                }

                else
                {
                    if ((e.KeyCode == Keys.Escape))
                    {
                        this.m_rowMove = -2;
                        // When the grid is not bound through a BindingSource, Escape falls through
                        // to the base after setting the offset to -2.
                        BindingSource bs = (this.DataSource as BindingSource);
                        if ((bs != null))
                        {
                            bs.CancelEdit();
                            e.Handled = true;
                            if ((bs.Current != null))
                            {
                                DataRowView rowView = (bs.Current as DataRowView);
                                if (((rowView != null)
                                            && (rowView.Row != null)))
                                {
                                    xx_DataTable table = (rowView.Row.Table as xx_DataTable);
                                    if ((table != null))
                                    {
                                        // Runs the table's row validation again on the restored
                                        // values.
                                        table.ValidateRow(rowView.Row);
                                    }

                                }

                                this.CancelEdit();
                            }

                            return;
                        }
                    }
                }
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Enter on the new-row placeholder moves the current cell to the first visible cell of
        /// that row. Ctrl+F opens the search window on the current column; only the exact Control
        /// modifier counts, so Ctrl+Shift+F does nothing.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if ((e.KeyCode == Keys.Return))
            {
                if (((this.CurrentRow != null)
                            && (this.CurrentRow.IsNewRow
                            && (this.CurrentRow.Cells != null))))
                {
                    for (int cellNo = 0; (cellNo < this.CurrentRow.Cells.Count); cellNo++)
                    {
                        if (this.CurrentRow.Cells[cellNo].Visible)
                        {
                            this.CurrentCell = this.CurrentRow.Cells[cellNo];
                            return;
                        }

                    }

                    return;
                }

            }

            else
            {
                if ((((e.Modifiers == Keys.Control)
                            && (e.KeyCode == Keys.F))
                            && (this.CurrentCell != null)))
                {
                    this.Search(this.CurrentCell.ColumnIndex);
                }

            }

        }

        /// <summary>
        /// Raises CurrentRowChanged for the previous row before the base event fires. No event is
        /// raised when either cell is null, which covers the first cell set after the grid had
        /// none.
        /// </summary>
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            if ((this.m_prevCell != this.CurrentCell))
            {
                if ((((this.m_prevCell != null)
                            && (this.CurrentCell != null))
                            && (this.m_prevCell.RowIndex != this.CurrentCell.RowIndex)))
                {
                    this.OnCurrentRowChanged(new DataGridViewRowEventArgs(this.Rows[this.m_prevCell.RowIndex]));
                }

                this.m_prevCell = this.CurrentCell;
            }

            base.OnCurrentCellChanged(e);
        }

        /// <summary>
        /// Marks the row dirty so that leaving it raises SaveData.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            this.m_rowEditted = true;
        }

        /// <summary>
        /// Saves at most once per dirty row. The index check keeps the Rows indexer in range when
        /// rows were removed before the leave event arrives.
        /// </summary>
        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            base.OnRowLeave(e);
            if ((this.m_rowEditted
                        && (e.RowIndex < this.Rows.Count)))
            {
                this.m_rowEditted = false;
                this.OnSaveData(new DataGridViewRowEventArgs(this.Rows[e.RowIndex]));
            }

        }

        /// <summary>
        /// Delete is handled here for every case and reported as handled. After the base delete
        /// runs, if OnUserDeletedRow was not reached and a row was current, any pending
        /// BindingSource edit is cancelled. If that row has also been detached from the grid, the
        /// deleted-row path is raised here, so SaveData still fires.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete))
            {
                this.m_userDeletedEvent = false;
                DataGridViewRow row = this.CurrentRow;
                this.ProcessDeleteKey(Keys.Delete);
                if (((!this.m_userDeletedEvent
                            && (row != null))))
                {
                    BindingSource dataSource = (this.DataSource as BindingSource);
                    if ((dataSource != null))
                    {
                        dataSource.CancelEdit();
                    }

                    if ((row.DataGridView == null))
                    {
                        this.OnUserDeletedRow(new DataGridViewRowEventArgs(row));
                    }
                }

                e.Handled = true;
                return true;
            }

            return base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// Sets the flag that ProcessDataGridViewKey checks, then asks subscribers to persist the
        /// deletion.
        /// </summary>
        protected override void OnUserDeletedRow(DataGridViewRowEventArgs e)
        {
            base.OnUserDeletedRow(e);
            this.m_userDeletedEvent = true;
            this.OnSaveData(e);
        }

        /// <summary>
        /// With MultiSelect, all selected rows go through RemoveSelectedRows with a single
        /// confirmation, and the per-row base delete is cancelled. With single selection, the row
        /// is kept unless the user answers Yes.
        /// </summary>
        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            base.OnUserDeletingRow(e);
            if (!e.Cancel)
            {
                if (this.MultiSelect)
                {
                    this.RemoveSelectedRows();
                    e.Cancel = true;
                    return;
                }

                if (this.m_confirmOnDelete)
                {
                    e.Cancel = !(xx_BaseForm.ShowDeleteMessageBox() == DialogResult.Yes);
                }

            }

        }

        /// <summary>
        /// Keeps the user on a bound DataRow that has columns in error and reports its errors.
        /// Indexes at or past the BindingSource count, such as the new-row placeholder, are not
        /// checked.
        /// </summary>
        protected override void OnRowValidating(DataGridViewCellCancelEventArgs e)
        {
            base.OnRowValidating(e);
            if (!e.Cancel)
            {
                BindingSource bs = (this.DataSource as BindingSource);
                if (((bs != null)
                            && (e.RowIndex < bs.Count)))
                {
                    DataRowView rowView = (this.Rows[e.RowIndex].DataBoundItem as DataRowView);
                    if (((rowView != null)
                                && (rowView.Row != null)))
                    {
                        DataColumn[] dc = rowView.Row.GetColumnsInError();
                        e.Cancel = (dc.Length != 0);
                        xx_Debug.ReportRowErrors(rowView);
                    }

                }

            }

        }

        /// <summary>
        /// Parsing runs in two stages, and both set ParsingApplied, so a handled value never
        /// reaches the grid's DataError path. The first stage evaluates formulas in numeric
        /// columns. The second converts plain text in text-box columns and falls back to the stored
        /// value when conversion fails.
        /// </summary>
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            base.OnCellParsing(e);
            #region Annullare i messaggi di errore relativi a dati inseriti in celle e colonne della DataGridView.
            if ((e.ParsingApplied == false))
            {
                try
                {
                    if (((e.Value != null) && (e.Value is string)))
                    {
                        // Gestisce tutti i campi virtuali double, decimal, float come formule, previa verifica della presenza di operatori.
                        if (((e.DesiredType == typeof(double)) || (e.DesiredType == typeof(float)) || (e.DesiredType == typeof(decimal))))
                        {
                            string tempValue = ((string)(e.Value));
                            if (!string.IsNullOrEmpty(tempValue))
                            {
                                // Formula mode starts on a leading equals sign or on any of the
                                // characters * / + -. So a plain negative number such as "-3" is
                                // also evaluated through Compute.
                                if ((tempValue.StartsWith("=") || ((tempValue.Contains("*") || tempValue.Contains("/")) || (tempValue.Contains("+") || tempValue.Contains("-")))))
                                {
                                    if (tempValue.StartsWith("="))
                                    {
                                        tempValue = tempValue.Substring(1, (tempValue.Length - 1));
                                    }

                                    // Sostituisce i separatori decimali e i gruppi delle cifre delle formule con quelli delle impostazioni di localizzazione.
                                    tempValue = tempValue.Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberGroupSeparator, "");
                                    // DataTable expressions read numbers with a dot. Under a
                                    // culture with "." for grouping and "," for decimals,
                                    // "=1.000,5*2" becomes "1000,5*2", then "1000.5*2", and
                                    // computes to 2001.
                                    tempValue = tempValue.Replace(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                                    // Usa il metodo Compute() di una DataTable per eseguire la formula inserita.
                                    DataTable dt = new DataTable();
                                    object computeValue = dt.Compute(tempValue, null);
                                    double? numValue = null;
                                    #region Target formula controllata.
                                    numValue = System.Convert.ToDouble(computeValue);
                                    if ((numValue.HasValue && ((e.RowIndex >= 0) && (e.RowIndex < this.RowCount))))
                                    {
                                        // For unit cells, the computed number is parsed again by
                                        // the cell itself, so its unit handling applies to the
                                        // formula result as well.
                                        xx_DataGridViewUnitCell cell = (this.Rows[e.RowIndex].Cells[e.ColumnIndex] as xx_DataGridViewUnitCell);
                                        if ((cell != null))
                                        {
                                            numValue = xx_DbConvert.ToNullableDouble(cell.ParseFormattedValue(numValue.Value, cell.Style, TypeDescriptor.GetConverter(typeof(double)), TypeDescriptor.GetConverter(e.DesiredType)));
                                        }

                                    }

                                    #endregion
                                    if (numValue.HasValue)
                                    {
                                        if ((e.DesiredType == typeof(double)))
                                        {
                                            e.Value = numValue.Value;
                                            e.ParsingApplied = true;
                                        }
                                        else
                                        {
                                            if ((e.DesiredType == typeof(float)))
                                            {
                                                e.Value = System.Convert.ToSingle(numValue.Value);
                                                e.ParsingApplied = true;
                                            }
                                            else
                                            {
                                                if ((e.DesiredType == typeof(decimal)))
                                                {
                                                    e.Value = System.Convert.ToDecimal(numValue.Value);
                                                    e.ParsingApplied = true;
                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }
                catch (Exception x)
                {
                    // A bad formula is reported here, and parsing continues with the second stage
                    // on the original text.
                    xx_Debug.Fail("Unable to parse formula", 11402, x);
                }

            }

            // The second stage applies only when nothing has parsed the value yet, the column is a
            // text-box column and the value differs from the column's NullValue.
            if (((e.ParsingApplied == false) && ((Columns[e.ColumnIndex] is DataGridViewTextBoxColumn) && (Equals(e.Value, Columns[e.ColumnIndex].DefaultCellStyle.NullValue) == false))))
            {
                object value = null;
                TypeConverter converter = new TypeConverter();
                if ((converter != null))
                {
                    converter = TypeDescriptor.GetConverter(e.DesiredType);
                    // Esclude le colonne UniqueIdentifier e i valori già del tipo richiesto.
                    if (((e.DesiredType != typeof(System.Guid))
                                && (e.DesiredType != e.Value.GetType())))
                    {
                        // Annulla il messaggio relativo ai dati inseriti nelle colonne che devono essere convertite da stringa a nullable DateTime.
                        if ((e.DesiredType == typeof(DateTime)))
                        {
                            // An empty DateTime entry is stored as DBNull, and the column's
                            // NullValue becomes an empty string so that the cell shows blank.
                            if (((e.Value == null)
                                        || (e.Value.ToString() == "")))
                            {
                                Columns[e.ColumnIndex].DefaultCellStyle.NullValue = string.Empty;
                                e.Value = DBNull.Value;
                                e.ParsingApplied = true;
                                return;
                            }

                        }

                        if (converter.CanConvertFrom(e.Value.GetType()))
                        {
                            try
                            {
                                value = converter.ConvertFrom(e.Value);
                            }
                            catch (Exception x)
                            {
                                // When conversion fails, the cell keeps its current value. If that
                                // value is DBNull, numeric types get a zero and DateTime gets
                                // today's date. For example, typing "abc" into an int cell holding
                                // 7 keeps 7, while the same input into an empty int cell stores 0.
                                value = this[e.ColumnIndex, e.RowIndex].Value;
                                if (Equals(value, DBNull.Value))
                                {
                                    if (((((e.DesiredType == typeof(double)) || (e.DesiredType == typeof(float)))
                                                || ((e.DesiredType == typeof(short)) || (e.DesiredType == typeof(int))))
                                                || (e.DesiredType == typeof(long))))
                                    {
                                        value = converter.ConvertTo(0, e.DesiredType);
                                    }

                                }

                                if ((Equals(value, DBNull.Value) && (e.DesiredType == typeof(DateTime))))
                                {
                                    value = DateTime.Today;
                                }

                                xx_Debug.Message(x.Message);
                            }
                            finally
                            {
                                e.Value = value;
                                e.ParsingApplied = true;
                            }

                        }

                    }

                }

            }

            #endregion
        }

        protected override void OnNewRowNeeded(DataGridViewRowEventArgs e)
        {
            base.OnNewRowNeeded(e);
        }

        /// <summary>
        /// Collects the distinct rows of the selected cells, excluding the new-row placeholder, and
        /// removes those still attached to the grid. It then raises SaveData once for the current
        /// row. When there is no current row, a fresh detached row with index -1 is passed instead,
        /// which OnSaveData raises without repositioning.
        /// </summary>
        protected virtual void RemoveSelectedGridRows()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewCell cell in this.SelectedCells)
            {
                if ((!rows.Contains(cell.OwningRow)
                            && !cell.OwningRow.IsNewRow))
                {
                    rows.Add(cell.OwningRow);
                }

            }

            foreach (DataGridViewRow row in rows)
            {
                if ((row.DataGridView != null))
                {
                    // Realizza la rimozione dalla collezione Rows solo se la riga appartiene ancora alla griglia.
                    this.Rows.Remove(row);

                }

            }

            if ((this.CurrentRow != null))
            {
                this.OnSaveData(new DataGridViewRowEventArgs(this.CurrentRow));
            }

            else
            {
                DataGridViewRow row = new DataGridViewRow();
                if ((row != null))
                {
                    this.OnSaveData(new DataGridViewRowEventArgs(row));
                }

            }

        }

        /// <summary>
        /// Every cell, headers included, gets the same menu. Hide column and Show all columns need
        /// ShowContextMenu and a real column, and the column index is stored for the Hide and
        /// Search handlers. The menu is assigned before the base call so that event subscribers can
        /// still replace it.
        /// </summary>
        protected override void OnCellContextMenuStripNeeded(DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            this.m_cellContextMenuHideColumn.Enabled = (this.m_enableContextMenuHeaders && (e.ColumnIndex != -1));
            this.m_cellContextMenuShowAllColumns.Enabled = (this.m_enableContextMenuHeaders && (e.ColumnIndex != -1));
            this.m_cellContextMenuExport.Enabled = this.m_showExportContextMenuItem;
            this.m_cellContextMenuContentAlignment.Visible = this.m_allowUserToAlignContent;
            this.m_cellContextMenuCurrentColumnIndex = e.ColumnIndex;
            e.ContextMenuStrip = this.m_cellContextMenu;
            base.OnCellContextMenuStripNeeded(e);
        }

        /// <summary>
        /// A call that arrives while a move is in progress is ignored and reported as a success, so
        /// nested current-cell changes cannot run inside one another.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            bool res = true;
            if (!this.CurrentCellReEntrent)
            {
                CurrentCellReEntrent = true;
                res = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                CurrentCellReEntrent = false;
            }

            return res;
        }

        /// <summary>
        /// Builds the shared menu in display order: Hide, Show all, Columns, Alignment, Export,
        /// Search. Each submenu gets a "Dummy" child so that it has something to open and raises
        /// DropDownOpening, whose handler clears and refills it.
        /// </summary>
        protected virtual void InitializeCellContextMenu()
        {
            this.m_cellContextMenu = new ContextMenuStrip();
            this.m_cellContextMenuHideColumn = new ToolStripMenuItem();
            this.m_cellContextMenuShowAllColumns = new ToolStripMenuItem();
            this.m_cellContextMenuExport = new ToolStripMenuItem();
            this.m_cellContextMenuColumns = new ToolStripMenuItem();
            this.m_cellContextMenuContentAlignment = new ToolStripMenuItem();
            Assembly assembly = typeof(xx_Resource).Assembly;
            // The Search item gets its text here; the other items get their text in SetResources.
            this.m_cellContextMenuSearch = new ToolStripMenuItem(xx_Translate.Search, xx_Resource.GetImage("Magnifier16x16", assembly));
            this.m_cellContextMenu.Items.Add(this.m_cellContextMenuHideColumn);
            this.m_cellContextMenu.Items.Add(this.m_cellContextMenuShowAllColumns);
            this.m_cellContextMenu.Items.Add(this.m_cellContextMenuColumns);
            this.m_cellContextMenu.Items.Add(this.m_cellContextMenuContentAlignment);
            this.m_cellContextMenu.Items.Add(this.m_cellContextMenuExport);
            this.m_cellContextMenu.Items.Add(this.m_cellContextMenuSearch);
            this.m_cellContextMenuColumns.DropDownItems.Add("Dummy");
            this.m_cellContextMenuContentAlignment.DropDownItems.Add("Dummy");
            this.m_cellContextMenuHideColumn.Click += new EventHandler(this.toolStripMenuItemHideColumn_Click);
            this.m_cellContextMenuShowAllColumns.Click += new EventHandler(this.toolStripMenuItemShowAll_Click);
            this.m_cellContextMenuExport.Click += new EventHandler(this.OnExport);
            this.m_cellContextMenuSearch.Click += new EventHandler(this.m_cellContextMenuSearch_Click);
            this.m_cellContextMenuColumns.DropDownOpening += new EventHandler(this.OnColumnsDropDownOpening);
            this.m_cellContextMenuColumns.DropDownClosed += new EventHandler(this.OnColumnsDropDownClosed);
            if ((this.m_cellContextMenuColumns.DropDown != null))
            {
                this.m_cellContextMenuColumns.DropDown.Closing += new ToolStripDropDownClosingEventHandler(this.OnDropDownClosing);
            }

            this.m_cellContextMenuContentAlignment.DropDownOpening += new EventHandler(this.OnContentAlignmentDropDownOpening);
        }

        /// <summary>
        /// Writes only the string form of the data into the current cell; nothing happens when
        /// there is no current cell.
        /// </summary>
        public virtual void Paste(IDataObject data)
        {
            if ((this.CurrentCell != null))
            {
                this.CurrentCell.Value = data.GetData(typeof(string));
            }
        }

        /// <summary>
        /// Returns the bound item of every row, whatever is selected, and skips rows with no bound
        /// item.
        /// </summary>
        public object[] GetDataBoundItems()
        {
            List<object> res = new List<object>(this.Rows.Count);
            foreach (DataGridViewRow row in this.Rows)
            {
                if ((row.DataBoundItem != null))
                {
                    res.Add(row.DataBoundItem);
                }

            }

            return res.ToArray();
        }

        private void m_cellContextMenuSearch_Click(object sender, EventArgs e)
        {
            this.Search(this.m_cellContextMenuCurrentColumnIndex);
        }

        /// <summary>
        /// Opens a non-modal search window for the column, placed at the cursor position converted
        /// into this grid's client coordinates. A column index of -1 opens nothing.
        /// </summary>
        private void Search(int columnIndex)
        {
            if ((columnIndex != -1))
            {
                xx_DataGridViewSearch search = new xx_DataGridViewSearch(this, columnIndex);
                search.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                search.Location = this.PointToClient(System.Windows.Forms.Cursor.Position);
                search.Show();
            }

        }

        /// <summary>
        /// The menu is disposed only on the disposing path. The handler removal and the clearing of
        /// item fields run on both paths before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((this.m_cellContextMenu != null))
                {
                    this.m_cellContextMenu.Dispose();
                }

                this.m_cellContextMenu = null;
            }

            if ((this.m_cellContextMenuHideColumn != null))
            {
                this.m_cellContextMenuHideColumn.Click -= new EventHandler(this.toolStripMenuItemHideColumn_Click);
            }

            if ((this.m_cellContextMenuShowAllColumns != null))
            {
                this.m_cellContextMenuShowAllColumns.Click -= new EventHandler(this.toolStripMenuItemShowAll_Click);
            }

            if ((this.m_cellContextMenuExport != null))
            {
                this.m_cellContextMenuExport.Click -= new EventHandler(this.OnExport);
            }

            if ((this.m_cellContextMenuColumns != null))
            {
                this.m_cellContextMenuColumns.DropDownOpening -= new EventHandler(this.OnColumnsDropDownOpening);
            }

            if ((this.m_cellContextMenuColumns != null))
            {
                this.m_cellContextMenuColumns.DropDownClosed -= new EventHandler(this.OnColumnsDropDownClosed);
            }

            if (((this.m_cellContextMenuColumns != null)
                        && (this.m_cellContextMenuColumns.DropDown != null)))
            {
                this.m_cellContextMenuColumns.DropDown.Closing -= new ToolStripDropDownClosingEventHandler(this.OnDropDownClosing);
            }

            this.m_cellContextMenuHideColumn = null;
            this.m_cellContextMenuShowAllColumns = null;
            this.m_cellContextMenuExport = null;
            this.m_cellContextMenuColumns = null;
            this.m_cellContextMenuColumns = null;
            this.m_cellContextMenuContentAlignment = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// WINDOW uses the system window colour and a custom selection colour. Any other style
        /// restores the default background and the system highlight colour.
        /// </summary>
        protected virtual void SetGridLayout()
        {
            switch (this.m_layoutStyle)
            {
                case DataGridViewLayoutStyles.WINDOW:
                    this.BackgroundColor = SystemColors.Window;
                    this.DefaultCellStyle.SelectionBackColor = Color.FromArgb(158, 171, 205);
                    break;
                default:
                    this.BackgroundColor = DefaultBackColor;
                    this.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                    break;
            }

        }

        /// <summary>
        /// Names the column after its data property unless the property name is empty or another
        /// column already has that name. A column left unnamed is skipped by registry load and
        /// save.
        /// </summary>
        private void ApplyColumnName(DataGridViewColumn column, string dataPropertyName)
        {
            if ((!string.IsNullOrEmpty(dataPropertyName)
                        && !this.Columns.Contains(dataPropertyName)))
            {
                column.Name = dataPropertyName;
            }

        }

        /// <summary>
        /// The name is applied before the column is added, so the duplicate-name check compares
        /// only against existing columns. The new column is appended at the end.
        /// </summary>
        public DataGridViewTextBoxColumn AddTextBoxColumn(string headerText, string dataPropertyName, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            this.ApplyColumnName(column, dataPropertyName);
            column.HeaderText = headerText;
            column.DataPropertyName = dataPropertyName;
            column.Width = width;
            this.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Same pattern as AddTextBoxColumn, for the detail-text column type.
        /// </summary>
        public xx_DataGridViewCanShowDetailTextColumn AddCanShowDetailTextColumn(string headerText, string dataPropertyName, int width)
        {
            xx_DataGridViewCanShowDetailTextColumn column = new xx_DataGridViewCanShowDetailTextColumn();
            this.ApplyColumnName(column, dataPropertyName);
            column.HeaderText = headerText;
            column.DataPropertyName = dataPropertyName;
            column.Width = width;
            this.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Same pattern as AddTextBoxColumn, for a button column.
        /// </summary>
        public DataGridViewButtonColumn AddButtonColumn(string headerText, string dataPropertyName, int width)
        {
            DataGridViewButtonColumn column = new DataGridViewButtonColumn();
            this.ApplyColumnName(column, dataPropertyName);
            column.HeaderText = headerText;
            column.DataPropertyName = dataPropertyName;
            column.Width = width;
            this.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Same pattern as AddTextBoxColumn, for a check box column.
        /// </summary>
        public DataGridViewCheckBoxColumn AddCheckBoxColumn(string headerText, string dataPropertyName, int width)
        {
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
            this.ApplyColumnName(column, dataPropertyName);
            column.HeaderText = headerText;
            column.DataPropertyName = dataPropertyName;
            column.Width = width;
            this.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Wraps the source's data in a new BindingSource with the source's sort, so this column
        /// keeps its own sort and currency. A null source leaves the column without a list. The
        /// drop-down is drawn only in the current cell.
        /// </summary>
        public DataGridViewComboBoxColumn AddComboBoxColumn(string headerText, string dataPropertyName, int width, xx_IComboBoxDataSource dataSource)
        {
            DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
            this.ApplyColumnName(column, dataPropertyName);
            column.HeaderText = headerText;
            column.DataPropertyName = dataPropertyName;
            column.Width = width;
            column.DisplayStyleForCurrentCellOnly = true;
            if ((dataSource != null))
            {
                BindingSource newDataSource = new BindingSource();
                newDataSource.DataSource = dataSource.DataSource;
                newDataSource.Sort = dataSource.Sort;
                column.DataSource = newDataSource;
                column.DisplayMember = dataSource.DisplayMember;
                column.ValueMember = dataSource.ValueMember;
            }

            this.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Derives the description-number property name from dataPropertyName and "_number" through
        /// xx_String.Suffix.
        /// </summary>
        public xx_MultiLanguageDescriptionColumnGuid AddMultiLanguageDescriptionColumn(string headerText, string dataPropertyName, int width)
        {
            return this.AddMultiLanguageDescriptionColumn(headerText, dataPropertyName, xx_String.Suffix(dataPropertyName, "_number"), width);
        }

        /// <summary>
        /// No name is applied here, so registry persistence skips this column unless a name is set
        /// later.
        /// </summary>
        public xx_MultiLanguageDescriptionColumnGuid AddMultiLanguageDescriptionColumn(string headerText, string dataPropertyName, string descriptionNumberPropertyName, int width)
        {
            xx_MultiLanguageDescriptionColumnGuid column = new xx_MultiLanguageDescriptionColumnGuid();
            column.HeaderText = xx_Translate.Name;
            column.Width = width;
            column.DataPropertyName = dataPropertyName;
            column.DescriptionNumberPropertyName = descriptionNumberPropertyName;
            this.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Same binding pattern as AddComboBoxColumn, for the lookup column type.
        /// </summary>
        public xx_DataGridViewLookupColumn AddLookupColumn(string headerText, string dataPropertyName, int width, xx_IComboBoxDataSource dataSource)
        {
            xx_DataGridViewLookupColumn column = new xx_DataGridViewLookupColumn();
            this.ApplyColumnName(column, dataPropertyName);
            column.HeaderText = headerText;
            column.DataPropertyName = dataPropertyName;
            column.Width = width;
            if ((dataSource != null))
            {
                BindingSource newDataSource = new BindingSource();
                newDataSource.DataSource = dataSource.DataSource;
                newDataSource.Sort = dataSource.Sort;
                column.DataSource = newDataSource;
                column.DisplayMember = dataSource.DisplayMember;
                column.ValueMember = dataSource.ValueMember;
            }

            this.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Inserted at index 0, which shifts the index of every existing column. Indexes stored
        /// earlier in ColumnNotHidableIndexes or HiddenColumnIndexes then point at different
        /// columns. The width scales 20 pixels by the screen DPI: 96 DPI gives 20 and 144 DPI gives
        /// 30. Reading Handle creates the window handle if it does not exist yet.
        /// </summary>
        public xx_DataGridViewCheckBoxSelectionColumn AddSelectionColumn(string selectionKeyPropertyName)
        {
            xx_DataGridViewCheckBoxSelectionColumn Column = new xx_DataGridViewCheckBoxSelectionColumn();
            Column.Name = xx_String.Suffix("column_xx_selection_check_box", "_", selectionKeyPropertyName);
            Graphics g = Graphics.FromHwnd(this.Handle);
            Column.Width = ((int)(((20 * g.DpiX) / 96)));
            Column.SelectionKeyPropertyName = selectionKeyPropertyName;
            this.Columns.Insert(0, Column);
            return Column;
        }

        /// <summary>
        /// Called from the constructor, so an override runs before the derived class's constructor
        /// body. The Search item's text is not set here.
        /// </summary>
        public virtual void SetResources()
        {
            Assembly assembly = typeof(xx_Resource).Assembly;
            this.m_cellContextMenuShowAllColumns.Text = xx_Resource.GetString("ShowAllColumns", assembly);
            this.m_cellContextMenuShowAllColumns.Image = xx_Resource.GetImage("ImageShowColumn", assembly);
            this.m_cellContextMenuHideColumn.Text = xx_Resource.GetString("HideColumn", assembly);
            this.m_cellContextMenuHideColumn.Image = xx_Resource.GetImage("ImageHideColumn", assembly);
            this.m_cellContextMenuExport.Text = string.Format("{0}...", xx_Resource.GetString("Export", assembly));
            this.m_cellContextMenuColumns.Image = xx_Translate.Images.ApplicationViewColumns16x16;
            this.m_cellContextMenuExport.Image = xx_Translate.Images.PageWhiteExcel16x16;
            this.m_cellContextMenuSearch.Image = xx_Translate.Images.Find16x16;
            this.m_cellContextMenuContentAlignment.Image = xx_Translate.Images.TextAlignCenter16x16;
            this.m_cellContextMenuColumns.Text = xx_Translate.Columns;
            this.m_cellContextMenuContentAlignment.Text = xx_Translate.Alignment;
        }

        /// <summary>
        /// Reads per-column keys built from the column name: "_width", "_displayindex", "_visible"
        /// and "_content_alignment". A width is applied only to user-resizable columns without
        /// auto-sizing, and only when positive. Visibility uses the current value as the default,
        /// and alignment is applied only when stored and not NotSet.
        /// </summary>
        public virtual void LoadRegistryValues(xx_Registry registry)
        {
            if ((registry != null))
            {
                int? height = registry.ReadInt("ColumnHeadersHeight");
                if (height.HasValue)
                {
                    this.ColumnHeadersHeight = height.Value;
                }

                // Display indexes are first gathered into slots and applied afterwards, so setting
                // one column's DisplayIndex cannot shift the values still being read. Out-of-range
                // values are ignored, and when two columns claim the same slot the later one wins.
                List<DataGridViewColumn> reorderedColumns = new List<DataGridViewColumn>(this.Columns.Count);
                for (int index = 0; (index < this.Columns.Count); index++)
                {
                    reorderedColumns.Add(null);
                }

                foreach (DataGridViewColumn column in this.Columns)
                {
                    if (!string.IsNullOrEmpty(column.Name))
                    {
                        if ((column.Resizable == DataGridViewTriState.True))
                        {
                            if (((column.AutoSizeMode == DataGridViewAutoSizeColumnMode.None)
                                        || (column.AutoSizeMode == DataGridViewAutoSizeColumnMode.NotSet)))
                            {
                                int? width = registry.ReadInt(string.Format("{0}_width", column.Name));
                                if (((width.HasValue && (width.Value > 0))))
                                {
                                    column.Width = width.Value;
                                }

                            }

                        }

                        if (this.AllowUserToOrderColumns)
                        {
                            int? displayIndex = registry.ReadInt(string.Format("{0}_displayindex", column.Name));
                            if ((displayIndex.HasValue
                                        && ((displayIndex.Value >= 0)
                                        && (displayIndex.Value < this.Columns.Count))))
                            {
                                reorderedColumns[displayIndex.Value] = column;
                            }

                        }

                        if ((!this.m_unhidableColumnIndexes.Contains(column.Index)
                                    || !column.Frozen))
                        {
                            column.Visible = registry.ReadBool(string.Format("{0}_visible", column.Name),
                                 column.Visible);
                        }

                        if (this.m_allowUserToAlignContent)
                        {
                            DataGridViewContentAlignment alignment = DataGridViewContentAlignment.NotSet;
                            if ((registry.ReadEnum<DataGridViewContentAlignment>(string.Format("{0}_content_alignment", column.Name),
                                         out alignment)
                                        && (alignment != DataGridViewContentAlignment.NotSet)))
                            {
                                column.DefaultCellStyle.Alignment = alignment;
                            }

                        }

                    }
                }

                // Applied in ascending slot order. Example: columns A, B, C stored at 2, 0, 1 fill
                // the slots as B, C, A and receive 0, 1, 2.
                for (int index = 0; (index < reorderedColumns.Count); index++)
                {
                    if ((reorderedColumns[index] != null))
                    {
                        reorderedColumns[index].DisplayIndex = index;
                    }

                }

            }

        }

        /// <summary>
        /// Mirrors LoadRegistryValues with the same keys and conditions. A NotSet alignment removes
        /// its key, so a later load leaves the column's default in place.
        /// </summary>
        public virtual void SaveRegistryValues(xx_Registry registry)
        {
            if ((registry != null))
            {
                registry.WriteInt("ColumnHeadersHeight", this.ColumnHeadersHeight);
                foreach (DataGridViewColumn column in this.Columns)
                {
                    if (!string.IsNullOrEmpty(column.Name))
                    {
                        if ((column.Resizable == DataGridViewTriState.True))
                        {
                            if (((column.AutoSizeMode == DataGridViewAutoSizeColumnMode.None)
                                        || (column.AutoSizeMode == DataGridViewAutoSizeColumnMode.NotSet)))
                            {
                                registry.WriteInt(string.Format("{0}_width", column.Name), column.Width);
                            }

                        }

                        if (this.AllowUserToOrderColumns)
                        {
                            registry.WriteInt(string.Format("{0}_displayindex", column.Name), column.DisplayIndex);
                        }

                        if ((!this.m_unhidableColumnIndexes.Contains(column.Index)
                                    || !column.Frozen))
                        {
                            registry.WriteBool(string.Format("{0}_visible", column.Name), column.Visible);
                        }

                        if (this.m_allowUserToAlignContent)
                        {
                            string key = string.Format("{0}_content_alignment", column.Name);
                            if ((column.DefaultCellStyle.Alignment != DataGridViewContentAlignment.NotSet))
                            {
                                registry.WriteString(key, column.DefaultCellStyle.Alignment.ToString());
                            }

                            else
                            {
                                registry.RemoveKey(key);
                            }

                        }

                    }

                }

            }

        }

        /// <summary>
        /// A left press on any row, row headers included, arms a drag. A press on the top-left
        /// corner, where both indexes are -1, clears the selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if ((e.Button == MouseButtons.Left))
            {
                DataGridView.HitTestInfo hitInfo = this.HitTest(e.X, e.Y);
                if ((hitInfo != null))
                {
                    if ((hitInfo.RowIndex != -1))
                    {
                        this.m_mouseDown = true;
                    }

                    if (((hitInfo.ColumnIndex == -1)
                                && (hitInfo.RowIndex == -1)))
                    {
                        this.ClearSelection();
                    }

                }

            }

        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if ((e.Button == MouseButtons.Left))
            {
                this.m_mouseDown = false;
            }

        }

        /// <summary>
        /// The first move after an armed press disarms it, so each press can start at most one
        /// drag.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.m_mouseDown)
            {
                this.m_mouseDown = false;
                if (this.m_doDragDropEnabled)
                {
                    object[] data = this.GetDoDragDropData();
                    this.DoDragDrop(data, (System.Windows.Forms.DragDropEffects.Copy
                                    | (System.Windows.Forms.DragDropEffects.Move
                                    | System.Windows.Forms.DragDropEffects.Link)));
                }

            }

        }

        /// <summary>
        /// Uses a new binding helper rather than the cached one and maps each selected row's index
        /// to its list item. Null items are left out, and an empty selection gives an empty array.
        /// </summary>
        protected virtual object[] GetDoDragDropData()
        {
            List<object> res = new List<object>();
            DataGridViewRow[] rows = this.GetSelectedRows();
            if (((rows != null)
                        && (rows.Length != 0)))
            {
                xx_DataBindingHelper b = new xx_DataBindingHelper(this.DataSource, this.DataMember);
                foreach (DataGridViewRow row in rows)
                {
                    object item = b.GetListItem(row.Index);
                    if ((item != null))
                    {
                        res.Add(item);
                    }

                }

            }

            return res.ToArray();
        }

        /// <summary>
        /// Positions the image inside the cell's padding according to the style alignment; TopLeft
        /// and NotSet keep the top-left start. Example, MiddleCenter: cell 100x30 at (0,0), padding
        /// 2 on each side, image 16x16 gives x = 2 + (100 - 4 - 16) / 2 = 42 and y = 2 + (30 - 4 -
        /// 16) / 2 = 7.
        /// </summary>
        public static void DrawCellImage(Image image, DataGridViewCellPaintingEventArgs e)
        {
            Rectangle rect = e.CellBounds;
            int x;
            int y;
            x = (rect.X + e.CellStyle.Padding.Left);
            rect = e.CellBounds;
            y = (rect.Y + e.CellStyle.Padding.Top);
            switch (e.CellStyle.Alignment)
            {
                case DataGridViewContentAlignment.TopCenter:
                    rect = e.CellBounds;
                    x = (x + (((rect.Width - e.CellStyle.Padding.Horizontal) - image.Width) / 2));
                    break;
                case DataGridViewContentAlignment.TopRight:
                    rect = e.CellBounds;
                    x = (x + ((rect.Width - e.CellStyle.Padding.Horizontal) - image.Width));
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    x = (x + e.CellStyle.Padding.Left);
                    rect = e.CellBounds;
                    y = (y + (((rect.Height - e.CellStyle.Padding.Vertical) - image.Height) / 2));
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    rect = e.CellBounds;
                    x = (x + (((rect.Width - e.CellStyle.Padding.Horizontal) - image.Width) / 2));
                    y = (y + (((rect.Height - e.CellStyle.Padding.Vertical) - image.Height) / 2));
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    rect = e.CellBounds;
                    x = (x + ((rect.Width - e.CellStyle.Padding.Horizontal) - image.Width));
                    y = (y + (((((rect.Height - e.CellStyle.Padding.Vertical) - image.Height) - e.CellStyle.Padding.Bottom) / 2)));
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    x = (x + e.CellStyle.Padding.Left);
                    rect = e.CellBounds;
                    y = (y + ((rect.Height - e.CellStyle.Padding.Vertical) - image.Height));
                    break;
                case DataGridViewContentAlignment.BottomCenter:
                    rect = e.CellBounds;
                    x = (x + (((rect.Width - e.CellStyle.Padding.Horizontal) - image.Width) / 2));
                    rect = e.CellBounds;
                    y = (y + ((rect.Height - e.CellStyle.Padding.Vertical) - image.Height));
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    rect = e.CellBounds;
                    x = (x + ((rect.Width - e.CellStyle.Padding.Horizontal) - image.Width));
                    rect = e.CellBounds;
                    y = (y + ((rect.Height - e.CellStyle.Padding.Vertical) - image.Height));
                    break;
            }

            // Clips drawing to the cell so a large image stays inside it, then restores the
            // previous clip. Only the image is drawn; the cell background is not painted and
            // e.Handled is not set.
            RectangleF clip = e.Graphics.ClipBounds;
            e.Graphics.SetClip(e.CellBounds);
            e.Graphics.DrawImage(image, x, y);
            e.Graphics.SetClip(clip);
        }
    }
}
