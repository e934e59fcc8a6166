using System.Collections.Generic;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_DependendComboboxDataSource
    {
        private object m_dataSource;
        private string m_displayMember;
        private string m_valueMember;
        private string m_dataPropertyName;
        private object m_nullValue;

        public xx_DependendComboboxDataSource(object dataSource, string displayMember, string valueMember, string dataPropertyName, object nullValue)
        {
            m_dataSource = dataSource;
            m_displayMember = displayMember;
            m_valueMember = valueMember;
            m_dataPropertyName = dataPropertyName;
            m_nullValue = nullValue;
        }

        public object DataSource
        {
            get { return m_dataSource; }
        }

        public string DisplayMember
        {
            get { return m_displayMember; }
        }

        public string ValueMember
        {
            get { return m_valueMember; }
        }

        public string DataPropertyName
        {
            get { return m_dataPropertyName; }
        }

        public object NullValue
        {
            get { return m_nullValue; }
        }
    }

    public class xx_DataGridViewDependendComboBoxColumn : DataGridViewComboBoxColumn
    {
        private int m_dependedColumnIndex;
        private Dictionary<object, xx_DependendComboboxDataSource> m_dependedDataSources;

        public xx_DataGridViewDependendComboBoxColumn()
        {
            m_dependedColumnIndex = -1;
            m_dependedDataSources = new Dictionary<object, xx_DependendComboboxDataSource>();
            CellTemplate = new xx_DataGridViewDependendComboBoxCell();
        }

        public int DependedColumnIndex
        {
            get { return m_dependedColumnIndex; }
            set { m_dependedColumnIndex = value; }
        }

        public Dictionary<object, xx_DependendComboboxDataSource> DependedDataSources
        {
            get { return m_dependedDataSources; }
        }

        public override object Clone()
        {
            xx_DataGridViewDependendComboBoxColumn column = (xx_DataGridViewDependendComboBoxColumn)base.Clone();
            column.m_dependedColumnIndex = m_dependedColumnIndex;
            column.m_dependedDataSources = new Dictionary<object, xx_DependendComboboxDataSource>(m_dependedDataSources);
            return column;
        }
    }
}
