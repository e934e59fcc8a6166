using System.Drawing;
using System.Windows.Forms;

namespace melrorio.Authorisations.My.Online.Forms
{
    public class xx_Login : Form
    {
        private TextBox m_username;
        private TextBox m_password;

        public xx_Login()
        {
            this.Text = "Login";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new Size(300, 110);

            m_username = AddField(xx_Translate.UserName, 12);
            m_password = AddField(xx_Translate.Password, 42);
            m_password.UseSystemPasswordChar = true;

            Button ok = new Button();
            ok.Text = xx_Translate.Ok;
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(132, 76, 75, 23);
            Button cancel = new Button();
            cancel.Text = xx_Translate.Cancel;
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(213, 76, 75, 23);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        private TextBox AddField(string caption, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, top + 3, 90, 20);
            TextBox textBox = new TextBox();
            textBox.SetBounds(108, top, 180, 20);
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            return textBox;
        }

        public string Username
        {
            get { return m_username.Text; }
        }

        public string Password
        {
            get { return m_password.Text; }
        }
    }
}
