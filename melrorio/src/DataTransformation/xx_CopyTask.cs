/*
 * Declares a task of kind Copy; its Execute throws an exception on every call.
 */
using System;

namespace melrorio.DataTransformation
{
    public class xx_CopyTask : xx_Task
    {
        public xx_CopyTask(string name, xx_Flow flow) : base(name, flow, xx_Tasks.Copy)
        {
        }

        #region xx_Task Members

        public override void Execute(xx_NameValueCollection data)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
