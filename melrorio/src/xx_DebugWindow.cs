using System;
using System.Windows.Forms;

namespace melrorio
{
    public class xx_DebugWindow : Form
    {
        private TextBox m_text;
        private CheckBox m_pause;

        public xx_DebugWindow()
        {
            Text = "Debug";
            Size = new System.Drawing.Size(600, 400);
            m_text = new TextBox();
            m_text.Multiline = true;
            m_text.ReadOnly = true;
            m_text.ScrollBars = ScrollBars.Both;
            m_text.WordWrap = false;
            m_text.Dock = DockStyle.Fill;
            m_pause = new CheckBox();
            m_pause.Text = "Pause";
            m_pause.Dock = DockStyle.Bottom;
            Controls.Add(m_text);
            Controls.Add(m_pause);
        }

        public bool Paused
        {
            get { return m_pause.Checked; }
        }

        public void AddLine(string line)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AddLine), line);
            }
            else
            {
                m_text.AppendText(line);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
