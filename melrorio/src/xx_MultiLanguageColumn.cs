/*
 * Pairs a column index with a name and keeps such pairs in a list that looks names up by index.
 * The default constructor gives an empty name and index 0.
 */
using System.Collections.Generic;

namespace melrorio
{
    public class xx_MultiLanguageColumn
    {

        private string m_numberColumnName;
        private long m_numberColumnIndex;

        public xx_MultiLanguageColumn()
        {
            m_numberColumnName = "";
            m_numberColumnIndex = 0;
        }

        public xx_MultiLanguageColumn(string ColName, long colIndex)
        {
            m_numberColumnName = ColName;
            m_numberColumnIndex = colIndex;
        }

        public long NumberColumnIndex
        {
            get
            {
                return m_numberColumnIndex;
            }
            set
            {
                m_numberColumnIndex = value;
            }
        }

        public string NumberColumnName
        {
            get
            {
                return m_numberColumnName;
            }
            set
            {
                m_numberColumnName = value;
            }
        }

    }

    /// <summary>
    /// A plain List, so entries may share an index; nothing checks for duplicates.
    /// </summary>
    public class xx_MultiLanguageColumnList : List<xx_MultiLanguageColumn>
    {


        public xx_MultiLanguageColumnList()
            : base()
        {

        }

        /// <summary>
        /// Scans every entry without stopping, so with duplicate indexes the last match wins. An
        /// index that is not present returns an empty string, not null.
        /// </summary>
        public string Find(long index)
        {
            string rs = "";
            foreach (xx_MultiLanguageColumn mcol in this)
            {
                if (mcol.NumberColumnIndex == index)
                {
                    rs = mcol.NumberColumnName;
                }
            }
            return rs;
        }


    }

}
