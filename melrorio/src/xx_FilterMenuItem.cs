using System.Drawing;
using System.Windows.Forms;

namespace melrorio
{
    public class xx_FilterMenuItem : Panel
    {
        private TextBox m_filterValue;

        public xx_FilterMenuItem()
        {
            Label label = new Label();
            label.Text = xx_Translate.Filter;
            label.AutoSize = true;
            label.Dock = DockStyle.Left;
            label.Padding = new Padding(0, 3, 3, 0);
            m_filterValue = new TextBox();
            m_filterValue.Dock = DockStyle.Fill;
            Controls.Add(m_filterValue);
            Controls.Add(label);
            Height = m_filterValue.PreferredHeight;
            BackColor = Color.Transparent;
        }

        public TextBox FilterValue
        {
            get { return m_filterValue; }
        }
    }
}
