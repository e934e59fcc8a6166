/*
 * Shows the attachments of a support report as a read-only grid, with view and delete icon columns
 * placed before name and size. Columns are built by hand rather than generated; the name and size
 * cells get their text in OnCellFormatting from the bound xx_SupportNotificationAttachment,
 * fetched through BindingHelper. Clicks on the icon columns open the file, or remove it from the
 * bound BindingSource after the user confirms.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace melrorio.SupportNotifications
{
	public class xx_SupportNotificationAttachmentsDataGridView : melrorio.Components.xx_DataGridView
	{
		#region Members

		private DataGridViewTextBoxColumn m_nameColumn;
		private DataGridViewTextBoxColumn m_sizeColumn;
		private DataGridViewImageColumn m_viewColumn;
		private DataGridViewImageColumn m_deleteColumn;

		#endregion

		#region Constructors

		public xx_SupportNotificationAttachmentsDataGridView()
		{
			this.AutoGenerateColumns = false;
			this.AllowUserToAddRows = false;
			this.ReadOnly = true;

			this.InitializeColumns();
		}

		#endregion

		#region Private methods

		private void InitializeColumns()
		{
			m_nameColumn = new DataGridViewTextBoxColumn();
			m_nameColumn.HeaderText = xx_Translate.Name;
			m_nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			m_sizeColumn = new DataGridViewTextBoxColumn();
			m_sizeColumn.HeaderText = xx_Translate.Size;
			m_sizeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			m_sizeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			m_viewColumn = new DataGridViewImageColumn();
			m_viewColumn.HeaderText = String.Empty;
			m_viewColumn.Width = 20;
			m_viewColumn.Image = xx_Translate.Images.Magnifier16x16;

			m_deleteColumn = new DataGridViewImageColumn();
			m_deleteColumn.HeaderText = String.Empty;
			m_deleteColumn.Width = 20;
			m_deleteColumn.Image = xx_Translate.Images.Delete16x16;

			// The order of this array is the order in which the columns appear, with the icons on
			// the left.
			Columns.AddRange(new DataGridViewColumn[] { m_viewColumn, m_deleteColumn, m_nameColumn, m_sizeColumn });
		}

		/// <summary>
		/// Decides by extension only, ignoring case: .bmp, .png, .jpg and .jpeg count as images,
		/// and anything else, including an empty name, does not.
		/// </summary>
		private Boolean IsImage(String filename)
		{
			Boolean retVal = false;

			if (!String.IsNullOrEmpty(filename))
			{
				retVal = filename.ToLower().EndsWith(@".bmp") || filename.ToLower().EndsWith(@".png") || filename.ToLower().EndsWith(@".jpg") || filename.ToLower().EndsWith(@".jpeg");
			}

			return retVal;
		}

		#endregion

		#region Overrides

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);

			if (e.ColumnIndex == m_nameColumn.Index)
			{
				xx_SupportNotificationAttachment attachment = this.BindingHelper.GetListItem(e.RowIndex) as xx_SupportNotificationAttachment;
				if (attachment != null)
				{
					e.Value = attachment.FileName;
				}
			}
			else if (e.ColumnIndex == m_sizeColumn.Index)
			{
				xx_SupportNotificationAttachment attachment = this.BindingHelper.GetListItem(e.RowIndex) as xx_SupportNotificationAttachment;
				if (attachment != null)
				{
					// Size is divided by 1024 as whole numbers, so 1500 shows as "1KB" and
					// anything under 1024 shows as "0KB".
					e.Value = String.Format(@"{0}KB", attachment.Size / 1024);
				}
			}
		}

		protected override void OnCellClick(DataGridViewCellEventArgs e)
		{
			base.OnCellClick(e);

			if (e.ColumnIndex == m_viewColumn.Index)
			{
				xx_SupportNotificationAttachment attachment = this.BindingHelper.GetListItem(e.RowIndex) as xx_SupportNotificationAttachment;
				if (attachment != null)
				{
					// Images open in Paint with the path quoted so that spaces survive; other
					// files are started by path, which leaves the choice of program to the shell's
					// file association.
					if (this.IsImage(attachment.FileName))
					{
						Process.Start(@"mspaint", String.Format("\"{0}\"", attachment.FilePath));
					}
					else
					{
						Process.Start(attachment.FilePath);
					}
				}
			}
			else if (e.ColumnIndex == m_deleteColumn.Index)
			{
				xx_SupportNotificationAttachment attachment = this.BindingHelper.GetListItem(e.RowIndex) as xx_SupportNotificationAttachment;
				if (attachment != null)
				{
					if (DialogResult.Yes == xx_BaseForm.ShowDeleteMessageBox())
					{
						// Removal happens only when the grid is bound through a BindingSource;
						// with any other data source, the click does nothing after confirmation.
						BindingSource source = this.DataSource as BindingSource;
						if (source != null)
						{
							source.Remove(attachment);
						}
					}
				}
			}
		}

		#endregion
	}
}
