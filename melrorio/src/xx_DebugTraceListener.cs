/*
 * Forwards trace output to an xx_DebugWindow that is created with the listener and shown on
 * demand; writes are dropped while the window is paused.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace melrorio {
    public class xx_DebugTraceListener : TraceListener {
        private xx_DebugWindow m_debugWindow = new xx_DebugWindow();

        public xx_DebugWindow DebugWindow { get { return m_debugWindow; } }

        public override void Write(string message) {
            if (!DebugWindow.Paused) {
                m_debugWindow.AddLine(message);
            }
        }

        public override void WriteLine(string message) {
            if (!DebugWindow.Paused) {
                // WriteLine appends CRLF so that each traced message starts on a new line in the
                // window.
                m_debugWindow.AddLine(message + "\r\n");
            }
        }

        public void ShowDebugWindow() {
            m_debugWindow.Show();
        }
    }
}
