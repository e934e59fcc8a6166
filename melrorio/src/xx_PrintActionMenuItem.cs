//this menu item carries the print action and the form it applies to
using System.Windows.Forms;
using System.Drawing;
using System;

namespace melrorio
{
    /// <summary>
    /// A ToolStripMenuItem that also holds an xx_IPrintActions and an xx_PrintAction; the name and
    /// icon go to the base item.
    /// </summary>
    class xx_PrintActionMenuItem : ToolStripMenuItem
    {
        private xx_IPrintActions m_form;
        private xx_PrintAction m_action;

        public xx_PrintActionMenuItem(string name, Image icon, xx_IPrintActions form, xx_PrintAction printAction)
            : base(name, icon)
        {
            this.m_form = form;
            this.m_action = printAction;
        }

        /// <summary>
        /// Both properties are read-only, so the pairing stays fixed for the item's lifetime.
        /// </summary>
        public xx_IPrintActions Form
        {
            get { return m_form; }
        }

        public xx_PrintAction Action
        {
            get { return m_action; }
        }
    }
}
