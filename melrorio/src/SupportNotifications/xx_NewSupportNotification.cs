using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace melrorio.SupportNotifications
{
	// The form where the user writes a support notification for one of the applications and sends or stores it.
	public class xx_NewSupportNotification : Form
	{
		private ComboBox m_application;
		private ComboBox m_type;
		private TextBox m_description;
		private BindingSource m_attachments = new BindingSource(new List<xx_SupportNotificationAttachment>(), null);
		private RadioButton m_email;

		public xx_NewSupportNotification(xx_ISupportNotificationApplication[] applications)
		{
			this.Text = xx_Translate.NewSupportRequest;
			this.Icon = xx_Translate.IconTs;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(460, 400);

			m_application = new ComboBox();
			m_application.DropDownStyle = ComboBoxStyle.DropDownList;
			m_application.DisplayMember = @"Name";
			m_application.Items.AddRange(applications);
			AddRow(xx_Translate.Application, m_application, 12, 21);
			m_type = new ComboBox();
			m_type.DropDownStyle = ComboBoxStyle.DropDownList;
			m_type.Items.AddRange(new object[] { xx_Translate.Error, xx_Translate.Request, xx_Translate.Other });
			m_type.SelectedIndex = (int)xx_SupportNotificationTypes.Error;
			AddRow(xx_Translate.Type, m_type, 39, 21);
			m_description = new TextBox();
			m_description.Multiline = true;
			m_description.ScrollBars = ScrollBars.Vertical;
			AddRow(xx_Translate.Description, m_description, 66, 120);
			xx_SupportNotificationAttachmentsDataGridView grid = new xx_SupportNotificationAttachmentsDataGridView();
			AddRow(xx_Translate.Attachments, grid, 192, 100);
			grid.DataSource = m_attachments;
			if (m_application.Items.Count > 0)
			{
				m_application.SelectedIndex = 0;
			}

			Button browse = new Button();
			browse.Text = xx_Translate.Browse;
			browse.SetBounds(373, 298, 75, 23);
			browse.Click += new EventHandler(OnBrowse);
			Label method = new Label();
			method.Text = xx_Translate.NotificationSendMethodText;
			method.SetBounds(12, 330, 436, 18);
			m_email = new RadioButton();
			m_email.Text = xx_Translate.SendByEmail;
			m_email.SetBounds(110, 348, 150, 20);
			RadioButton store = new RadioButton();
			store.Text = xx_Translate.NotificationMessageStoreLocally;
			store.SetBounds(260, 348, 188, 20);
			store.Checked = true;
			Button ok = new Button();
			ok.Text = xx_Translate.Ok;
			ok.SetBounds(292, 372, 75, 23);
			ok.Click += new EventHandler(OnOk);
			Button cancel = new Button();
			cancel.Text = xx_Translate.Cancel;
			cancel.SetBounds(373, 372, 75, 23);
			cancel.Click += delegate { this.Close(); };
			this.Controls.AddRange(new Control[] { browse, method, m_email, store, ok, cancel });
		}

		public void AddAttachment(String path)
		{
			m_attachments.Add(new xx_SupportNotificationAttachment(path, new FileInfo(path).Length));
		}

		private void AddRow(String caption, Control control, int top, int height)
		{
			Label label = new Label();
			label.Text = caption;
			label.SetBounds(12, top + 3, 95, 18);
			control.SetBounds(110, top, 338, height);
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void OnBrowse(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				if (DialogResult.OK == dialog.ShowDialog(this))
				{
					AddAttachment(dialog.FileName);
				}
			}
		}

		private void OnOk(object sender, EventArgs e)
		{
			xx_ISupportNotificationApplication application = m_application.SelectedItem as xx_ISupportNotificationApplication;
			if (application == null)
			{
				return;
			}
			List<String> paths = new List<String>();
			foreach (xx_SupportNotificationAttachment attachment in m_attachments)
			{
				paths.Add(attachment.FilePath);
			}
			xx_SupportNotification.CreateNotification(m_description.Text, m_type.SelectedIndex, paths.ToArray(), application.Email, application.Name, application.Version,
				m_email.Checked ? xx_SupportNoticifactionDeliveryMethod.Email : xx_SupportNoticifactionDeliveryMethod.StoreLocally);
			this.Close();
		}
	}
}
