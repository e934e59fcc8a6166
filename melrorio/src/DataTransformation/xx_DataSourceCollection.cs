/*
 * List of data sources that can also be indexed by name, or by another source whose name is used
 * as the key.
 */
using System;
using System.Collections.Generic;

namespace melrorio.DataTransformation
{
    public class xx_DataSourceCollection : List<xx_DataSource>
    {
        public xx_DataSource this[string name]
        {
            get
            {
                xx_DataSource source = null;
                foreach (xx_DataSource ds in this)
                {
                    // Exact, case-sensitive comparison; the first match in list order wins, and
                    // null is returned when none matches.
                    if (ds.Name.Equals(name))
                    {
                        source = ds;
                        break;
                    }
                }
                return source;
            }
        }

        public xx_DataSource this[xx_DataSource ds]
        {
            get
            {
                // Returns the stored source carrying the same name, which need not be the instance
                // passed in. A null argument gives null.
                return ds == null ? null : this[ds.Name];
            }
        }
    }
}
