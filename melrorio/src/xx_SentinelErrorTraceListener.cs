/*
 * Collects everything written to it as trace output into one in-memory text buffer. That buffer
 * can later be shown in a modal window or searched for the newest line tagged as a sentinel error.
 * Write appends without a line break, so a new line starts only after WriteLine, and the search
 * works line by line.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace melrorio
{
    public class xx_SentinelErrorTraceListener : System.Diagnostics.TraceListener
    {
        #region -------------------- Contructors --------------------
        public xx_SentinelErrorTraceListener() : base()
        {
            m_data = new StringBuilder();
        }
        #endregion

        #region -------------------- Members --------------------
        private StringBuilder m_data = null;
        #endregion

        #region -------------------- Methods --------------------
        #region --------- Action ---------
        public override void Write(String message)
        {
            m_data.Append(message);
        }

        public override void WriteLine(String message)
        {
            m_data.AppendLine(message);
        }

        public String GetFullLog()
        {
            return m_data.ToString();
        }

        /// <summary>
        /// Splits the buffer into non-empty lines and reverses them so the newest comes first. It
        /// then returns the text after the "sentinel_error: " prefix from the newest line that
        /// carries it. An empty buffer returns null.
        /// </summary>
        public String GetLastSentinelErrorMessage()
        {
            String retVal = null;

            if (m_data.Length > 0)
            {
                String[] messagesArray = m_data.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                Array.Reverse(messagesArray);

                foreach (String item in messagesArray)
                {
                    if (item.StartsWith("sentinel_error: ", StringComparison.InvariantCulture))
                    {
                        retVal = item.Substring("sentinel_error: ".Length);
                    }

                    // A tagged line with nothing after the prefix yields an empty string, so the
                    // loop goes on to older lines instead of stopping.
                    if (!String.IsNullOrEmpty(retVal)) break;
                }

                // In the case of an unexpected message we return the last logged line
                if (String.IsNullOrEmpty(retVal) && messagesArray.Length > 0)
                {
                    retVal = messagesArray[0];
                }
            }

            return retVal;
        }

        public void ShowLog()
        {
            Form child = new Form();

            child.Icon = xx_Translate.IconTs;
            child.Text = xx_Translate.Detail;

            TextBox text = new TextBox();
            text.Multiline = true;
            text.ScrollBars = ScrollBars.Both;
            text.Text = GetFullLog();
            text.Dock = DockStyle.Fill;
            // Select(0, 0) puts the caret at the start of the log with no text selected.
            text.Select(0, 0);

            child.Controls.Add(text);

            child.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, child.Font.Size);
            child.Size = new System.Drawing.Size(640, 480);
            child.TopLevel = true;
            child.TopMost = true;
            child.StartPosition = FormStartPosition.CenterScreen;
            child.ShowInTaskbar = false;
            child.MinimizeBox = false;
            // ShowDialog blocks the caller until the log window is closed.
            child.ShowDialog();
        }
        #endregion
        #endregion
    }
}
