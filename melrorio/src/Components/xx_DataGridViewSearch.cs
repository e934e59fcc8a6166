using System;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_DataGridViewSearch : Form
    {
        private xx_DataGridView m_grid;
        private int m_columnIndex;
        private TextBox m_text;

        public xx_DataGridViewSearch(xx_DataGridView grid, int columnIndex)
        {
            m_grid = grid;
            m_columnIndex = columnIndex;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = xx_Translate.Search + ": " + grid.Columns[columnIndex].HeaderText;
            m_text = new TextBox();
            m_text.Dock = DockStyle.Fill;
            m_text.TextChanged += delegate { Find(0); };
            m_text.KeyDown += new KeyEventHandler(OnTextKeyDown);
            Controls.Add(m_text);
            ClientSize = new System.Drawing.Size(200, m_text.PreferredHeight);
            Owner = grid.FindForm();
        }

        public int Find(int startRow)
        {
            string text = m_text.Text;
            int count = m_grid.Rows.Count;
            for (int i = 0; i < count && text.Length > 0; i++)
            {
                int rowIndex = (startRow + i) % count;
                DataGridViewCell cell = m_grid.Rows[rowIndex].Cells[m_columnIndex];
                if (cell.Visible && cell.FormattedValue != null
                    && cell.FormattedValue.ToString().IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    m_grid.CurrentCell = cell;
                    return rowIndex;
                }
            }
            return -1;
        }

        private void OnTextKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Find(m_grid.CurrentCell != null ? m_grid.CurrentCell.RowIndex + 1 : 0);
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Close();
        }
    }
}
