/*
 * Shows a borderless, topmost popup list: a DataGridView bound through a private BindingSource
 * shows one read-only column of the display member. A data source that converts to a DataTable is
 * wrapped in a fresh DataView that keeps the source's sort, so filtering here changes only this
 * popup's view. Filter combines an optional initial filter with a LIKE test on the display member
 * and then moves the current position to an exact match or to the first row. Without filtering
 * support, it only jumps to the first item that starts with the text. A lazily built binding
 * helper does all value lookups and is dropped whenever DisplayMember or DataMember changes; in
 * MultiSelect mode a checkbox column is added on load.
 */
#region Using

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace melrorio.Components
{
    public class xx_LookupControlDropDownList : Form
    {
        #region Properties

        DataGridView m_grid;
        xx_DataGridViewCheckBoxSelectionColumn m_columnMultiSelect;
        DataGridViewTextBoxColumn m_columnDisplayValue;

        /// <summary>
        /// Sits between the grid and the data: its Position is the current record, its Filter
        /// restricts the visible rows, and its Count is the filtered row count.
        /// </summary>
        BindingSource m_gridBS;

        /// <summary>
        /// Created on first use by InitBindingHelper and reset to null by the DisplayMember and
        /// DataMember setters, so the next lookup rebuilds it against the current binding.
        /// </summary>
        xx_DataBindingHelper m_helper;

        /// <summary>
        /// Base filter expression always applied under the typed text; null or empty means no base
        /// restriction.
        /// </summary>
        string m_initialFilter;
        /// <summary>
        /// Key property name given to the multi-select column in OnLoad; changing it after load
        /// does not reach a column already created.
        /// </summary>
        string m_valueMember;

        /// <summary>
        /// Must be set before the form loads, because OnLoad is the only place the checkbox column
        /// is created and the multi-select methods throw in any other mode.
        /// </summary>
        xx_LookupControlMode m_mode;

        public xx_LookupControlMode Mode
        {
            get { return m_mode; }
            set
            {
                m_mode = value;
            }
        }

        #endregion

        #region Constructor

        public xx_LookupControlDropDownList()
        {
            this.m_mode = xx_LookupControlMode.Normal;
            m_gridBS = new BindingSource();
            m_initialFilter = null;

            FormBorderStyle = FormBorderStyle.None;
            // With a manual start position, whatever Location the caller sets before showing is
            // used unchanged.
            StartPosition = FormStartPosition.Manual;

            m_grid = new DataGridView();
            m_grid.Dock = DockStyle.Fill;
            m_grid.RowHeadersVisible = false;
            m_grid.BorderStyle = BorderStyle.Fixed3D;
            m_grid.BackgroundColor = SystemColors.Window;
            m_grid.GridColor = SystemColors.Window;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.AllowUserToOrderColumns = false;
            // The grid itself stays editable while the display column is read-only, so only an
            // added column such as the multi-select checkboxes can take edits.
            m_grid.ReadOnly = false;
            m_grid.AllowUserToResizeRows = false;
            // With auto-generation off, only the columns added here and in OnLoad appear, whatever
            // columns the data source has.
            m_grid.AutoGenerateColumns = false;
            m_grid.MultiSelect = false;
            m_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_grid.RowTemplate.Height = 18;
            m_grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            m_grid.ColumnHeadersVisible = false;

            m_grid.DataSource = m_gridBS;

            Controls.Add(m_grid);

            //Create a column to display the value of the DisplayMember
            m_columnDisplayValue = new DataGridViewTextBoxColumn();
            m_columnDisplayValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_columnDisplayValue.ReadOnly = true;

            m_grid.Columns.Add(m_columnDisplayValue);

            TopMost = true;
            ShowInTaskbar = false;
        }

        #endregion

        #region Properties

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The base parameters are kept and one extra extended style bit is ORed in when
                // the window handle is created.
                cp.ExStyle = cp.ExStyle | 4;
                return cp;
            }
        }

        internal DataGridView Grid
        {
            get { return m_grid; }
        }

        private void InitBindingHelper()
        {
            // Reused until a binding property resets the field, so repeated lookups share one
            // helper.
            if (m_helper == null)
                m_helper = new xx_DataBindingHelper(m_gridBS, null);
        }

        #endregion

        #region Public Members

        public object DataSource
        {
            get
            {
                return m_gridBS.DataSource;
            }
            set
            {
                object newValue = value;
                // Convertible sources are not bound directly: a new DataView over the table gets
                // the sort copied from a BindingSource or DataView, so the popup keeps the
                // caller's order while its own Filter leaves the caller's view untouched.
                DataTable newDt = xx_DbConvert.ToDataTable<DataTable>(value);
                if (newDt != null)
                {
                    DataView dv = new DataView(newDt);
                    if (value is BindingSource)
                    {
                        dv.Sort = ((BindingSource)value).Sort;
                    }
                    else if (value is DataView)
                    {
                        dv.Sort = ((DataView)value).Sort;
                    }
                    newValue = dv;
                }
                // Values that do not convert to a DataTable are bound as they are.
                m_gridBS.DataSource = newValue;
            }
        }

        /// <summary>
        /// Used to set lists that are not at the 'root' of the data source object but is part of a deeper tree
        /// </summary>
        public string DataMember
        {
            get { return m_gridBS.DataMember; }
            set
            {
                m_gridBS.DataMember = value;
                // The helper was built for the old member, so it is discarded and rebuilt on next
                // use.
                m_helper = null;
            }
        }

        public string ValueMember
        {
            get { return m_valueMember; }
            set
            {
                m_valueMember = value;
            }
        }

        public string DisplayMember
        {
            get { return m_columnDisplayValue.DataPropertyName; }
            set
            {
                m_columnDisplayValue.DataPropertyName = value;
                m_helper = null;
            }
        }

        public string InitialFilter
        {
            get
            {
                return m_initialFilter;
            }
            set
            {
                m_initialFilter = value;
            }
        }

        #endregion

        #region DataBinding Related

        public object EditingControlFormattedValue
        {
            get
            {
                // Stays -1 when the grid has no selected cell, and that -1 is what the helper is
                // asked about.
                int currentIndex = -1;

                //if there is a selected row, get the index of the underlying record
                if (m_grid.SelectedCells.Count > 0)
                {
                    InitBindingHelper();

                    currentIndex = m_gridBS.Position;
                }

                InitBindingHelper();

                //return the value of the display member for the currently selected record
                return m_helper.GetValue(currentIndex, DisplayMember);
            }
            set
            {
                // Searching happens only when the text differs from the current display value, so
                // setting the same value does not move the position or scroll.
                if (!object.Equals(EditingControlFormattedValue, value))
                {
                    DisplayFormattedValueOnList(value);
                }
            }
        }

        /// <summary>
        /// This functions looks for the passed display value in the list, if it exists then it selects it on the list
        /// </summary>
        /// <param name="value"></param>
        public void DisplayFormattedValueOnList(object value)
        {
            InitBindingHelper();

            // Any result outside the row range, such as a miss, makes DisplayIndexOnList clear the
            // selection.
            int displayValueIndex = m_helper.FindDataSourceItem(value, DisplayMember, xx_DataBindingHelper.xx_SearchMode.ExactMatch);

            DisplayIndexOnList(displayValueIndex);
        }

        /// <summary>
        /// This function selects whatever index is passed in and focuses the list on it
        /// </summary>
        /// <param name="idx"></param>
        private void DisplayIndexOnList(int idx)
        {
            // Valid indexes move the binding position and scroll that row to the top; any other
            // value clears the selection and scrolls to the first row.
            if (idx >= 0 && idx < m_gridBS.Count)
            {
                m_gridBS.Position = idx;
                SafeSetGridFirstDisplayScrollIndex(idx);

                //If there isn't anything selected in the grid currently then select the line the selection is over
                //This works when the previous value selected by the user isn't in the grid
                if (m_grid.SelectedCells.Count == 0)
                    if (idx < m_grid.Rows.Count)
                        m_grid.Rows[idx].Selected = true;
            }
            else
            {
                m_grid.ClearSelection();
                SafeSetGridFirstDisplayScrollIndex(0);
            }
        }

        #endregion

        #region Overridden Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The checkbox column goes in front of the display column and keys its checks by the
            // ValueMember property.
            if (m_mode == xx_LookupControlMode.MultiSelect)
            {
                m_columnMultiSelect = new xx_DataGridViewCheckBoxSelectionColumn();
                m_columnMultiSelect.Width = 20;
                m_columnMultiSelect.SelectionKeyPropertyName = m_valueMember;
                m_grid.Columns.Insert(0, m_columnMultiSelect);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Passing null leaves only the initial filter in effect, so the next time the list
            // opens the earlier typed text no longer hides rows.
            Filter(null);

            base.OnClosed(e);
        }

        #endregion

        #region Filtering Related

        public void Filter(string filterValue)
        {
            if (m_gridBS.SupportsFiltering)
            {
                // Example: initial filter "A = 1" and typed text "ab  " give the trimmed text
                // "ab", a LIKE test on the display member with the escaped pattern "%ab%", and the
                // two parts joined with AND.
                string tmpFilter = "";

                if (!string.IsNullOrEmpty(m_initialFilter))
                    tmpFilter = m_initialFilter;

                if (!string.IsNullOrEmpty(filterValue))
                {
                    filterValue = filterValue.TrimEnd(new char[] { ' ' });
                    tmpFilter = xx_DbConvert.AddFilter(tmpFilter, xx_DbConvert.ToSelectExpression(DisplayMember, string.Format("%{0}%", xx_DbConvert.EscapeLikeValue(filterValue)), "LIKE"), "AND");
                }

                m_gridBS.Filter = tmpFilter;
                // With no filter at all, or with no matching rows, nothing is selected even when
                // rows exist, and the list scrolls to the top.
                if (string.IsNullOrEmpty(tmpFilter) || m_gridBS.Count == 0)
                {
                    DisplayIndexOnList(-1);
                }
                else if (m_gridBS.Count > 0)
                {
                    InitBindingHelper();

                    //This puts the focus to the correct line in the list
                    int filteredIndex = m_helper.FindDataSourceItem(filterValue, DisplayMember, xx_DataBindingHelper.xx_SearchMode.ExactMatch);
                    if (filteredIndex == -1)
                        filteredIndex = 0;
                    DisplayIndexOnList(filteredIndex);
                }
            }
            else
            {
                InitBindingHelper();

                // Without filtering support, all rows stay visible and the text only picks the
                // first item whose display value starts with it.
                int filteredIndex = m_helper.FindDataSourceItem(filterValue, DisplayMember, xx_DataBindingHelper.xx_SearchMode.StartsWith);

                DisplayIndexOnList(filteredIndex);
            }
        }


        /// <summary>
        /// Example: with three wheel lines per notch and row 10 at the top, a negative Delta puts
        /// row 13 at the top and a positive one row 7; a zero Delta leaves it unchanged.
        /// </summary>
        internal void ScrollList(MouseEventArgs e)
        {
            int Offset = 0;
            if (e.Delta < 0)
                Offset = SystemInformation.MouseWheelScrollLines;
            else if (e.Delta > 0)
                Offset = -SystemInformation.MouseWheelScrollLines;

            int NewLocation = m_grid.FirstDisplayedScrollingRowIndex + Offset;

            SafeSetGridFirstDisplayScrollIndex(NewLocation);
        }

        private void SafeSetGridFirstDisplayScrollIndex(int rowIndex)
        {
            try
            {
                // A value of -1 means no row is displayed, so nothing is set; out-of-range indexes
                // are ignored, and any exception is reported through xx_Debug.Fail rather than
                // thrown.
                if (m_grid.FirstDisplayedScrollingRowIndex != -1
                    && rowIndex >= 0 && rowIndex < m_grid.RowCount)
                {
                    m_grid.FirstDisplayedScrollingRowIndex = rowIndex;
                }
            }
            catch (Exception ex)
            {
                xx_Debug.Fail("Unable to set grid FirstDisplayedScrollingRowIndex at {0}", -1, ex, rowIndex);
            }
        }

        internal void OffsetListSelection(int offset)
        {
            if (m_gridBS.Count > 0)
            {
                int newPos = m_gridBS.Position + offset;

                // Clamping applies only to jumps larger than one step from a row strictly inside
                // the list: with 50 rows at position 45, +10 lands on 49, but from position 0 an
                // offset of -10 stays out of range and the position does not change.
                if (Math.Abs(offset) > 1 && m_gridBS.Position > 0 && m_gridBS.Position < m_gridBS.Count - 1)
                {
                    if (newPos < 0)
                        newPos = 0;
                    else if (newPos >= m_gridBS.Count)
                        newPos = m_gridBS.Count - 1;
                }

                // Single steps past either end are dropped, so the position never wraps.
                if (newPos >= 0 && newPos < m_gridBS.Count)
                    m_gridBS.Position = newPos;
            }
        }

        #endregion

        #region Grid Helpers

        public int GetDisplayedRowCount(bool includePartialRow)
        {
            int displayedRows = 0;
            // Gives 0 when there is no grid.
            if (m_grid != null)
            {
                displayedRows = m_grid.DisplayedRowCount(includePartialRow);
            }
            return displayedRows;
        }

        #endregion        

        #region MultiSelect

        public object[] GetSelectedItems()
        {
            if(m_mode != xx_LookupControlMode.MultiSelect)
                throw new InvalidOperationException("Call only valid in multiselect mode");
            // The keys come from the checkbox column created in OnLoad and are read by the
            // ValueMember property.
            return m_columnMultiSelect.GetSelectedKeys();
        }

        public void ClearSelection()
        {
            if (m_mode != xx_LookupControlMode.MultiSelect)
                throw new InvalidOperationException("Call only valid in multiselect mode");
            m_columnMultiSelect.ClearSelectionBuffer();
        }

        public void SelectItems(object[] keys)
        {
            if (m_mode != xx_LookupControlMode.MultiSelect)
                throw new InvalidOperationException("Call only valid in multiselect mode");
            // Each key is marked with true; this method does not clear earlier marks, so call
            // ClearSelection first to replace the set.
            foreach (object o in keys)
            {
                m_columnMultiSelect.Select(o,true);
            }
        }
        #endregion
    
    }
}
