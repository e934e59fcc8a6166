/*
 * Holds table items in a list and looks one up by its name or by its toolbar button.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace melrorio
{
    /// <summary>
    /// Collection of GeneralTableItem
    /// </summary>
    public class pelmeRixalTableItemList : List<pelmeRixalTableItem>
    {
        public pelmeRixalTableItemList()
        {
        }

        /// <summary>
        /// Both lookups call the inherited predicate Find, so a miss returns null; names match
        /// exactly and case-sensitively.
        /// </summary>
        public pelmeRixalTableItem Find(string name) => this.Find(x => string.Equals(x.Name, name));
        public pelmeRixalTableItem Find(ToolStripButton button) => this.Find(x => x.ToolstripButton == button);
    }
}
