/*
 * Records errors, warnings and messages in one in-memory list instead of emitting them. Each Write
 * method stamps the entry's kind and appends it. The constructor also hands that list to the
 * inherited Error property.
 */
using System.Linq;


namespace melrorio.DataTransformation
{
    public class xx_ErrorOutputCollection : xx_ErrorOutput
    {
        private xx_ErrorCollection m_collection;

        public xx_ErrorOutputCollection()
        {
            Error = m_collection = new xx_ErrorCollection();
        }

        #region Collection
        public xx_Error[] Collection
        {
            get
            {
                // Each call returns a fresh array, so later writes or clears do not change an
                // earlier result.
                return m_collection.ToArray();
            }
        }
        #endregion Collection
        #region Members
        public override void ClearList()
        {
            m_collection.Clear();
        }

        public override void WriteError(xx_Error error, bool abortOnError)
        {
            // This overwrites the caller's own entry, replacing any type set earlier.
            error.ErrorType = xx_ErrorTypes.Error;
            m_collection.Add(error);
        }
        

        public override void WriteWarning(xx_Error error)
        {
            error.ErrorType = xx_ErrorTypes.Warning;
            m_collection.Add(error);
        }

        public override void WriteMessage(xx_Error error)
        {
            error.ErrorType = xx_ErrorTypes.Message;
            m_collection.Add(error);
        }



        #endregion Members
    }


}
