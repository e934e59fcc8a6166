/*
 * Describes one reported problem: a message, a number, an optional exception and a type of Error,
 * Warning or Message.
 */
using System;

namespace melrorio.DataTransformation
{
    public class xx_Error
    {
        #region Constructors
        public xx_Error(string message) : this (message, 0, null)
        {
        }

        public xx_Error(string message, int number) : this(message, number, null)
        {
        }


        public xx_Error(string message, int number, Exception ex) : this (message, number, ex, xx_ErrorTypes.Error)
        {
        }

        /// <summary>
        /// The shorter constructors default the number to 0, the exception to null and the type to
        /// Error. Output classes may overwrite ErrorType when the error is written.
        /// </summary>
        public xx_Error(string message, int number, Exception ex, xx_ErrorTypes errorType)
        {
            m_message = message;
            m_exception = ex;
            m_number = number;
            m_errorType = errorType;
        }
        #endregion Constructors
        #region Access
        #region ErrorType
        private string m_message;
        public xx_ErrorTypes ErrorType
        {
            get
            {
                return m_errorType;
            }
            set
            {
                m_errorType = value;
            }
        }
        #endregion
        #region Message
        public string Message
        {
            get
            {
                return m_message;
            }
            set
            {
                m_message = value;
            }
        }
        #endregion
        #region Exception
        private Exception m_exception;
        public Exception Exception
        {
            get
            {
                return m_exception;
            }
            set
            {
                m_exception = value;
            }
        }
        #endregion
        #region Number
        private int m_number;
        public int Number
        {
            get
            {
                return m_number;
            }
            set
            {
                m_number = value;
            }
        }
        #endregion
        private xx_ErrorTypes m_errorType;
        #endregion Access
    }
}
