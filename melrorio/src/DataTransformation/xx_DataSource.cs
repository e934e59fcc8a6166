/*
 * Pairs a name with a DataSet. The one-argument constructor leaves the DataSet null, and
 * xx_DataSourceCollection finds entries through Name.
 */
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace melrorio.DataTransformation
{
    public class xx_DataSource
    {
        public xx_DataSource(string name) : this(name, null)
        {
        }

        public xx_DataSource(string name,DataSet dataset) 
        {
            m_name = name;
            m_dataset = dataset;
        }

        #region Name
        private string m_name;
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        #endregion

        #region Dataset
        private DataSet m_dataset;
        public DataSet Dataset
        {
            get { return m_dataset; }
            set { m_dataset = value; }
        }
        #endregion
    }
}
