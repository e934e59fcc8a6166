using System;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_DataGridViewFileSelectEditingControl : UserControl, IDataGridViewEditingControl
    {
        private Button m_browse;
        private TextBox m_text;
        private DataGridView m_dataGridView;
        private int m_rowIndex;
        private bool m_valueChanged;

        public xx_DataGridViewFileSelectEditingControl()
        {
            m_browse = new Button();
            m_browse.Text = "...";
            m_browse.Click += new EventHandler(OnBrowseClick);
            m_text = new TextBox();
            m_text.BorderStyle = BorderStyle.None;
            m_text.TextChanged += new EventHandler(OnTextChanged);
            Controls.Add(m_browse);
            Controls.Add(m_text);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int width = Math.Min(ClientSize.Height + 4, ClientSize.Width);
            m_browse.SetBounds(ClientSize.Width - width, 0, width, ClientSize.Height);
            m_text.SetBounds(0, 0, ClientSize.Width - width, ClientSize.Height);
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = m_text.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_text.Text = dialog.SelectedPath;
                }
            }
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            m_valueChanged = true;
            if (m_dataGridView != null)
            {
                m_dataGridView.NotifyCurrentCellDirty(true);
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return m_dataGridView; }
            set { m_dataGridView = value; }
        }

        public object EditingControlFormattedValue
        {
            get { return m_text.Text; }
            set { m_text.Text = value as string; }
        }

        public int EditingControlRowIndex
        {
            get { return m_rowIndex; }
            set { m_rowIndex = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return m_valueChanged; }
            set { m_valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            m_text.Font = dataGridViewCellStyle.Font;
            m_text.BackColor = dataGridViewCellStyle.BackColor;
            m_text.ForeColor = dataGridViewCellStyle.ForeColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Left || key == Keys.Right || key == Keys.Home || key == Keys.End || !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                m_text.SelectAll();
            }
            m_text.Focus();
        }
    }
}
