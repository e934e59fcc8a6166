/*
 * Passes every error, warning and message, with its message and number, to xx_Debug.Fail unless
 * IsAsync is set; nothing is stored, so ClearList does nothing.
 */
namespace melrorio.DataTransformation
{
    public class xx_ErrorOutputDebug : xx_ErrorOutput
    {
        public xx_ErrorOutputDebug()
        {
        }

        #region Members
        public override void ClearList()
        {
        }

        public override void WriteError(xx_Error error, bool abortOnError)
        {
            if (!IsAsync)
            {
                xx_Debug.Fail(error.Message, error.Number);
            }
        }

        public override void WriteWarning(xx_Error error)
        {
            if (!IsAsync)
            {
                xx_Debug.Fail(error.Message, error.Number);
            }
        }

        public override void WriteMessage(xx_Error error)
        {
            if (!IsAsync)
            {
                xx_Debug.Fail(error.Message, error.Number);
            }
        }
        #endregion Members
    }
}
