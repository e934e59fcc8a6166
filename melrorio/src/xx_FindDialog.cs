using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melrorio
{
    public partial class xx_FindDialog : Form
    {
        private xx_BaseForm m_baseForm;
        private string m_field;
        private TextBox m_findWhat;

        public xx_FindDialog(xx_BaseForm baseForm, string field)
        {
            m_baseForm = baseForm;
            m_field = field;
            Text = xx_Translate.Find;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 70);
            Label label = new Label();
            label.Text = xx_Translate.FindWhat;
            label.SetBounds(8, 12, 90, 20);
            m_findWhat = new TextBox();
            m_findWhat.SetBounds(100, 10, 250, 20);
            Button findNext = new Button();
            findNext.Text = xx_Translate.FindNext;
            findNext.SetBounds(190, 38, 80, 24);
            findNext.Click += new EventHandler(OnFindNextClick);
            Button close = new Button();
            close.Text = xx_Translate.Close;
            close.DialogResult = DialogResult.Cancel;
            close.SetBounds(275, 38, 75, 24);
            Controls.AddRange(new Control[] { label, m_findWhat, findNext, close });
            AcceptButton = findNext;
            CancelButton = close;
        }

        public static void ShowDialog(xx_BaseForm baseForm, Control sourceControl)
        {
            string field = GetField(sourceControl);
            if (baseForm.ActiveBindingSource != null && !string.IsNullOrEmpty(field))
            {
                using (xx_FindDialog dialog = new xx_FindDialog(baseForm, field))
                {
                    dialog.ShowDialog(baseForm);
                }
            }
        }

        public static string GetField(Control control)
        {
            DataGridView grid = control as DataGridView;
            if (grid != null)
            {
                return grid.CurrentCell != null ? grid.CurrentCell.OwningColumn.DataPropertyName : null;
            }
            return control != null && control.DataBindings.Count > 0 ? control.DataBindings[0].BindingMemberInfo.BindingField : null;
        }

        public int FindNext(string text)
        {
            BindingSource source = m_baseForm.ActiveBindingSource;
            for (int i = 1; i <= source.Count; i++)
            {
                int position = (source.Position + i) % source.Count;
                PropertyDescriptor property = TypeDescriptor.GetProperties(source[position])[m_field];
                object value = property != null ? property.GetValue(source[position]) : null;
                if (value != null && value.ToString().IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    m_baseForm.CurrentPosition = position;
                    return position;
                }
            }
            return -1;
        }

        private void OnFindNextClick(object sender, EventArgs e)
        {
            if (FindNext(m_findWhat.Text) == -1)
            {
                MessageBox.Show(this, xx_Translate.NotFound, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
