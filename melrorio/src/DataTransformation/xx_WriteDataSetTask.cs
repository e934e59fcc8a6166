/*
 * Writes each row passing through a task chain into a named table of a DataSet, then passes the
 * row on. Execute builds a new DataRow, applies the task's mappings to it, adds it to the table
 * and forwards the incoming row data to NextTask. A failed add is reported to the flow's error
 * output without stopping the chain. A missing table is also reported, but then the row is not
 * forwarded. Nothing happens when the module is absent or aborted, or when the destination or
 * table name is null.
 */
using System;
using System.Data;

namespace melrorio.DataTransformation
{
    /// <summary>
    /// Task to write data into a DataSet.
    /// </summary>
    public class xx_WriteDataSetTask : xx_Task
    {
        #region Data members.
        private System.Data.DataSet m_destination;  // Destination.
        private String m_tableName;	                // Name of the table.
        #endregion

        #region Accessors

        /// <summary>
        /// Destination.
        /// </summary>
        public System.Data.DataSet Destination
        {
            get
            {
                return m_destination;
            }
            set
            {
                m_destination = value;
            }
        }

        /// <summary>
        /// Table name.
        /// </summary>
        public String TableName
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
        #region Constructors

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="ds"> Dataset. </param>
        /// <param name="tableName"> Table Name. </param>
        /// <param name="name"> Name of the task. </param>
        /// <param name="flow"> Flow. </param>
        public xx_WriteDataSetTask(System.Data.DataSet ds, String tableName, String name, xx_Flow flow)
            : base(name, flow)
        {
            // The table is looked up by name on each Execute, so it may be added to the DataSet
            // after the task is built, and TableName can change between rows.
            m_destination = ds;
            m_tableName = tableName;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Execute the task.
        /// </summary>
        /// <param name="data"> Set of row data. </param>
        public override void Execute(xx_NameValueCollection data)
        {
            // Module is read through the flow, so the task needs a non-null Flow to reach this
            // check.
            if (Module != null)
            {
                if (!Module.IsAborted)
                {
                    if (m_destination != null)
                    {
                        if (m_destination.Tables != null)
                        {
                            if (m_tableName != null)
                            {
                                if (m_destination.Tables.Contains(m_tableName))
                                {
                                    // The table object is the lock, so callers writing to the same
                                    // table from several threads build and add rows one at a time;
                                    // the next task also runs while this lock is held.
                                    lock (m_destination.Tables[m_tableName])
                                    {
                                        // NewRow gives a row with the table's schema and default
                                        // values that is not yet in Rows; it joins the table only
                                        // at Rows.Add.
                                        DataRow newRow = m_destination.Tables[m_tableName].NewRow();
                                        if (newRow != null)
                                        {
                                            foreach (xx_Mapping oneMap in this.Mappings)
                                            {
                                                // The mapping's source side decides the argument
                                                // order: module variables, the flow's row data or
                                                // the new row itself goes first.
                                                if (oneMap.IsVariableTable(xx_MappingSides.Source))
                                                {
                                                    oneMap.Map(Module.Variables, newRow);
                                                }
                                                else if (oneMap.IsFlowData(xx_MappingSides.Source))
                                                {
                                                    oneMap.Map(data, newRow);
                                                }
                                                else
                                                {
                                                    // Any other source side passes the new row first and
                                                    // the flow data second, the reverse of the branch
                                                    // above; data is the same object later handed to
                                                    // NextTask.
                                                    oneMap.Map(newRow, data);
                                                }
                                            }

                                            // Add the new row
                                            try
                                            {
                                                // Rows.Add can throw, for example on a constraint
                                                // violation or a null in a column that disallows
                                                // nulls; catching it keeps one bad row from stopping
                                                // later rows.
                                                m_destination.Tables[m_tableName].Rows.Add(newRow);
                                            }
                                            catch (System.Exception e)
                                            {
                                                // Error on the row
                                                xx_Error err = new xx_Error(
                                                    String.Format("Row could not be added to {0} : {1}",
                                                        m_tableName, e.Message), 1607, e);
                                                // The error carries the table name, the exception
                                                // message and the exception itself; nothing is
                                                // written when the flow or its error output is null.
                                                if (err != null)
                                                {
                                                    if (Flow != null)
                                                    {
                                                        if (Flow.ErrorOutput != null)
                                                        {
                                                            // Write the error with the error output
                                                            Flow.ErrorOutput.WriteError(err);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Pass on to next task if any
                                        if (NextTask != null)
                                        {
                                            // Runs even when the add failed, so later tasks still
                                            // receive the row.
                                            this.NextTask.Execute(data);
                                        }
                                    }
                                }
                                else
                                {
                                    // Error on the table : let's log it for further processing
                                    xx_Error err = new xx_Error(
                                        String.Format("Destination table {0} doesn't exist",
                                            m_tableName), 1614);
                                    // On this path no next task is called, so the rest of the
                                    // chain does not see this row.
                                    if (err != null)
                                    {
                                        if (Flow != null)
                                        {
                                            if (Flow.ErrorOutput != null)
                                            {
                                                // Write the error with the error output
                                                Flow.ErrorOutput.WriteError(err);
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
        #endregion
    }
}
