/*
 * List of reported problems with checks for warnings or errors and a plain-text listing of their
 * messages.
 */
using System.Collections.Generic;
using System.Text;

namespace melrorio.DataTransformation
{
    public class xx_ErrorCollection : List<xx_Error>
    {
        public bool HasWarnings()
        {
            return HasOfType(xx_ErrorTypes.Warning);
        }

        public bool HasErrors()
        {
            return HasOfType(xx_ErrorTypes.Error);
        }

        /// <summary>
        /// Stops at the first entry of the given type; an empty list gives false.
        /// </summary>
        private bool HasOfType(xx_ErrorTypes type)
        {
            bool hasWarnings = false;
            foreach (xx_Error e in this)
            {
                if (e.ErrorType == type)
                {
                    hasWarnings = true;
                    break;
                }
            }
            return hasWarnings;
        }

        /// <summary>
        /// One line per message in list order; an empty list gives an empty string.
        /// </summary>
        public string MakeReadableList()
        {
            StringBuilder formattedStr = new StringBuilder();
            foreach (xx_Error e in this)
            {
                formattedStr.AppendLine(e.Message);
            }
            return formattedStr.ToString();
        }
    }
}
