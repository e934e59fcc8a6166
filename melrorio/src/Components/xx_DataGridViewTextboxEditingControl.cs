/*
 * Declares an internal text box column type that adds nothing to DataGridViewTextBoxColumn; its
 * constructor is empty.
 */
using System.Windows.Forms;

namespace melrorio.Components
{
    #region xx_DataGridViewTextboxEditingControl
    internal class xx_DataGridViewTextboxEditingControl : DataGridViewTextBoxColumn
    {
        public xx_DataGridViewTextboxEditingControl()
        {
        }
    }
    #endregion
}
