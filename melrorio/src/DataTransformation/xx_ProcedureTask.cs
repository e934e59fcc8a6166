/*
 * Runs a caller-supplied delegate as one step of a task chain. Execute hands the row data, this
 * task and the stored argument array to the delegate, then forwards the same row object to
 * NextTask, so later tasks see it after the delegate has run.
 */
namespace melrorio.DataTransformation
{
    public class xx_ProcedureTask : xx_Task
    {
        // ***************************************************************
        // All attributes.
        // ***************************************************************
        #region All attributes
        private xx_TaskExecuteDelegate m_execDelegate;
        private object[] m_objArr;
        #endregion
        #region Constructors
        /// <summary>
        /// Uses an empty argument array rather than null, so the delegate always receives an array.
        /// </summary>
        public xx_ProcedureTask(xx_TaskExecuteDelegate func, string name, xx_Flow flow)
            : this(func, name, flow, new object[0])
        {

        }
        public xx_ProcedureTask(xx_TaskExecuteDelegate func, string name, xx_Flow flow, object[] objarr)
            : base(name, flow, xx_Tasks.Procedure)
        {
            this.m_execDelegate = func;
            this.m_objArr = objarr;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Execute the task.
        /// </summary>
        /// <param name="data"> Set of row data. </param>
        public override void Execute(xx_NameValueCollection data)
        {
            // Module is read through the task's flow, so without a module neither the delegate nor
            // any later task runs for this row.
            if (Module != null)
            {
                // Check if module has been aborted
                if (!Module.IsAborted)
                {
                    m_execDelegate(data, this, m_objArr);

                    // Pass on to next task if any
                    if (this.NextTask != null)
                    {
                        this.NextTask.Execute(data);
                    }
                }
            }
        }

        #endregion
    }
}
