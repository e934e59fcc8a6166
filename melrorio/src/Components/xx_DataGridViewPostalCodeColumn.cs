using System;
using System.Data;
using System.Windows.Forms;

namespace melrorio.Components
{
    /// <summary>
    /// Adresse-Spalte für xx_DataGridView
    /// </summary>
    public class xx_DataGridViewPostalCodeColumn : DataGridViewTextBoxColumn
    {
        private object m_dataSource;
        private string m_displayMember;
        private string m_valueMember;
        private string m_postalcodeMember;
        private string m_municipalityMember;
        private string m_countryMember;
        private object m_value;
        private object m_countryDataSource;
        private string m_countryDisplayMember;
        private string m_countryValueMember;
        private string m_countryIDMember;
        private string m_bindingMember;
        private bool m_cancelEdit;
        private DataRow m_addedRow;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public xx_DataGridViewPostalCodeColumn()
            : base()
        {
            this.CellTemplate = new xx_DataGridViewPostalCodeCell();
        }

        public override object Clone()
        {
            xx_DataGridViewPostalCodeColumn column = (xx_DataGridViewPostalCodeColumn)base.Clone();
            column.m_dataSource = m_dataSource;
            column.m_displayMember = m_displayMember;
            column.m_valueMember = m_valueMember;
            column.m_postalcodeMember = m_postalcodeMember;
            column.m_municipalityMember = m_municipalityMember;
            column.m_countryMember = m_countryMember;
            column.m_countryDataSource = m_countryDataSource;
            column.m_countryDisplayMember = m_countryDisplayMember;
            column.m_countryValueMember = m_countryValueMember;
            column.m_countryIDMember = m_countryIDMember;
            column.m_bindingMember = m_bindingMember;
            return column;
        }
        /// <summary>
        /// Gets or sets the member, the datasource property should be bound to.
        /// </summary>
        public string BindingMember
        {
            get { return m_bindingMember; }
            set { m_bindingMember = value; }
        }
        /// <summary>
        /// Gets or sets the datasource for a listbox
        /// </summary>
        public object DataSource
        {
            get { return m_dataSource; }
            set { m_dataSource = value; }
        }
        /// <summary>
        /// Gets or sets the dispaly member of a listbox
        /// </summary>
        public string DisplayMember
        {
            get { return m_displayMember; }
            set { m_displayMember = value; }
        }
        /// <summary>
        /// Gets or sets the value member of a listbox
        /// </summary>
        public string ValueMember
        {
            get { return m_valueMember; }
            set { m_valueMember = value; }
        }
        /// <summary>
        /// Gets or sets the postal code member of a listbox
        /// </summary>
        public string PostalcodeMember
        {
            get { return m_postalcodeMember; }
            set { m_postalcodeMember = value; }
        }
        /// <summary>
        /// Gets or sets the municipality member of a listbox
        /// </summary>
        public string MunicipalityMember
        {
            get { return m_municipalityMember; }
            set { m_municipalityMember = value; }
        }
        /// <summary>
        /// Gets or sets the country member of a listbox
        /// </summary>
        public string CountryMember
        {
            get { return m_countryMember; }
            set { m_countryMember = value; }
        }
        /// <summary>
        /// Gets or sets the current value
        /// </summary>
        public object Value
        {
            get { return m_value; }
            set
            {   // set value
                m_value = value;
                // fire event
                PostalCodeIDChanged();
            }
        }
        /// <summary>
        /// Gets or sets the datasource for a country listbox
        /// </summary>
        public object CountryDataSource
        {
            get { return m_countryDataSource; }
            set
            {
                m_countryDataSource = value;
            }
        }
        /// <summary>
        /// Gets or sets the display member for a country listbox
        /// </summary>
        public string CountryDisplayMember
        {
            get { return m_countryDisplayMember; }
            set { m_countryDisplayMember = value; }
        }
        /// <summary>
        /// Gets or sets the value member for a country listbox
        /// </summary>
        public string CountryValueMember
        {
            get { return m_countryValueMember; }
            set { m_countryValueMember = value; }
        }
        /// <summary>
        /// Gets or sets the data field name of the value member of the country listbox
        /// </summary>
        public string CountryIDMember
        {
            get { return m_countryIDMember; }
            set { m_countryIDMember = value; }
        }

        /// <summary>
        /// Gets or sets if cancel edit for current row
        /// </summary>
        public bool CancelEdit
        {
            get { return m_cancelEdit; }
            set
            {
                m_cancelEdit = value;
                if (m_cancelEdit)
                    CancelValueChanged();
            }
        }

