/*
 * Shows a resources table in a virtual-mode grid with one grid row per distinct resource name, a
 * Name column, a Default description column, and one column per language whose Tag holds the
 * language string. Data reaches the grid only through an internal BindingSource: its ListChanged
 * events keep m_uniqueNames, which maps grid row index to resource name, and OnCellValueNeeded
 * looks up table rows by that name. Edits come back through OnCellValuePushed and are written into
 * the table rows. Rows typed on the new-row line are held in m_newResourceRows until
 * OnRowValidating accepts the name; OnRowValidated then adds them to the table and asks the parent
 * form to save. Filter narrows the view by setting the BindingSource filter, which rebuilds the
 * name list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melrorio.DataAccess;
using System.Data;
using System.ComponentModel;
using melrorio.DataAccess.xx_DsGeneralTableAdapters;
using System.Text.RegularExpressions;
using System.Drawing;
using ResourcesRow = melrorio.DataAccess.xx_DsGeneral.ResourcesRow;

namespace melrorio.Components
{
    /// <summary>
    /// Resources DataGridView component
    /// </summary>
    public class xx_ResourcesDataGridView : DataGridView
    {
        #region members
        // list with unique resource names
        List<string> m_uniqueNames; 

        // Internal data binding source for Filtering
        BindingSource m_internalBindingSource;

        // Column widgets
        DataGridViewTextBoxColumn m_columnName;
        /// <summary>
        /// Cells in this column with null, empty or placeholder values are shown in red italics,
        /// like language columns. The first table row found for a name supplies the value shown and
        /// edited here.
        /// </summary>
        DataGridViewTextBoxColumn m_columnDefaultDescription;

        /// <summary>
        /// Rows typed into the new-row line, kept out of the table while that row is still being
        /// edited. Index 0 is the holder row made in OnNewRowNeeded; further entries are one row
        /// per language.
        /// </summary>
        List<ResourcesRow> m_newResourceRows;
        /// <summary>
        /// Index of the grid row the user has confirmed for deletion. It is set in
        /// OnUserDeletingRow and read and reset in OnUserDeletedRow; -1 means no deletion is
        /// pending.
        /// </summary>
        int m_deletingRowIndex;
        #endregion members

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public xx_ResourcesDataGridView()
        {
            // Starts at -1 so OnUserDeletedRow does nothing until a deletion has been confirmed.
            m_deletingRowIndex = -1;

            m_uniqueNames = new List<string>();

            m_internalBindingSource = new BindingSource();
            // The handler is hooked before any table is assigned, so the first assignment to
            // Resources already rebuilds m_uniqueNames through the Reset branch.
            m_internalBindingSource.ListChanged += new ListChangedEventHandler(m_internalBindingSource_ListChanged);

            m_newResourceRows = new List<ResourcesRow>();

            // Columns are built by hand below, and language columns are added later through
            // AddLanguageColumn.
            AutoGenerateColumns = false;

            // In virtual mode the grid stores no cell values. Every cell is read through
            // OnCellValueNeeded and written through OnCellValuePushed, and RowCount must be kept
            // in step with m_uniqueNames by hand.
            VirtualMode = true;
            
            // Create columns
            m_columnName = new DataGridViewTextBoxColumn();
            m_columnName.HeaderText = "Name";
            Columns.Add(m_columnName);

            m_columnDefaultDescription = new DataGridViewTextBoxColumn();
            m_columnDefaultDescription.HeaderText = "Default description";
            // A null cell value is displayed as this placeholder. OnCellFormatting and the
            // untranslated filter look for the same text.
            m_columnDefaultDescription.DefaultCellStyle.NullValue = "***TRANS***";
            Columns.Add(m_columnDefaultDescription);
        }
        #endregion Constructor

        #region Public Properties
        /// <summary>
        /// Resource table get/set property
        /// </summary>
        public xx_DsGeneral.ResourcesDataTable Resources
        {
            get
            {
                // Every handler reads the table through this getter. When no table is bound and it
                // yields null, those handlers skip all their work.
                return xx_DbConvert.ToDataTable<xx_DsGeneral.ResourcesDataTable>(m_internalBindingSource);
            }
            set
            {
                // Assigning a new DataSource makes the BindingSource raise a Reset ListChanged
                // event, which rebuilds the name list and RowCount.
                m_internalBindingSource.DataSource = value;
            }
        }
        #endregion Public Properties

        #region Internal binding source
        /// <summary>
        /// Processes the internal binding source list changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_internalBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // With no table, list changes are ignored entirely, so m_uniqueNames keeps whatever it
            // held before.
            if (Resources != null)
            {
                if (e.ListChangedType == ListChangedType.ItemAdded)
                {
                    // Add item
                    DataRowView addedRowView = m_internalBindingSource.List[e.NewIndex] as DataRowView;
                    // Only DataRowView items carry a table row; anything else is ignored.
                    if (addedRowView != null)
                    {
                        DataAccess.xx_DsGeneral.ResourcesRow addedRow = addedRowView.Row as DataAccess.xx_DsGeneral.ResourcesRow;
                        // Detached and deleted rows are not shown, so they must not add a grid
                        // row.
                        if (addedRow != null && addedRow.RowState != DataRowState.Detached && addedRow.RowState != DataRowState.Deleted)
                        {
                            // Add item
                            string name = xx_DbConvert.ToString(addedRow[Resources.nameColumn.ColumnName]);
                            // Only a name that is not yet listed grows the grid. A second language
                            // row for an existing name adds no grid row. The RowCount set below is
                            // the name count plus one for the new-row line, so 3 names give
                            // RowCount 4.
                            if (!m_uniqueNames.Contains(addedRow.name))
                            {
                                m_uniqueNames.Add(name);

                                // Update to correct amount of rows
                                RowCount = m_uniqueNames.Count + 1;
                            }
                            
                        }
                    }
                }
                else if (e.ListChangedType == ListChangedType.ItemChanged)
                {
                    // An OldIndex of -1 gives no list position to read the changed row from, so
                    // the event is skipped.
                    if (e.OldIndex != -1)
                    {
                        // Modify item
                        DataRowView changedRowView = m_internalBindingSource.List[e.OldIndex] as DataRowView;
                        if (changedRowView != null)
                        {
                            string newName = xx_DbConvert.ToString(changedRowView[Resources.nameColumn.ColumnName]);
                            // The Original version holds the name as it was when changes were last
                            // accepted. A row with no Original version, such as one added since
                            // then, is treated as not renamed.
                            string oldName = changedRowView.Row.HasVersion(DataRowVersion.Original)
                                ? xx_DbConvert.ToString(changedRowView.Row[Resources.nameColumn.ColumnName, DataRowVersion.Original])
                                : newName;

                            // The old name is replaced in place, so the grid row keeps its index.
                            // If the old name is not listed, nothing changes.
                            int oldNameIndex = m_uniqueNames.IndexOf(oldName);
                            if (oldNameIndex != -1)
                            {
                                // If OnCellValuePushed has already renamed this entry, the old
                                // name is no longer found and this step is skipped.
                                m_uniqueNames[oldNameIndex] = newName;
                            }
                        }
                    }
                }
                else if (e.ListChangedType == ListChangedType.ItemDeleted)
                {
                    // Deleted items are handled in OnUserDeletedRow
                }
                else if (e.ListChangedType == ListChangedType.ItemMoved)
                {
                    // Move items
                    throw new NotImplementedException("ListChangedType.ItemMoved not implemented");
                }
                else if (e.ListChangedType == ListChangedType.Reset)
                {
                    // Reload/reset
                    m_uniqueNames.Clear();
                    // The list is rebuilt in the BindingSource's current order, with filtering
                    // applied. Grid row order therefore follows the view, and each name appears
                    // once at the position of its first row.
                    foreach (object rowObject in m_internalBindingSource.List)
                    {
                        // This cast expects every list item to be a DataRowView.
                        DataRowView rowView = (DataRowView)rowObject;
                        DataAccess.xx_DsGeneral.ResourcesRow row = rowView.Row as DataAccess.xx_DsGeneral.ResourcesRow;
                        if (row != null)
                        {
                            if (!m_uniqueNames.Contains(row.name))
                            {
                                m_uniqueNames.Add(row.name);
                            }
                        }
                    }

                    // Update to correct amount of rows
                    RowCount = m_uniqueNames.Count + 1;
                    // The repaint makes every visible cell ask OnCellValueNeeded for its value
                    // again.
                    Invalidate();
                }
            }
        }
        #endregion Internal binding source

        #region Overrides
        /// <summary>
        /// Disabled DataSource property setting because VirtualMode is enabled
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            // The base event is raised first, and then any use of DataSource fails. Data can only
            // be bound through the Resources property.
            base.OnDataSourceChanged(e);

            throw new InvalidOperationException("DataSource is not supported because of Virtual Mode");
        }

        /// <summary>
        /// Disabled DataMember property setting because VirtualMode is enabled
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnDataMemberChanged(EventArgs e)
        {
            // As with DataSource, the base event is raised before any DataMember assignment is
            // rejected.
            base.OnDataMemberChanged(e);

            throw new InvalidOperationException("DataMember is not supported because of Virtual Mode");
        }

        /// <summary>
        /// Overrides the cell formatting in order to highlight untranslated cells
        /// and gray out a read-only grid
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);

            // This keeps the Columns lookup below within range.
            if (e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count)
            {
                // Language columns (string Tag) and the Default description column are highlighted
                // when the raw value is missing, empty or equal to the placeholder. The Name
                // column never is, because its Tag is null and it is not the description column.
                if ((Columns[e.ColumnIndex].Tag is string ||
                   (e.ColumnIndex == m_columnDefaultDescription.Index)) && 
                   (e.Value == null ||
                    e.Value == DBNull.Value ||
                    e.Value.Equals(string.Empty) ||
                    e.Value.Equals("***TRANS***")))
                {
                    // A new Font is built on each formatting call, based on the style's current
                    // font.
                    e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Italic);
                    e.CellStyle.ForeColor = Color.Red;
                }
            }

            // This applies to every cell, highlighted or not, whenever the grid is read-only.
            if (ReadOnly)
            {
                e.CellStyle.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Overrides the value needed function in order to return the correct
        /// cell value for the row and column index
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // The base event is raised first, so outside handlers see the request before the table
            // is consulted.
            base.OnCellValueNeeded(e);

            if (Resources != null)
            {
                ResourcesRow row = null;
                // Indices below the name count are existing names. The index equal to the count is
                // the new-row line.
                if (e.RowIndex < m_uniqueNames.Count)
                {
                    // Regular row
                    string name = m_uniqueNames[e.RowIndex];
                    // All table rows that share the name are fetched, one per language.
                    ResourcesRow[] foundRows = Resources.GetResourcesByName(name);
                
                    // Name or default description
                    if (e.ColumnIndex == m_columnName.Index || e.ColumnIndex == m_columnDefaultDescription.Index)
                    {
                        // Name and Default description read the first row with this name. An empty
                        // result leaves the cell unset.
                        if (foundRows != null && foundRows.Length > 0)
                        {
                            // Which row counts as first depends on the order GetResourcesByName
                            // returns. OnCellValuePushed writes the default description to the
                            // same index.
                            row = foundRows[0];
                        }
                    }
                    // Language
                    else
                    {
                        // Check if column has language tag
                        string language = xx_DbConvert.ToString(Columns[e.ColumnIndex].Tag);
                        // Columns without a language Tag (null or empty) get no value.
                        if (!string.IsNullOrEmpty(language))
                        {
                            // Fill rows that match the column's language tag
                            foreach (ResourcesRow foundRow in foundRows)
                            {
                                // The stored language value is compared to the column Tag with
                                // object Equals, so both must be strings with the same case.
                                if (foundRow[Resources.languageColumn.ColumnName].Equals(language))
                                {
                                    // We found our row
                                    row = foundRow;
                                    break;
                                }
                            }
                        }
                    }
                }
                // New row
                else if (e.RowIndex == m_uniqueNames.Count && m_newResourceRows.Count > 0)
                {
                    //  New row has only default language column (default decription column)
                    if (e.ColumnIndex == m_columnName.Index || e.ColumnIndex == m_columnDefaultDescription.Index)
                    {
                        // On the new-row line, Name and Default description come from the holder
                        // row made in OnNewRowNeeded. Its empty language never matches a non-empty
                        // Tag, so it does not show up in language columns.
                        row = m_newResourceRows[0];
                    }
                    // Language tagged column
                    else
                    {
                        string language = xx_DbConvert.ToString(Columns[e.ColumnIndex].Tag);
                        if (!string.IsNullOrEmpty(language))
                        {
                            // Fill rows that match the column's language tag
                            foreach (ResourcesRow newRow in m_newResourceRows)
                            {
                                // A language cell on the new-row line shows only a row already
                                // buffered for that language by OnCellValuePushed.
                                if (newRow[Resources.languageColumn.ColumnName].Equals(language))
                                {
                                    // We found our row
                                    row = newRow;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Found row
                if (row != null) 
                {
                    // Fill cells
                    if (e.ColumnIndex == m_columnName.Index)
                    {
                        // The Name column shows the row's name. Every other column shows the
                        // matched row's description.
                        e.Value = row[Resources.nameColumn.ColumnName];
                    }
                    else
                    {
                        // If no row was found, e.Value is not set here. The cell then falls back
                        // to the column's NullValue placeholder, unless a handler set a value.
                        e.Value = row[Resources.descriptionColumn.ColumnName];
                    }
                }
            }
        }

        /// <summary>
        /// Overrides the value pushed function in order to edit the cells
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            // The base event is raised before the table is changed.
            base.OnCellValuePushed(e);

            if (Resources != null)
            {
                // Get value
                object value = e.Value;

                // Get the current resource name
                string resourceName = null;
                // The edited column decides both how the resource name is found and which rows are
                // changed.
                int columnIndex = e.ColumnIndex;
                if (columnIndex == m_columnName.Index)
                {
                    // When the name itself is edited, the pushed value is the new name. For
                    // example, typing "Save" into the name cell gives resourceName "Save".
                    resourceName = string.Format("{0}", e.Value);
                }
                else
                {
                    // For other columns the name is read back from the Name cell. In virtual mode
                    // that read goes through OnCellValueNeeded.
                    resourceName = string.Format("{0}", this[m_columnName.Index, e.RowIndex].Value);
                }

                // Find affected rows
                ResourcesRow[] affectedRows = null;
                // On an existing row, the rows to change are looked up in the table by name.
                if (e.RowIndex < m_uniqueNames.Count)
                {
                    if (columnIndex == m_columnName.Index)
                    {
                        // The grid still shows the old name at this point, because the new value
                        // has not been written yet. Looking up by it finds the rows to rename.
                        string oldResourceName = string.Format("{0}", this[m_columnName.Index, e.RowIndex].Value);
                        affectedRows = Resources.GetResourcesByName(oldResourceName);
                    }
                    else
                    {
                        affectedRows = Resources.GetResourcesByName(resourceName);
                    }
                }
                else if (e.RowIndex == m_uniqueNames.Count)
                {
                    // On the new-row line, the changes go to the buffered rows instead of the
                    // table. Rows beyond that get no affected rows, so nothing is changed.
                    affectedRows = m_newResourceRows.ToArray();
                }

                // Found rows?
                if (affectedRows != null && resourceName != null)
                {
                    // Set new name
                    if (columnIndex == m_columnName.Index)
                    {
                        // The list entry is updated in place so the grid row keeps its index after
                        // the rename.
                        if (affectedRows != null && affectedRows.Length > 0)
                        {
                            // Update unique names
                            string oldName = xx_DbConvert.ToString(affectedRows[0][Resources.nameColumn.ColumnName]);
                            // The old name is read from the first affected row. An empty buffer or
                            // an unlisted name leaves m_uniqueNames unchanged.
                            int getOldNameIndex = m_uniqueNames.IndexOf(oldName);
                            if (getOldNameIndex != -1)
                            {
                                m_uniqueNames[getOldNameIndex] = resourceName;
                            }
                        }

                        // Set new names
                        foreach (ResourcesRow affectedRow in affectedRows)
                        {
                            // Every language row that shares the name is renamed, so they stay
                            // grouped under one grid row. On the new-row line this renames the
                            // buffered rows.
                            affectedRow.name = resourceName;
                        }
                    }
                    // Set default description
                    else if (columnIndex == m_columnDefaultDescription.Index)
                    {
                        string newDescription = string.Format("{0}", value);
                        // Only the first row is written, which is the same row OnCellValueNeeded
                        // shows. An empty result set drops the edit.
                        if (affectedRows.Length > 0)
                        {
                            affectedRows[0].description = newDescription;
                        }
                    }
                    // Set description for language
                    else
                    {
                        // Any other column must carry a language Tag, or the edit is dropped.
                        string language = xx_DbConvert.ToString(Columns[columnIndex].Tag);
                        if (!string.IsNullOrEmpty(language))
                        {
                            // Check if we have an input name
                            if (!string.IsNullOrEmpty(resourceName))
                            {
                                // A null value formats as an empty string, which is handled as a
                                // clear below.
                                string description = string.Format("{0}", value);

                                // Find existing row to modify
                                ResourcesRow modifyRow = null;
                                // The first row whose language equals the column Tag is the one to
                                // change.
                                foreach (ResourcesRow affectedRow in affectedRows)
                                {
                                    if (affectedRow[Resources.languageColumn.ColumnName].Equals(language))
                                    {
                                        // Modify existing row
                                        modifyRow = affectedRow;
                                        break;
                                    }
                                }

                                // Found row to modify
                                if (modifyRow != null)
                                {
                                    // Clearing a language cell deletes that language's row, so the
                                    // cell shows the placeholder again.
                                    if (string.IsNullOrEmpty(description))
                                    {
                                        // Delete row
                                        modifyRow.Delete();
                                        // The reference is dropped after Delete so the deleted row
                                        // is not used again.
                                        modifyRow = null;
                                    }
                                    else
                                    {
                                        // Modify row
                                        modifyRow.description = description;
                                    }
                                }
                                // Not found, add new row if we have valid description
                                else
                                {
                                    // Clearing a cell that has no row creates nothing.
                                    if (!string.IsNullOrEmpty(description))
                                    {
                                        // Add new row
                                        ResourcesRow newRow = Resources.NewResourcesRow();
                                        
                                        // Set name and size new row
                                        newRow.name = resourceName;
                                        newRow.language = language;
                                        // A new row without errors is added to the table at once
                                        // for an existing name. On the new-row line it is appended
                                        // to m_newResourceRows instead, and OnRowValidated adds it
                                        // after OnRowValidating has checked the name.
                                        newRow.description = description;
                                        
                                        // Check row integrity
                                        if (!newRow.HasErrors)
                                        {
                                            // Add or save for later if this is a new row
                                            if (e.RowIndex == m_uniqueNames.Count)
                                            {                                 
                                                // The new row will still be in edit mode so we can not
                                                // add the new row right away. We have to keep track of 
                                                // it and add it later
                                                m_newResourceRows.Add(newRow);
                                            }
                                            else
                                            {
                                                // Add new row
                                                Resources.AddResourcesRow(newRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overrides the OnNewRowNeeded function in order to create duplicates of the 
        /// new row entry for each new language
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnNewRowNeeded(DataGridViewRowEventArgs e)
        {
            // The base event is raised before the buffer is reset.
            base.OnNewRowNeeded(e);
            
            // Each time a new row starts, the buffer is emptied and gets a single holder row. Name
            // and default description pushes go to this row.
            if (Resources != null)
            {
                // Add new row entries
                m_newResourceRows.Clear();

                // The row is created by the table but not added to it. It stays detached until
                // OnRowValidated adds it.
                ResourcesRow newRow = Resources.NewResourcesRow();
                // The empty language keeps this holder row out of every language column, because
                // those columns only match rows whose language equals their non-empty Tag.
                newRow.language = string.Empty; // Make it dirty
                // Later language edits on the same line are appended after this row, so index 0 is
                // always the holder row.
                m_newResourceRows.Add(newRow);
            }
        }

        /// <summary>
        /// Validates unique resource names and non-empty default descriptions
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // The base event is raised first, then the name and description checks run.
            base.OnCellValidating(e);

            // This branch covers a row past the known names that is not the last grid row. With 3
            // names and Rows.Count 5, row 3 is checked here and row 4 is skipped.
            if (Resources != null)
            {
                // Check for valid input data
                if (e.RowIndex >= m_uniqueNames.Count && 
                    e.RowIndex != Rows.Count - 1)
                {
                    // A name typed on a new row must not match any name the table reports, whether
                    // or not that name is visible.
                    if (e.ColumnIndex == m_columnName.Index)
                    {
                        // Make sure the name is unique
                        string nameValue = string.Format("{0}", e.FormattedValue);
                        // Resources.UniqueNames is searched from index 0. Any index other than -1
                        // means the name is taken.
                        int rowIndex = Resources.UniqueNames.IndexOf(nameValue, 0);
                        if (rowIndex != -1)
                        {
                            // Error unique name required
                            e.Cancel = true;
                            // Setting e.Cancel keeps the user in the cell, and the row error text
                            // shows why.
                            Rows[e.RowIndex].ErrorText = xx_Translate.InputNotUnique;
                        }
                    }
                }
                else if (e.RowIndex < m_uniqueNames.Count)
                {
                    // On existing rows, the Name check below allows the row to keep its own name.
                    if (e.ColumnIndex == m_columnName.Index)
                    {
                        // Make sure the name is unique
                        string nameValue = string.Format("{0}", e.FormattedValue);
                        // Visible names come first, so their indices match grid row indices. Table
                        // names hidden by the filter are appended after them.
                        List<string> joinedNames = new List<string>(m_uniqueNames);
                        foreach (string uniqueName in Resources.UniqueNames)
                        {
                            if (!joinedNames.Contains(uniqueName)) joinedNames.Add(uniqueName);
                        }
                        // For example, with names [A, B], typing "A" into row 1 finds index 0,
                        // which is not 1, so the edit is cancelled. Typing "B" into row 1 finds
                        // index 1, its own name, and passes.
                        int rowIndex = joinedNames.IndexOf(nameValue, 0);
                        if (e.RowIndex != rowIndex && rowIndex != -1)
                        {
                            // Error unique name required
                            e.Cancel = true;
                            Rows[e.RowIndex].ErrorText = xx_Translate.InputNotUnique;
                        }
                    }
                    else if (e.ColumnIndex == m_columnDefaultDescription.Index)
                    {
                        // Ensure that the default description entered is not empty.
                        String goodValue = string.Format("{0}", e.FormattedValue);
                        // An empty default description cancels the edit, and any non-empty text
                        // passes.
                        e.Cancel = String.IsNullOrEmpty(goodValue);
                        // The error text is set even when the value passes. OnCellValidated clears
                        // it once validation succeeds.
                        this[e.ColumnIndex, e.RowIndex].ErrorText = xx_Translate.InvalidInput;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the error texts after a cell was validated
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            // The base event is raised before error texts are cleared.
            base.OnCellValidated(e);

            // Name errors are set on the row, so they are cleared on the row.
            if (e.ColumnIndex == m_columnName.Index)
            {
                // Clear row error
                Rows[e.RowIndex].ErrorText = "";
            }
            else if (e.ColumnIndex >= m_columnDefaultDescription.Index)
            {
                // This covers the Default description column and every language column after it.
                this[e.ColumnIndex, e.RowIndex].ErrorText = "";
            }
        }

        /// <summary>
        /// Generates a resource name from the default description when the name is empty
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            // The base event is raised first, and then a missing name may be filled in.
            base.OnCellEndEdit(e);

            // Auto update resource name otherwise it sux!
            if (m_columnDefaultDescription.Index == e.ColumnIndex &&
                e.RowIndex >= 0 &&
                e.RowIndex < Rows.Count)
            {
                // Only a blank Name cell is filled in, so a name the user typed is never
                // overwritten.
                DataGridViewCell nameCell = Rows[e.RowIndex].Cells[m_columnName.Index];

                // Reading the cell value goes through OnCellValueNeeded.
                string originalValue = xx_DbConvert.ToString(nameCell.Value);
                if (string.IsNullOrEmpty(originalValue))
                {
                    // Auto-update resource name
                    string value = xx_DbConvert.ToString(Rows[e.RowIndex].Cells[m_columnDefaultDescription.Index].Value);
                    if (!string.IsNullOrEmpty(value))
                    {
                        string pattern = @"[^a-zA-Z0-9 ]";
                        // Every character except ASCII letters, digits and spaces is removed. For
                        // example, "save file?" becomes "save file".
                        value = Regex.Replace(value, pattern, "");

                        // Make CamelCaps
                        if (!string.IsNullOrEmpty(value) && value.Length > 0)
                        {
                            // The first character is uppercased, then every character that follows
                            // a space. "save file" becomes "Save File", and the spaces are removed
                            // when the result is stored, giving "SaveFile".
                            value = ToUpper(value, 0);
                            // A description with nothing left after cleaning leaves the name
                            // blank. Assigning the result to nameCell.Value in virtual mode pushes
                            // it through OnCellValuePushed.
                            for (int i = 1; i < value.Length; ++i)
                            {
                                if (value[i - 1] == ' ')
                                {
                                    // The string is rebuilt on each call, and the loop reads the
                                    // updated value on the next pass.
                                    value = ToUpper(value, i);
                                }
                            }

                            // Set value to cell
                            nameCell.Value = value.Replace(" ", "");
                        }
                    }
                }
            }
        }

        private char ToUpper(char c)
        {
            // Case is changed using the current culture. If uppercasing yields more than one
            // character, only the first is kept.
            return c.ToString().ToUpper()[0];
        }

        /// <summary>
        /// Returns a copy of value with the character at charIndex uppercased. A null or empty
        /// value is returned as is.
        /// </summary>
        private string ToUpper(string value, int charIndex)
        {
            // Convert character at index to upper
            string result = value;
            if (!string.IsNullOrEmpty(result))
            {
                char[] charArray = value.ToCharArray();
                // An out-of-range index leaves the characters unchanged.
                if (charIndex >= 0 && charIndex < charArray.Length)
                {
                    charArray[charIndex] = ToUpper(charArray[charIndex]);
                }
                result = new string(charArray);
            }

            return result;
        }

        /// <summary>
        /// Validates that a new row has a unique, non-empty name
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnRowValidating(DataGridViewCellCancelEventArgs e)
        {
            // The base event is raised before the new-row name check.
            base.OnRowValidating(e);

            // This uses the same row test as OnCellValidating: a row past the known names that is
            // not the last grid row.
            if (Resources != null)
            {
                // Check for valid input data
                if (e.RowIndex >= m_uniqueNames.Count &&
                    e.RowIndex != Rows.Count - 1)
                {
                    // With an empty buffer there is nothing to check, and the row passes.
                    if (m_newResourceRows.Count > 0)
                    {
                        // The name is read from the holder row at index 0, which name edits on the
                        // new-row line rename.
                        string nameValue = xx_DbConvert.ToString(m_newResourceRows[0][Resources.nameColumn.ColumnName]);
                        if (!string.IsNullOrEmpty(nameValue))
                        {
                            // A name already present in the table rejects the whole new row.
                            ResourcesRow[] resourcesSameName = Resources.GetResourcesByName(nameValue);
                            e.Cancel = (resourcesSameName.Length != 0);
                        }
                        else
                        {
                            // A new row without a name cannot be committed, so the user stays on
                            // it.
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds pending new rows and saves the data after a row was validated
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnRowValidated(DataGridViewCellEventArgs e)
        {
            // The base event is raised before buffered rows are added and saved.
            base.OnRowValidated(e);

            if (Resources != null)
            {
                // Check for valid input data
                if (e.RowIndex >= m_uniqueNames.Count &&
                    e.RowIndex != Rows.Count - 1)
                {
                    // Add new row entries
                    foreach (ResourcesRow newRow in m_newResourceRows)
                    {
                        // Rows with errors are dropped when the buffer is cleared below.
                        if (!newRow.HasErrors)
                        {
                            // Adding a row raises ItemAdded on the BindingSource, which appends
                            // the name to m_uniqueNames and sets RowCount.
                            Resources.AddResourcesRow(newRow);
                        }
                    }
                    // The buffer is emptied so later edits on the new-row line start fresh.
                    m_newResourceRows.Clear();

                    // Update to correct amount of rows
                    if (RowCount != m_uniqueNames.Count + 1)
                    {
                        // RowCount is only assigned when it differs, because it may already have
                        // been set by the ItemAdded handler.
                        RowCount = m_uniqueNames.Count + 1;
                    }

                    // Save data
                    OnSaveData();
                }
                else if (e.RowIndex < m_uniqueNames.Count)
                {
                    // Save data
                    OnSaveData();
                }
                else if (ContainsFocus)
                {
                    // Clear auto new row
                    m_newResourceRows.Clear();
                }
            }
        }

        /// <summary>
        /// Find form owner and save data
        /// </summary>
        void OnSaveData()
        {
            // The save is handed to the enclosing base form. A grid that is not placed inside one
            // does not save.
            xx_BaseForm parent = xx_BaseForm.GetParentBaseForm(this);
            if (parent != null)
            {
                // Save job
                parent.Save();
            }
        }

        /// <summary>
        /// Asks for confirmation before a row is deleted
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            // The base event is raised before the confirmation box is shown.
            base.OnUserDeletingRow(e);

            // Handle deleted row in OnUserDeletedRow
            if (xx_BaseForm.ShowDeleteMessageBox() == System.Windows.Forms.DialogResult.Yes)
            {
                // The index is kept here because the row is gone by the time OnUserDeletedRow
                // runs.
                m_deletingRowIndex = e.Row.Index;
            }
            else
            {
                // A refused deletion clears the pending index and cancels the removal.
                m_deletingRowIndex = -1;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Deletes the resource rows belonging to the deleted grid row
        /// </summary>
        /// <param name="e">event data</param>
        protected override void OnUserDeletedRow(DataGridViewRowEventArgs e)
        {
            // The base event is raised before the table rows are deleted.
            base.OnUserDeletedRow(e);

            // This does nothing unless OnUserDeletingRow recorded a confirmed deletion.
            if (Resources != null && m_deletingRowIndex != -1)
            {
                // Clear new resource rows?
                if (m_deletingRowIndex >= m_uniqueNames.Count)
                {
                    // Deleting the new-row line only drops the buffered rows, because they were
                    // never added to the table.
                    m_newResourceRows.Clear();
                }
                else if (m_deletingRowIndex < m_uniqueNames.Count)
                {
                    // Regular row deletion
                    string name = m_uniqueNames[m_deletingRowIndex];
                    // Every language row for the name is deleted, because ItemDeleted events are
                    // ignored by the list handler.
                    ResourcesRow[] foundRows = Resources.GetResourcesByName(name);
                    // Mark rows as deleted
                    foreach (ResourcesRow foundRow in foundRows)
                    {
                        // Delete marks added rows and removes detached ones, depending on each
                        // row's state.
                        foundRow.Delete();
                    }
                    // Clean uniqueNames
                    m_uniqueNames.Remove(name);
                }
            }

            // The pending index is always reset, even when no table is bound.
            m_deletingRowIndex = -1;
        }
        #endregion Overrides

        #region Filter
        /// <summary>
        /// Filters the resources based on a search expression
        /// </summary>
        /// <param name="search">filter</param>
        public void Filter(string search)
        {
            // Filters by search text only, with no language or name restriction.
            Filter(search, null);
        }

        /// <summary>
        /// Filters the resources based on a search expression and
        /// language filter
        /// </summary>
        /// <param name="search">filter</param>
        public void Filter(string search, string language)
        {
            // Filters by search text and language, with no name restriction.
            Filter(search, language, null);
        }

        /// <summary>
        /// Filters the resources based on a search expression and
        /// language filter
        /// </summary>
        /// <param name="search">filter</param>
        public void Filter(string search, string language, string[] names)
        {
            // With no table bound, no filter is set or cleared.
            if (Resources != null)
            {
                // Filter with search
                if (!string.IsNullOrEmpty(search) || 
                    (names != null && names.Length > 0))
                {
                    // Prepare filter
                    string languageFilter = "";
                    // A language restricts the view to rows of that language.
                    if (!string.IsNullOrEmpty(language))
                    {
                        languageFilter = xx_DbConvert.ToEqualSelectExpression(Resources.languageColumn.ColumnName, language);
                    }

                    // Filter
                    string likeFilter = null;
                    // For a normal search only likeFilter is set. For the placeholder search only
                    // notLikeFilter is set.
                    string notLikeFilter = null;

                    // Searching for the placeholder text, in any case, switches to listing
                    // resources that lack a translation.
                    if (search != null && string.Equals(search.ToUpper(), "***TRANS***"))
                    {
                        // totalColumns is the number of distinct languages under the language
                        // filter. That is how many translated rows a complete resource would have.
                        int totalColumns = 0;
                        // With no language filter, every language in the table is counted.
                        xx_DataTable displayColumnTable = Resources.Distinct(languageFilter, null, Resources.languageColumn);
                        if (displayColumnTable != null)
                        {
                            totalColumns = displayColumnTable.Rows.Count;
                        }

                        // Get unique resources which are untranslated
                        List<string> untranslatedResources = new List<string>();
                        // Each distinct name is checked separately.
                        xx_DataTable resourcesTable = Resources.Distinct(Resources.nameColumn);
                        if (resourcesTable != null)
                        {
                            foreach (xx_DataRow row in resourcesTable.Rows)
                            {
                                // Count amount of columns for resource
                                int toTranslate = 0;
                                // The name is read back from the distinct table to build an
                                // equality filter.
                                string uniqueResourceName = xx_DbConvert.ToString(row.GetValue(Resources.nameColumn.ColumnName));
                                
                                // Get translated count
                                string uniqueNameFilter = xx_DbConvert.ToEqualSelectExpression(Resources.nameColumn.ColumnName, uniqueResourceName);
                                // A row counts as translated when its description is neither null
                                // nor the placeholder.
                                string translatedCountFilter = xx_DbConvert.CombineSelectExpressions("AND", uniqueNameFilter, string.Format("not({0})", GetUntranslatedSelect()));
                                if (!string.IsNullOrEmpty(languageFilter))
                                {
                                    translatedCountFilter = xx_DbConvert.AddFilter(translatedCountFilter, languageFilter, "AND");
                                }
                                // The language filter, when present, limits the count to the same
                                // languages as totalColumns.
                                DataRow[] translatedRows = Resources.Select(translatedCountFilter);

                                // Translated row count available
                                if (translatedRows != null)
                                {
                                    // The number of translated rows for this name is compared with
                                    // totalColumns below.
                                    toTranslate = translatedRows.Length;
                                }

                                // Display untranslated
                                if (totalColumns != toTranslate)
                                {
                                    // For example, with 3 languages and 2 translated rows for a
                                    // name, 3 differs from 2, so the name is listed.
                                    untranslatedResources.Add(uniqueResourceName);
                                }
                            }
                        }

                        // When nothing is untranslated, the filter asks for a name equal to a
                        // newly generated GUID, so no existing name is expected to match.
                        if (untranslatedResources.Count == 0)
                        {
                            // Show none
                            notLikeFilter = xx_DbConvert.ToEqualSelectExpression(Resources.nameColumn.ColumnName, Guid.NewGuid().ToString());
                        }
                        else
                        {
                            // Show specific untranslated
                            notLikeFilter = xx_DbConvert.ToSelectInExpression(Resources.nameColumn.ColumnName, untranslatedResources.ToArray());
                        }

                        // The language restriction is dropped, so every language row of the listed
                        // names stays visible.
                        languageFilter = null;
                    }
                    else
                    {
                        // Otherwise the search text is matched against both the name and
                        // description columns.
                        likeFilter = xx_DbConvert.ToSelectLikeExpression(search, 
                                    Resources.nameColumn, 
                                    Resources.descriptionColumn);
                    }
                    // Only one of the two expressions is set, so this yields that one.
                    string fullFilter = xx_DbConvert.CombineSelectExpressions("OR", likeFilter, notLikeFilter);
                    if (!string.IsNullOrEmpty(languageFilter))
                    {
                        // The language restriction is ANDed onto the search filter.
                        fullFilter = xx_DbConvert.AddFilter(fullFilter,
                                    languageFilter,
                                    "AND");
                    }

                    // Filter names
                    if (names != null && names.Length > 0)
                    {
                        // A names list further restricts the result to those names, ANDed onto the
                        // rest.
                        fullFilter = xx_DbConvert.AddFilter(fullFilter,
                                     xx_DbConvert.ToSelectInExpression(Resources.nameColumn.ColumnName, names),
                                     "AND");
                    }

                    // Apply filter
                    m_internalBindingSource.Filter = fullFilter;
                }
                // Clear filter
                else 
                {
                    // End edit new entry or it won't clear
                    DataRowView dataRowView = m_internalBindingSource.Current as DataRowView;
                    // A new row with errors that is still being edited is cancelled first.
                    if (dataRowView != null && dataRowView.Row != null && 
                        dataRowView.IsNew && dataRowView.Row.HasErrors)
                    {
                        // Cancelling removes the uncommitted row before the filter is cleared.
                        dataRowView.CancelEdit();
                    }

                    // Clear filter
                    m_internalBindingSource.Filter = "";
                }
            }
        }

        string GetUntranslatedSelect()
        {
            // The result is wrapped in parentheses so that it can be negated with not(...) when
            // the translated rows are counted.
            return string.Format("({0})", xx_DbConvert.CombineSelectExpressions("OR",
                xx_DbConvert.ToEqualSelectExpression(Resources.descriptionColumn.ColumnName, null),
                xx_DbConvert.ToEqualSelectExpression(Resources.descriptionColumn.ColumnName, "***TRANS***")));
        }
        #endregion Filter

        #region Language column
        /// <summary>
        /// Finds the column for a language
        /// </summary>
        /// <param name="language">language name</param>
        /// <returns>column for language</returns>
        public DataGridViewTextBoxColumn FindLanguageColumn(string language)
        {
            // Returns the first text box column whose Tag equals language, or null. The Name and
            // Default description columns have a null Tag, so a null language returns the Name
            // column.
            DataGridViewTextBoxColumn languageColumn = null;
            foreach (DataGridViewColumn column in this.Columns)
            {
                // object.Equals treats two nulls as equal and compares strings by value.
                if (object.Equals(column.Tag, language))
                {
                    // A matching column that is not a text box column is skipped, and the search
                    // goes on.
                    languageColumn = column as DataGridViewTextBoxColumn;
                    if (languageColumn != null)
                    {
                        break;
                    }
                }
            }

            return languageColumn;
        }

        /// <summary>
        /// Adds a language column
        /// </summary>
        /// <param name="language">language</param>
        public DataGridViewTextBoxColumn AddLanguageColumn(string language)
        {
            // Adding a language that already has a column returns the existing column, so columns
            // are never duplicated.
            DataGridViewTextBoxColumn languageColumn = FindLanguageColumn(language);
            if (languageColumn == null)
            {
                // Add new language column
                languageColumn = new DataGridViewTextBoxColumn();
                // The Tag is what OnCellValueNeeded, OnCellValuePushed, OnCellFormatting and
                // FindLanguageColumn match against the row's language.
                languageColumn.Tag = language;
                languageColumn.HeaderText = string.Format("Description ({0})", language);
                languageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // The column has a fixed width and is not auto-sized.
                languageColumn.Width = 200;
                // Languages with no row for a name show the placeholder, which the formatting and
                // the untranslated filter recognise.
                languageColumn.DefaultCellStyle.NullValue = "***TRANS***";

                // In virtual mode the new column's cells are filled through OnCellValueNeeded.
                Columns.Add(languageColumn);
            }

            return languageColumn;
        }
        #endregion Language column
    }
}
