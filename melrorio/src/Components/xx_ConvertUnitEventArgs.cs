/*
 * Extends the WinForms ConvertEventArgs with a settable Handled flag that starts false, so a
 * handler can mark the conversion as already done.
 */
using System;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_ConvertUnitEventArgs 
        : ConvertEventArgs
    {
        private bool m_handled;

        public xx_ConvertUnitEventArgs(object value, Type desiredType)
            : base (value, desiredType)
        {
            m_handled = false;
        }


        public bool Handled
        {
            get
            {
                return m_handled;
            }
            set
            {
                m_handled = value;
            }
        }

        
    }
}
