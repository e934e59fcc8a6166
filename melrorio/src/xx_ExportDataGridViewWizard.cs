using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace melrorio
{
    public class xx_ExportDataGridViewWizard : Form
    {
        public enum FileType
        {
            Csv
        }

        [Flags]
        public enum ColumnSources
        {
            VisibleGridColumns = 0,
            DataSourceColumns = 1
        }

        private xx_ExportInfo m_exportInfo;
        private TextBox m_fileName;
        private TextBox m_delimiter;
        private CheckBox m_dataSourceColumns;
        private CheckBox m_headerTexts;
        private CheckBox m_escape;
        private CheckBox m_open;

        public xx_ExportDataGridViewWizard()
        {
            m_exportInfo = new xx_ExportInfo();
            Text = xx_Translate.ExportSettings;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 200);
            m_fileName = new TextBox();
            m_fileName.SetBounds(110, 10, 220, 20);
            Button browse = new Button();
            browse.Text = xx_Translate.Browse;
            browse.SetBounds(335, 8, 75, 24);
            browse.Click += new EventHandler(OnBrowseClick);
            m_delimiter = new TextBox();
            m_delimiter.SetBounds(110, 38, 40, 20);
            m_delimiter.Text = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            m_dataSourceColumns = AddCheckBox("DataSource " + xx_Translate.Columns, 66, true);
            m_headerTexts = AddCheckBox(xx_Translate.DisplayColumnHeaderText, 90, xx_ExportInfo.DisplayColumnHeaderTexts);
            m_escape = AddCheckBox(xx_Translate.RemoveSpecialCharacters, 114, false);
            m_open = AddCheckBox(xx_Translate.Open, 138, true);
            Button ok = new Button();
            ok.Text = xx_Translate.Export;
            ok.SetBounds(250, 168, 75, 24);
            ok.Click += new EventHandler(OnOkClick);
            Button cancel = new Button();
            cancel.Text = xx_Translate.Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(335, 168, 75, 24);
            Controls.AddRange(new Control[] { AddLabel(xx_Translate.FileName, 12), m_fileName, browse, AddLabel(xx_Translate.Delimiter, 40), m_delimiter, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public xx_ExportInfo ExportInfo
        {
            get { return m_exportInfo; }
        }

        private Label AddLabel(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(8, top, 100, 20);
            return label;
        }

        private CheckBox AddCheckBox(string text, int top, bool isChecked)
        {
            CheckBox box = new CheckBox();
            box.Text = text;
            box.Checked = isChecked;
            box.SetBounds(110, top, 300, 22);
            Controls.Add(box);
            return box;
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CSV (*.csv)|*.csv";
                dialog.FileName = m_fileName.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_fileName.Text = dialog.FileName;
                }
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (m_fileName.Text.Length == 0 || m_delimiter.Text.Length == 0)
            {
                return;
            }
            m_exportInfo.FileType = FileType.Csv;
            m_exportInfo.FileName = m_fileName.Text;
            m_exportInfo.Delimiter = m_delimiter.Text;
            m_exportInfo.ColumnSource = m_dataSourceColumns.Checked ? ColumnSources.DataSourceColumns : ColumnSources.VisibleGridColumns;
            xx_ExportInfo.DisplayColumnHeaderTexts = m_headerTexts.Checked;
            m_exportInfo.EscapeSpecialCharacters = m_escape.Checked;
            m_exportInfo.OpenAfterExport = m_open.Checked;
            m_exportInfo.ExportToFile();
            DialogResult = DialogResult.OK;
        }
    }
}
