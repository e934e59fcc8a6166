/*
 * A grid column that holds lookup data for its cells: it owns a BindingSource, display and value
 * member names, and a drop-down width, and uses xx_DataGridViewLookupCell as its cell template. A
 * DataTable assigned as DataSource is wrapped in a DataView before it is bound. Reads and searches
 * on the lookup data go through a binding helper that is built on first use. The helper is dropped
 * whenever the source or member changes, so the next access rebuilds it over the new data. Cells
 * reach the CellFilterNeeded event through RaiseCellFilterNeeded.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace melrorio.Components
{
    public class xx_DataGridViewLookupColumn 
        : DataGridViewColumn
    {
        /// <summary>
        /// Created once per column; its change events are the only place the cached helper is
        /// reset.
        /// </summary>
        private BindingSource m_dataSource;
        private string m_displayMember;
        private string m_valueMember;
        /// <summary>
        /// Null means the helper must be rebuilt before the next read or search.
        /// </summary>
        private xx_DataBindingHelper m_dataSourceHelper;
        /// <summary>
        /// Starts at -1 in the constructor; Clone copies it as is.
        /// </summary>
        private int m_dropDownWidth;

        public event xx_LookupFilterEventHandler CellFilterNeeded;
        
        public xx_DataGridViewLookupColumn()
        {
            m_dataSource = new BindingSource();
            // Both handlers are attached before any data is assigned, so every later source or
            // member change clears the helper.
            m_dataSource.DataSourceChanged += new EventHandler(OnDataChanged);
            m_dataSource.DataMemberChanged += new EventHandler(OnDataChanged);
            this.CellTemplate = new xx_DataGridViewLookupCell();
            m_dropDownWidth = -1;
        }

        #region Properies
        public int DropDownWidth { get { return m_dropDownWidth; } set { m_dropDownWidth = value; } }
        public object DataSource
        {
            get
            {
                return m_dataSource.DataSource;
            }
            set
            {
                object ds = value;
                // If the value converts to a table, a DataView over that table is bound; otherwise
                // the value is bound unchanged.
                DataTable dataTable = xx_DbConvert.ToDataTable<DataTable>(value);
                if (dataTable != null)
                {
                    ds = new DataView(dataTable);
                }
                // Assigning only on change avoids firing DataSourceChanged, which would discard
                // the helper.
                if (!Object.Equals(m_dataSource.DataSource, ds))
                {
                    m_dataSource.DataSource = ds;
                }
            }
        }

        public string DataMember
        {
            get
            {
                return m_dataSource.DataMember;
            }
            set
            {
                if (!Object.Equals(m_dataSource.DataMember, value))
                {
                    m_dataSource.DataMember = value;
                }
            }
        }

        public string Sort
        {
            get
            {
                return m_dataSource.Sort;
            }
            set
            {
                // The result of xx_Validation.SortString, not the raw text, is compared and
                // stored.
                string newValue = xx_Validation.SortString(value, m_dataSource);
                if (!Object.Equals(newValue, m_dataSource.Sort))
                {
                    m_dataSource.Sort = newValue;
                }
            }
        }

        public string DisplayMember
        { 
            get 
            { 
                return m_displayMember; 
            } 
            set
            {
                // Only stores the name; unlike DataMember, this does not reset the helper.
                if (!Object.Equals(m_displayMember, value))
                {
                    m_displayMember = value;
                }
            }
        }

        public string ValueMember { get { return m_valueMember; } set { m_valueMember = value; } }
        #endregion Properies

        public override object Clone()
        {
            // base.Clone copies the common column settings. The private lookup state is copied by
            // hand below, into the BindingSource the copy already owns.
            xx_DataGridViewLookupColumn column = (xx_DataGridViewLookupColumn)base.Clone();
            column.m_dataSource.DataSource = m_dataSource.DataSource;
            column.m_dataSource.DataMember = m_dataSource.DataMember;
            column.m_displayMember = m_displayMember;
            column.m_valueMember = m_valueMember;
            column.m_dropDownWidth = m_dropDownWidth;
            return column;
        }

        private void InitDataSourceHelper()
        {
            // Repeated calls reuse the same helper until OnDataChanged sets it back to null.
            if (m_dataSourceHelper == null)
            {
                m_dataSourceHelper = new xx_DataBindingHelper(m_dataSource, null);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Clearing instead of rebuilding puts the cost off until the next lookup access.
            m_dataSourceHelper = null;
        }

        //access methods for data source

        internal object GetDataSourceValue(int index, string member)
        {
            // Must run first, because the helper may have been cleared by a data change.
            InitDataSourceHelper();
            return m_dataSourceHelper.GetValue(index, member);
        }
        internal int GetDataSourceItemCount()
        {
            // Read straight from the BindingSource, so no helper is needed.
            return m_dataSource.Count;
        }

        internal int FindDataSourceItem(object value, string member, bool exactMatch)
        {
            InitDataSourceHelper();
            // With exactMatch false the search uses StartsWith, so a search for "Ab" can match an
            // item "Abc".
            return m_dataSourceHelper.FindDataSourceItem(value, member, exactMatch ?
                xx_DataBindingHelper.xx_SearchMode.ExactMatch : xx_DataBindingHelper.xx_SearchMode.StartsWith);
        }

        //access to event 

        protected void OnCellFilterNeeded(object sender, xx_LookupFilterEventArgs e)
        {
            // The check is needed because the event is null when nothing has subscribed.
            if (CellFilterNeeded != null)
            {
                CellFilterNeeded(sender, e);
            }
        }

        internal void RaiseCellFilterNeeded(xx_LookupFilterEventArgs e)
        {
            // The sender passed on is always this column, not the calling cell.
            OnCellFilterNeeded(this, e);
        }
    }
}
