using System;
using System.Linq;

namespace melrorio.DataTransformation
{
    /// <summary>
    /// Type of tasks
    /// </summary>
    public enum xx_Tasks
    {
        /// <summary>
        /// copy field
        /// </summary>
        Copy,

        /// <summary>
        /// Find data from table
        /// </summary>
        Find,

        /// <summary>
        /// launch a function
        /// </summary>
        Procedure,

        /// <summary>
        /// convert data
        /// </summary>
        Convert,

        /// <summary>
        /// calculate a number
        /// </summary>
        AutoNumber,

        /// <summary>
        /// branching statement
        /// </summary>
        Condition,

        /// <summary>
        /// Message
        /// </summary>
        Message,

        /// <summary>
        /// Is existing item
        /// </summary>
        IsDuplicated
    }
}
