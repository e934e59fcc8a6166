/*
 * Orders table items by a key made of the category, a space and then the name, or by the name
 * alone when the category is empty.
 */
using System.Collections.Generic;

namespace melrorio
{
    /// <summary>
    /// Comparer for sorting by Category and Name.
    /// </summary>
    public class pelmeRixalTableItemListComparer : IComparer<pelmeRixalTableItem>
    {
        public pelmeRixalTableItemListComparer()
        {
        }

        int IComparer<pelmeRixalTableItem>.Compare(pelmeRixalTableItem x, pelmeRixalTableItem y)
        {
            int comVal = 0;
            // If either item is null, the pair counts as equal.
            if (x != null && y != null)
            {
                string x1 = x.Name;
                string y1 = y.Name;
                if (!string.IsNullOrEmpty(x.Category))
                {
                    x1 = string.Format("{0} {1}", x.Category, x.Name);
                }

                if (!string.IsNullOrEmpty(y.Category))
                {
                    y1 = string.Format("{0} {1}", y.Category, y.Name);
                }

                // For example, category "Tools" with name "Grid" gives "Tools Grid", which sorts
                // before an item with no category named "Zoom", under culture-aware comparison.
                comVal = x1.CompareTo(y1);
            }
            return comVal;
        }
    }
}
