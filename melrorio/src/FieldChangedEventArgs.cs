/*
 * Event argument types that carry a Windows Forms list item or control to handlers, each with a
 * Handled flag that starts false and that handlers can set so the raising code can see the event
 * was dealt with. Neither class raises events or reads the flag itself.
 */
using System;
using System.Windows.Forms;

namespace melrorio
{
    public class xx_ErrorListItemEventArgs : EventArgs
    {
        private ListViewItem m_listViewItem;
        private object m_userObject;
        private bool m_handled;

        /// <summary>
        /// Stores both references as given, with no null checks, so either property may return
        /// null.
        /// </summary>
        public xx_ErrorListItemEventArgs(ListViewItem listViewItem, object userObject)
        {
            m_handled = false;
            m_listViewItem = listViewItem;
            m_userObject = userObject;
        }

        public object UserObject
        {
            get { return m_userObject; }
        }

        public ListViewItem ListViewItem
        {
            get { return m_listViewItem; }
        }

        public bool Handled
        {
            get { return m_handled; }
            set { m_handled = value; }
        }
    }

    public class xx_FieldChangedEventArgs : EventArgs
    {
        #region Private fields

        private Control m_control;
        private bool m_handled;

        #endregion

        #region Public constructors

        public bool Handled
        {
            get { return m_handled; }
            set { m_handled = value; }
        }

        /// <summary>
        /// Unlike the list item's references, the control has a setter, so a handler can replace it
        /// after construction.
        /// </summary>
        public Control Control
        {
            get { return m_control; }
            set { m_control = value; }
        }

        public xx_FieldChangedEventArgs(Control control)
        {
            m_control = control;
            m_handled = false;
        }

        #endregion
    } //End class FieldChangedEventArgs
} //End namespace melrorio
