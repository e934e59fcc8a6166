/*
 * Serves as a flow source that walks the rows of one named table in a DataSet. Each call to
 * ReadNext turns the next row into a name-value record keyed by column name and advances Index. It
 * returns null once the rows run out, or when the dataset or table cannot be found; in those cases
 * it reports an error or a warning to the flow's error output.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace melrorio.DataTransformation
{
    public class xx_DataSetSource : xx_Source
    {
        #region Constructors
        public xx_DataSetSource(DataSet ds, string tableName)
        {
            m_source = ds;
            m_tableName = tableName;
        }
        #endregion Constructors
        #region Access
        #region Source
        private DataSet m_source;
        public DataSet Source
        {
            get
            {
                return m_source;
            }
            set
            {
                m_source = value;
            }
        }
        #endregion
        #region TableName
        private string m_tableName;
        public string TableName
        {
            get
            {
                return m_tableName;
            }
            set
            {
                m_tableName = value;
            }
        }
        #endregion
        #region Index
        /// <summary>
        /// Position of the next row to read; starts at 0. Setting Index rewinds or skips rows.
        /// </summary>
        private int index;
        
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }
        #endregion
        #endregion Access
        #region Reading
        public override xx_NameValueCollection ReadNext()
        {
            xx_NameValueCollection mbr = null;
            if (m_source != null && m_source.Tables != null && m_tableName != null)
            {
                if (m_source.Tables.Contains(m_tableName))
                {
                    // Example with 3 rows: indexes 0, 1 and 2 return rows, then index 3 returns
                    // null. Index stays at 3, so later calls also return null until it is reset.
                    if (index <= m_source.Tables[m_tableName].Rows.Count - 1)
                    {
                        // Post-increment: the row at the current index is read, then Index moves
                        // on.
                        mbr = DataRowToNameValue(m_source.Tables[m_tableName].Rows[index++]);
                    }
                    else
                    {
                        mbr = null;
                    }
                }
                else
                {
                    // A missing table is reported as warning 1602. A missing dataset, table
                    // collection or table name is reported below as error 1601.
                    xx_Error error = new xx_Error(string.Format("The source table - {0} - does not exist",this.m_tableName),1602);
                    if (error != null && Flow != null && Flow.ErrorOutput != null)
                    {
                        Flow.ErrorOutput.WriteWarning(error);
                    }
                }
            }
            else
            {
                xx_Error error = new xx_Error("No source is defined", 1601);
                if (error != null && Flow != null && Flow.ErrorOutput != null)
                {
                    Flow.ErrorOutput.WriteError(error);
                }
            }

            return mbr;
        }

        /// <summary>
        /// Copies every column value of the row, DBNull included, into a new collection keyed by
        /// column name. It has no dependence on instance state.
        /// </summary>
        public static xx_NameValueCollection DataRowToNameValue(DataRow row)
        {
            xx_NameValueCollection collection = new xx_NameValueCollection();

            foreach (DataColumn col in row.Table.Columns)
            {
                object value = row[col];
                collection.Add(col.ColumnName, value);
            }

            return collection;
        }
        #endregion
    }
}
