/*
 * Checks whether the destination table already holds a row matching the current record. Each
 * source field value is compared with the destination column at the same position. The record goes
 * to NextTask when no row matches and to NextDuplicatedTask when at least one does. The table is
 * looked up by DestinationTable in Module.DsDestination.
 */
using System.Linq;
using System.Data;

namespace melrorio.DataTransformation
{
    public class xx_IsDuplicatedTask : xx_Task
	{
        #region Constructors
        public xx_IsDuplicatedTask(string destinationTable,string name, xx_Flow flow, string[] sourceArr, string[] destArr) : base (name,flow, xx_Tasks.IsDuplicated)
        {
            m_destinationTable = destinationTable;
            m_sourceArr = sourceArr;
            m_destArr = destArr;
		}
        #endregion Constructors

        #region Members
        private string m_destinationTable;
        private string[] m_sourceArr;
        private string[] m_destArr;

        /// <summary>
        /// Successor used when a matching row already exists.
        /// </summary>
        private xx_Task m_nextDuplicatedTask;

        #region DestinationTable
        public string DestinationTable
        {
            get
            {
                return m_destinationTable;
            }
            set
            {
                m_destinationTable = value;
            }
        }
        #endregion

        #region NextDuplicatedTask
        public xx_Task NextDuplicatedTask
        {
            get
            {
                return m_nextDuplicatedTask;
            }
            set
            {
                m_nextDuplicatedTask = value;
            }
        }
        #endregion
        #endregion Members
        #region Methods
        public override void Execute(xx_NameValueCollection data)
        {
            DataTable myTable = Module.DsDestination.Tables[m_destinationTable];
            // When the table is missing or the two column lists differ in length, neither
            // successor runs and the flow stops here.
            if (myTable != null && m_sourceArr.Length == m_destArr.Length)
            {
                object[] whereElements = new object[m_sourceArr.Length];
                int z = 0;
                string whereClause="";
                // Builds a format string of numbered placeholders joined by AND, one per source
                // column. Example: two columns give "{0} AND {1}". Each placeholder is filled with
                // xx_DbConvert.ToEqualSelectExpression for the destination column and the record's
                // source value.
                foreach (string s in m_sourceArr)
                {
                    if (z != m_sourceArr.Length - 1)
                    {
                        whereClause += "{" + z + "} AND ";
                    }
                    else
                    {
                        whereClause += "{" + z + "}";
                    }

                    whereElements[z] = xx_DbConvert.ToEqualSelectExpression(m_destArr[z],data[s]);
                    z++;
                }
                // With empty column lists the filter is empty, and Select("") returns every row.
                // Any non-empty table then counts as duplicated.
                DataRow[] workRows = myTable.Select(string.Format(whereClause,whereElements));
                if (workRows.Length == 0)
                {
                    if (NextTask != null)
                    {
                        
                        NextTask.Execute(data);
                    }
                }
                else
                {
                    if (m_nextDuplicatedTask != null)
                    {
                        m_nextDuplicatedTask.Execute(data);
                    }
                }

            }
        }
        #endregion Methods
    }
}
