/*
 * Defines the base for the places where flows send errors, warnings and messages. Subclasses
 * decide how each is recorded. The one-argument WriteError forwards with abortOnError set to true.
 * GetList and Exists read only the collection held in Error, which stays null until assigned.
 */
using System.Linq;
using System.Windows.Forms;

namespace melrorio.DataTransformation
{
    public abstract class xx_ErrorOutput
    {
        #region Fields
        private xx_ErrorCollection m_error;
        /// <summary>
        /// When true, the debug output suppresses its reports.
        /// </summary>
        private bool m_IsAsync = false;
        #endregion Fields
        
        #region Methods
        public abstract void ClearList();
        public abstract void WriteError(xx_Error error, bool abortOnError);
        public abstract void WriteWarning(xx_Error error);
        public abstract void WriteMessage(xx_Error error);
        #endregion Methods
        
        #region Access
        #region Error
        public xx_ErrorCollection Error
        {
            get
            {
                return m_error;
            }
            set
            {
                m_error = value;
            }
        }
        #endregion
        #region IsAsync
        public bool IsAsync
        {
            get
            {
                return m_IsAsync;
            }
            set
            {
                m_IsAsync = value;
            }
        }
        #endregion
        #endregion Access

        public xx_ErrorOutput()
        {

        }

        public void WriteError(xx_Error error)
        {
            // Plain WriteError calls always ask for abort on error; each subclass decides whether
            // to use that flag.
            WriteError(error, true);
        }

        public virtual xx_Error[] GetList()
        {
            xx_Error[] errors = null;
            if (this.m_error != null)
            {
                // Returns a copy as an array, or null when no collection was assigned.
                errors = this.m_error.ToArray();
            }
            return errors;
        }

        /// <summary>
        /// Requires both an exact message match and the same type.
        /// </summary>
        public virtual bool Exists(xx_ErrorTypes type, string message)
        {
            // Exists = false if no match is found
            // Exists = true if a match is found
            return m_error != null && m_error.Find(delegate(xx_Error x) { return x.Message == message && x.ErrorType == type; }) != null ? true : false;
        }

    }
}
