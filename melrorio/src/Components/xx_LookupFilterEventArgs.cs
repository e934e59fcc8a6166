/*
 * Event data for a lookup column's filter request: the cell's column and row indices plus a Filter
 * string that starts as null and can be set by handlers to become the list's initial filter.
 */
using System;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_LookupFilterEventArgs : DataGridViewCellEventArgs
    {

        private String m_filter;



        public xx_LookupFilterEventArgs(int columnIndex, int rowIndex)
            : base(columnIndex, rowIndex)
        {
            m_filter = null;

        }

        public String Filter
        {
            get
            {
                return m_filter;
            }
            set
            {
                m_filter = value;

            }

        }

    }
}
