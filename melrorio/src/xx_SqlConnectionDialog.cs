using System.Data.SqlClient;
using System.Windows.Forms;

namespace melrorio
{
    /// <summary>
    /// Dialog to edit the parts of a SQL Server connection string
    /// </summary>
    public class xx_SqlConnectionDialog : Form
    {
        private SqlConnectionStringBuilder m_builder = new SqlConnectionStringBuilder();
        private PropertyGrid m_grid = new PropertyGrid();

        public xx_SqlConnectionDialog()
        {
            Text = xx_Translate.Connection;
            StartPosition = FormStartPosition.CenterScreen;
            Width = 450;
            Height = 500;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 35;
            Button cancel = new Button();
            cancel.Text = xx_Translate.Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            m_grid.Dock = DockStyle.Fill;
            m_grid.SelectedObject = m_builder;
            Controls.Add(m_grid);
            Controls.Add(buttons);
        }

        public string ConnectionString
        {
            get { return m_builder.ConnectionString; }
            set
            {
                m_builder.ConnectionString = value;
                m_grid.SelectedObject = m_builder;
            }
        }
    }
}
