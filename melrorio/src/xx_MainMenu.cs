using System.Windows.Forms;

namespace melrorio
{
    public class xx_MainMenu : Form, xx_IMainMenu
    {
        private static xx_MainMenu m_activeInstance;
        private xx_ConfigurationValuesBase m_configurationValues;
        private xx_DebugTraceListener m_traceListner;
        private ToolStripPanel m_mainToolbar;
        private BindingNavigator m_bindingNavigator;
        private ToolStrip m_editToolStrip;
        private ToolStripButton m_cutButton;
        private ToolStripButton m_copyButton;
        private ToolStripButton m_pasteButton;
        private ToolStripButton m_sortAscButton;
        private ToolStripButton m_sortDescButton;
        private StatusStrip m_statusStrip;
        private ToolStripStatusLabel m_statusStripFilterItem;

        public xx_MainMenu()
        {
            m_activeInstance = this;
            IsMdiContainer = true;
            m_mainToolbar = new ToolStripPanel();
            m_mainToolbar.Dock = DockStyle.Top;
            m_bindingNavigator = new BindingNavigator(true);
            m_editToolStrip = new ToolStrip();
            m_cutButton = AddButton(xx_Translate.Cut, xx_Translate.ImageCut);
            m_copyButton = AddButton(xx_Translate.Copy, xx_Translate.ImageCopy);
            m_pasteButton = AddButton(xx_Translate.Paste, xx_Translate.ImagePaste);
            m_sortAscButton = AddButton(xx_Translate.SortAscending, xx_Translate.ImageSortAscending);
            m_sortDescButton = AddButton(xx_Translate.SortDescending, xx_Translate.ImageSortDescending);
            m_mainToolbar.Join(m_editToolStrip);
            m_mainToolbar.Join(m_bindingNavigator);
            m_statusStrip = new StatusStrip();
            m_statusStripFilterItem = new ToolStripStatusLabel(xx_Translate.Filter, xx_Translate.ImageFilter);
            m_statusStripFilterItem.Enabled = false;
            m_statusStrip.Items.Add(m_statusStripFilterItem);
            Controls.Add(m_mainToolbar);
            Controls.Add(m_statusStrip);
        }

        private ToolStripButton AddButton(string text, System.Drawing.Image image)
        {
            ToolStripButton button = new ToolStripButton(text, image);
            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_editToolStrip.Items.Add(button);
            return button;
        }

        public static xx_MainMenu ActiveInstance
        {
            get { return m_activeInstance; }
        }

        public xx_ConfigurationValuesBase ConfigurationValues
        {
            get { return m_configurationValues; }
            set { m_configurationValues = value; }
        }

        public xx_DebugTraceListener TraceListner
        {
            get { return m_traceListner; }
            set { m_traceListner = value; }
        }

        public BindingNavigator BindingNavigator
        {
            get { return m_bindingNavigator; }
        }

        public ToolStripPanel MainToolbar
        {
            get { return m_mainToolbar; }
        }

        public ToolStripItem StatusStripFilterItem
        {
            get { return m_statusStripFilterItem; }
        }

        public ToolStripItem ToolStripCutButton
        {
            get { return m_cutButton; }
        }

        public ToolStripItem ToolStripCopyButton
        {
            get { return m_copyButton; }
        }

        public ToolStripItem ToolStripPasteButton
        {
            get { return m_pasteButton; }
        }

        public ToolStripButton ToolStripSortAscButton
        {
            get { return m_sortAscButton; }
        }

        public ToolStripButton ToolStripSortDescButton
        {
            get { return m_sortDescButton; }
        }
    }
}
