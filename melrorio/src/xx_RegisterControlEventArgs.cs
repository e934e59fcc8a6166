/*
 * Carries a control and a Handled flag to event handlers. Handled starts false and both members
 * are settable, so a handler can mark the event handled or replace the control.
 */
using System;

using System.Windows.Forms;

namespace melrorio
{
    public class xx_RegisterControlEventArgs : EventArgs
    {
        private bool m_handled;
        private System.Windows.Forms.Control m_control;
        
        public bool Handled
        {
            get{return m_handled;}
            set { m_handled = value; }
        }

        public System.Windows.Forms.Control Control
        {
            get { return m_control; }
            set{m_control = value;}
        }

        public xx_RegisterControlEventArgs(System.Windows.Forms.Control control)
        {
            m_control=control;
            m_handled=false;
        }
    }
}