        /// <summary>
        /// Gets or sets the added row
        /// </summary>
        public DataRow AddedRow
        {
            get { return m_addedRow; }
            set
            {
                m_addedRow = value;
                AddRow();
            }
        }

        /// <summary>
        /// Wenn Enter in Editiermodus gedr?ckt wird und Postdaten da sind wird neue PLZ in DB gespeichert, 
        /// falls es sie noch nicht gibt
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void AddRow()
        {
            OnSavePostalCode(this, new xx_SavePostalCodeAventArgs(m_addedRow));
        }

        /// <summary>
        /// Wenn Abbrechen gedr?ckt wird wird Value auf null zur?ckgesetzt um ?berschreibung des zuvor gesetzten
        /// Personaldatensatzes zu verhindern.
        /// </summary>
        private void CancelValueChanged()
        {
            xx_DataGridView dataGridView = this.DataGridView as xx_DataGridView;
            if (dataGridView != null)
            {
                BindingSource bindingSource = dataGridView.DataSource as BindingSource;
                if (bindingSource != null && dataGridView.CurrentRow != null && bindingSource.Current is DataRowView)
                {
                    dataGridView.RefreshEdit();

                    dataGridView.SetEditted();
                }
            }
        }

        #region Events

        public delegate void OnSavePostalCodeDelegate(object sender, xx_SavePostalCodeAventArgs e);
        /// <summary>
        /// Occurs when the PLZ are modified to store here in PLZ-Table.
        /// </summary>
        public event OnSavePostalCodeDelegate SavePostalCode;
        /// <summary>
        /// Raises the OnSavePostalCode event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnSavePostalCode(object sender, xx_SavePostalCodeAventArgs e)
        {
            if (SavePostalCode != null)
            {
                SavePostalCode(this, e);
            }
        }

        public delegate void OnUserPostalCodeChangedDelegate(object sender, xx_SavePostalCodeAventArgs e);
        /// <summary>
        /// Occurs when User modified the PLZ to change p. adress in Editing info panel.
        /// </summary>
        public event OnUserPostalCodeChangedDelegate UserChangedPostalCode;
        /// <summary>
        /// Raises the OnOnUserChangedPostalCode event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnUserChangedPostalCode(object sender, xx_SavePostalCodeAventArgs e)
        {
            if (UserChangedPostalCode != null)
            {
                UserChangedPostalCode(this, e);
            }
        }

        public delegate void OnCancelEditDelegate(object sender, EventArgs e);
        /// <summary>
        /// Occurs when the PLZ are canceled to prevent storing empty PLZ in PLZ-Table.
        /// </summary>
        public event OnCancelEditDelegate CancelEditValue;
        /// <summary>
        /// Raises the OnCancelEditValue event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnCancelEdit(object sender, EventArgs e)
        {
            if (CancelEditValue != null)
            {
                CancelEditValue(this, e);
            }
        }

        #endregion
        /// <summary>
        /// Wenn UserID von PLZ-Feld wechselt wird der DataTable-Spalte ID der Treffer zugewiesne
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void PostalCodeIDChanged()
        {
            if (m_dataSource != null)
            {
                DataRow[] drw = xx_DbConvert.ToDataTable(m_dataSource).Select(xx_DbConvert.ToEqualSelectExpression(m_valueMember, this.Value));
                if (drw.Length == 1)
                {   // aktuelle Row im grid
                    DataGridView dgv = this.DataGridView;
                    if (dgv != null)
                    {
                        DataRowView DataRowView = dgv.CurrentRow.DataBoundItem as DataRowView;
                        if (DataRowView != null && !string.IsNullOrEmpty(m_municipalityMember) && !string.IsNullOrEmpty(m_bindingMember))
                        {
                            DataTable dt = DataRowView.Row.Table;
                            if (dt != null)
                            {   // setze den wert einer PLZ ergebniss zeile auf die des grids in der DB-Zeile
                                if (dt.Columns.Contains(m_municipalityMember))
                                    DataRowView[m_municipalityMember] = drw[0][m_municipalityMember];
                                if (dt.Columns.Contains(m_postalcodeMember))
                                    DataRowView[m_postalcodeMember] = drw[0][m_postalcodeMember];
                                if (dt.Columns.Contains(m_countryMember))
                                    DataRowView[m_countryMember] = drw[0][m_countryMember];

                                if (dt.Columns.Contains(m_bindingMember))
                                    DataRowView[m_bindingMember] = drw[0][ValueMember];

                            }
                        }
                        dgv.Refresh();
                    }
                }
            }
        }
    }
}
