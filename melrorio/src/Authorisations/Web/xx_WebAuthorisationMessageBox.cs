using System;
using System.Drawing;
using System.Windows.Forms;

namespace melrorio.Authorisations.Web
{
	public class xx_WebAuthorisationMessageBox : Form
	{
		public xx_WebAuthorisationMessageBox(string message, string caption, string buyNowUrl) {
			this.Text = caption;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ClientSize = new Size(400, 150);

			Label label = new Label();
			label.Text = message;
			label.SetBounds(12, 12, 376, 80);
			this.Controls.Add(label);

			if (!string.IsNullOrEmpty(buyNowUrl))
			{
				LinkLabel link = new LinkLabel();
				link.Text = buyNowUrl;
				link.SetBounds(12, 95, 290, 20);
				link.LinkClicked += delegate { System.Diagnostics.Process.Start(buyNowUrl); };
				this.Controls.Add(link);
			}

			Button ok = new Button();
			ok.Text = xx_Translate.Ok;
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(313, 115, 75, 23);
			this.Controls.Add(ok);
			this.AcceptButton = ok;
		}

		public static DialogResult Show(string message, string caption, string buyNowUrl) {
			using (xx_WebAuthorisationMessageBox box = new xx_WebAuthorisationMessageBox(message, caption, buyNowUrl))
			{
				return box.ShowDialog();
			}
		}
	}
}
