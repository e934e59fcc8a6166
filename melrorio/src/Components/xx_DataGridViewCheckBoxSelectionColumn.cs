/*
 * A checkbox column that records which rows are checked by a key, read from each bound row through
 * a named property. The keys are kept in a list that survives rebinding. Checking a cell raises
 * CellValueChanged, whose handler adds the row's key to the buffer or removes it. When the grid
 * finishes data binding, every buffered key is applied again through Select. Select, SelectAll and
 * InvertSelection change cells through the grid's edit cycle, so the same handler keeps the buffer
 * in step. A binding helper is built lazily from the grid's DataSource and DataMember and dropped
 * when either changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data;
using System.Drawing.Drawing2D;

namespace melrorio.Components
{
    public class xx_DataGridViewCheckBoxSelectionColumn : DataGridViewCheckBoxColumn
    {
        /// <summary>
        /// Keys of checked rows, without duplicates because StoreSelectionInBuffer checks Contains
        /// before adding. Clone copies only the key property name, not this list.
        /// </summary>
        private List<object> m_selectionBuffer;

        /// <summary>
        /// The grid whose events are currently subscribed, kept so the handlers can be removed from
        /// it once DataGridView already points elsewhere.
        /// </summary>
        private DataGridView m_prevGrid;
        /// <summary>
        /// Built on first use by InitBindingHelper. Null means it is rebuilt on the next use.
        /// </summary>
        private xx_DataBindingHelper m_bindingHelper;

        /// <summary>
        /// Property read from each row's list item to get its key. While this is empty, Select and
        /// the change handler do nothing.
        /// </summary>
        private string m_selectionKeyPropertyName;

        public xx_DataGridViewCheckBoxSelectionColumn()
        {
            m_prevGrid = null;

            m_selectionBuffer = new List<object>();
        }

        public override object Clone()
        {
            xx_DataGridViewCheckBoxSelectionColumn column = (xx_DataGridViewCheckBoxSelectionColumn)base.Clone();
            column.m_selectionKeyPropertyName = m_selectionKeyPropertyName;
            return column;
        }

        public string SelectionKeyPropertyName
        {
            get { return m_selectionKeyPropertyName; }
            set { m_selectionKeyPropertyName = value; }
        }

        #region Selection Buffer ================================================

        /// <summary>
        /// Returns true only when the list actually changed. For example, asking to select a key
        /// that is already present returns false and leaves the list alone.
        /// </summary>
        private bool StoreSelectionInBuffer(object selectionKey, bool selected)
        {
            bool isChanged = false;
            if (m_selectionBuffer != null)
            {
                if (m_selectionBuffer.Contains(selectionKey) && selected == false)
                {
                    m_selectionBuffer.Remove(selectionKey);
                    isChanged = true;
                }
                else if (!m_selectionBuffer.Contains(selectionKey) && selected)
                {
                    m_selectionBuffer.Add(selectionKey);
                    isChanged = true;
                }
            }

            return isChanged;
        }

        /// <summary>
        /// Checks or unchecks the first row whose key equals selectionKey. With no rows yet, the
        /// key is only buffered, so OnGridDataBindingComplete applies it after binding. If the cell
        /// already holds the requested value, only the buffer is updated and false is returned.
        /// Otherwise the cell is written through the edit cycle, the change handler updates the
        /// buffer, and true is returned. When no row matches, the result is false and nothing is
        /// buffered.
        /// </summary>
        public bool Select(object selectionKey, bool selected)
        {
            InitBindingHelper();

            bool isSelected = false;
            if (this.DataGridView != null && !string.IsNullOrEmpty(m_selectionKeyPropertyName))
            {
                if (this.DataGridView.Rows.Count == 0)
                {
                    StoreSelectionInBuffer(selectionKey, selected);
                }
                else
                {
                    // Commits any pending edit so the loop reads committed cell values.
                    this.DataGridView.EndEdit();
                    for (int i = 0; i < this.DataGridView.Rows.Count; i++)
                    {
                        object propertyValue = m_bindingHelper.GetValue(i, m_selectionKeyPropertyName);
                        // Rows whose key is null or DBNull never match.
                        if (propertyValue != null && propertyValue != DBNull.Value && object.Equals(propertyValue, selectionKey))
                        {
                            // The comparison is against a boxed bool, so a cell holding null
                            // counts as different from false and gets written.
                            if (object.Equals(this.DataGridView[this.Index, i].Value, selected))
                            {
                                StoreSelectionInBuffer(selectionKey, selected);
                                break;
                            }

                            // Setting CurrentCell and going through BeginEdit and EndEdit is what
                            // raises CellValueChanged, so the buffer is updated by
                            // OnCheckBoxSelectionValueChanged. The grid's current cell is left on
                            // this row.
                            this.DataGridView.CurrentCell = this.DataGridView[this.Index, i];
                            this.DataGridView.BeginEdit(false);
                            this.DataGridView.CurrentCell.Value = selected;
                            this.DataGridView.EndEdit();
                            isSelected = true;
                            break;
                        }
                    }
                }
            }

            return isSelected;
        }

        public void SelectAll()
        {
            SelectAll(true);
        }

        /// <summary>
        /// Writes the value into every row through the edit cycle, one row at a time, so the change
        /// handler updates the buffer for each keyed row. The current cell ends on the last row.
        /// </summary>
        private void SelectAll(bool selected)
        {
            if (this.DataGridView != null)
            {
                this.DataGridView.EndEdit();
                for (int i = 0; i < this.DataGridView.Rows.Count; i++)
                {
                    this.DataGridView.CurrentCell = this.DataGridView[this.Index, i];
                    this.DataGridView.BeginEdit(false);
                    this.DataGridView.CurrentCell.Value = selected;
                    this.DataGridView.EndEdit();
                }
            }
        }

        public void InvertSelection()
        {
            if (this.DataGridView != null)
            {
                this.DataGridView.EndEdit();
                for (int i = 0; i < this.DataGridView.Rows.Count; i++)
                {
                    this.DataGridView.CurrentCell = this.DataGridView[this.Index, i];

                    this.DataGridView.BeginEdit(false);
                    this.DataGridView.CurrentCell.Value = !xx_DbConvert.ToBool(this.DataGridView.CurrentCell.Value);
                    this.DataGridView.EndEdit();
                }
            }
        }

        /// <summary>
        /// Returns a copy of the buffer. This can include keys stored while the grid had no rows.
        /// </summary>
        public object[] GetSelectedKeys()
        {
            return m_selectionBuffer.ToArray();
        }

        /// <summary>
        /// Selection is read from the grid's cells, not from the buffer; the buffer count only sets
        /// the list's starting capacity. Only cells that convert to true count. Rows whose list
        /// item does not yield a T are skipped.
        /// </summary>
        public T[] GetSelectedDataRows<T>() where T : DataRow
        {
            List<T> ret = new List<T>(m_selectionBuffer.Count);
            if (this.DataGridView != null)
            {
                this.DataGridView.EndEdit();

                InitBindingHelper();

                for (int ri = 0; ri < this.DataGridView.Rows.Count; ri++)
                {
                    bool? curSelected = xx_DbConvert.ToNullableBool(this.DataGridView[this.Index, ri].Value);
                    if (curSelected != null && curSelected == true)
                    {
                        T curRow = xx_DbConvert.ToDataRow<T>(m_bindingHelper.GetListItem(ri));
                        if (curRow != null)
                        {
                            ret.Add(curRow);
                        }
                    }
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Works the same way as GetSelectedDataRows, but keeps the bound list item itself whenever
        /// it is a T.
        /// </summary>
        public T[] GetSelectedListItems<T>() where T : class
        {
            List<T> ret = new List<T>(m_selectionBuffer.Count);
            if (this.DataGridView != null)
            {
                this.DataGridView.EndEdit();

                InitBindingHelper();

                for (int ri = 0; ri < this.DataGridView.Rows.Count; ri++)
                {
                    bool? curSelected = xx_DbConvert.ToNullableBool(this.DataGridView[this.Index, ri].Value);
                    if (curSelected != null && curSelected == true)
                    {
                        T curObj = m_bindingHelper.GetListItem(ri) as T;
                        if (curObj != null)
                        {
                            ret.Add(curObj);
                        }
                    }
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Once created, the helper is reused until DataSourceChanged, DataMemberChanged or Dispose
        /// clears it.
        /// </summary>
        private void InitBindingHelper()
        {
            if (m_bindingHelper == null)
            {
                if (this.DataGridView == null)
                {
                    m_bindingHelper = new xx_DataBindingHelper(null, null);
                }
                else
                {
                    m_bindingHelper = new xx_DataBindingHelper(this.DataGridView.DataSource, this.DataGridView.DataMember);
                }
            }
        }

        public void DeselectAll()
        {
            SelectAll(false);
        }

        /// <summary>
        /// Empties the buffer and repaints the column, cancelling any edit in progress. The
        /// checkbox values in the rows are not changed.
        /// </summary>
        public void ClearSelectionBuffer()
        {
            m_selectionBuffer.Clear();

            if (this.DataGridView != null)
            {
                this.DataGridView.InvalidateColumn(this.Index);
                this.DataGridView.CancelEdit();
            }
        }

        #endregion

        #region DataGridView handling ===========================================

        private void AddDataGridViewHandlers()
        {
            this.DataGridView.CellValueChanged += new DataGridViewCellEventHandler(OnCheckBoxSelectionValueChanged);
            this.DataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(OnGridDataBindingComplete);
            this.DataGridView.DataSourceChanged += new EventHandler(OnResetDataBindingHelper);
            this.DataGridView.DataMemberChanged += new EventHandler(OnResetDataBindingHelper);
            this.DataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(OnCellPainting);
        }

        /// <summary>
        /// Uses m_prevGrid because, by the time OnDataGridViewChanged runs, DataGridView already
        /// refers to the new grid or is null.
        /// </summary>
        private void RemovePreviousGridHandlers()
        {
            if (m_prevGrid != null)
            {
                m_prevGrid.CellValueChanged -= new DataGridViewCellEventHandler(OnCheckBoxSelectionValueChanged);
                m_prevGrid.DataBindingComplete -= new DataGridViewBindingCompleteEventHandler(OnGridDataBindingComplete);
                m_prevGrid.DataSourceChanged -= new EventHandler(OnResetDataBindingHelper);
                m_prevGrid.DataMemberChanged -= new EventHandler(OnResetDataBindingHelper);
                m_prevGrid.CellPainting -= new DataGridViewCellPaintingEventHandler(OnCellPainting);
            }
        }

        /// <summary>
        /// The order is: unhook the old grid, let the base react, hook the new grid, then remember
        /// it. This way a column moved between grids listens to only one of them.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            // Clean remove any connected events if we have connected it before.
            RemovePreviousGridHandlers();

            base.OnDataGridViewChanged();

            if (this.DataGridView != null)
            {
                AddDataGridViewHandlers();
            }

            m_prevGrid = this.DataGridView;
        }

        /// <summary>
        /// Unhooks the events so the grid no longer calls into this column after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean remove any connected events if we have connected it before.
            RemovePreviousGridHandlers();

            m_prevGrid = null;
            m_bindingHelper = null;

            base.Dispose(disposing);
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void OnResetDataBindingHelper(object sender, EventArgs e)
        {
            // Datasource or datamember has changed
            m_bindingHelper = null;
        }

        /// <summary>
        /// Every key here is already buffered and is being set to true, so Select and the change
        /// handler leave the list unchanged while this loop enumerates it.
        /// </summary>
        private void OnGridDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (object curKey in m_selectionBuffer)
            {
                Select(curKey, true);
            }
        }

        /// <summary>
        /// Reacts only to cells of this column. Rows with a null or DBNull key, and cells whose
        /// value does not convert to a bool, leave the buffer unchanged.
        /// </summary>
        private void OnCheckBoxSelectionValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.Index && this.DataGridView != null && !string.IsNullOrEmpty(m_selectionKeyPropertyName))
            {
                InitBindingHelper();
                object curkey = m_bindingHelper.GetValue(e.RowIndex, m_selectionKeyPropertyName);
                if (curkey != null && curkey != DBNull.Value)
                {
                    bool? curSelection = xx_DbConvert.ToNullableBool(this.DataGridView[e.ColumnIndex, e.RowIndex].Value);
                    if (curSelection != null)
                    {
                        StoreSelectionInBuffer(curkey, curSelection.Value);
                    }
                }
            }
        }

        #endregion
    }
}
