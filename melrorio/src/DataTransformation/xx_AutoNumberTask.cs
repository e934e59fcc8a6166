/*
 * Produces a running number for the current record from how many values a column of a shared
 * DataTable already holds. The number is put in a one-entry collection under the new column name
 * and passed, together with the incoming record, to every mapping of the task. The incoming record
 * itself then goes on to the next task.
 */
using System;
using System.Data;


namespace melrorio.DataTransformation
{
    public class xx_AutoNumberTask : xx_Task
	{
        #region Constructors
        public xx_AutoNumberTask(DataTable table, string sourceColName, string newColName, string name, xx_Flow flow) : base (name,flow, xx_Tasks.AutoNumber)
        {
            m_table = table;
            m_sourceColumnName = sourceColName;
            m_newColumnName = newColName;
		}
        #endregion Constructors
        #region Members
        private DataTable m_table;
        private string m_sourceColumnName;
        private string m_newColumnName;

        #region Table
        public DataTable Table
        {
            get
            {
                return m_table;
            }
            set
            {
                m_table = value;
            }
        }
        #endregion
        #endregion Members
        #region Methods
        public override void Execute(xx_NameValueCollection data)
        {
            // Starts at 1, so an empty table or a failed count still yields 1.
            long newValue = 1; 

            //hoeveel records zijn er al?
            long rows = 0;
            try
            {
                // count(column) with an empty filter counts the table's rows whose value in that
                // column is not null. An unknown column name throws; it is reported as error 1621
                // and rows stays 0.
                rows = System.Convert.ToInt64(m_table.Compute("count(" + m_sourceColumnName + ")", ""));
            }
            catch (Exception ex)
            {
                xx_Error e = new xx_Error(ex.Message,1621, ex);
                Flow.ErrorOutput.WriteError(e);
            }

            //Als er gegevens zitten in de tabel dan nieuwe waarde = aantal+1
            if (rows != 0)
            {
                // Example: 4 counted values give 5.
                newValue = rows + 1;
            }

            xx_NameValueCollection nvc = new xx_NameValueCollection();
            // With no new column name, the mappings receive an empty collection.
            if (m_newColumnName != null)
                nvc.Add(m_newColumnName, newValue);

            foreach (xx_Mapping mapping in this.Mappings)
            {
                mapping.Map(nvc, data);
            }

            // The next task gets the original record, not the collection holding the number.
            if (NextTask != null)
            {
                NextTask.Execute(data);
            }
        }
        #endregion Methods
    }
}
