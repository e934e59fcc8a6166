/*
 * Holds one file chosen for a support report, as a list item for the attachments grid, with its
 * path, name and size.
 */
using System.IO;

namespace melrorio.SupportNotifications
{
	public class xx_SupportNotificationAttachment : xx_ListSourceItem
	{
		#region Private members

		private string m_fileName;
		private string m_filePath;
		private long m_size;

		#endregion

		#region Public constructors

		public xx_SupportNotificationAttachment()
		{ 
		}

		public xx_SupportNotificationAttachment(string filePath, long size)
		{
			m_filePath = filePath;
			m_size = size;
			// The name is taken from the path only here; setting FilePath later does not update
			// FileName.
			m_fileName = Path.GetFileName(m_filePath);
		}

		#endregion

		#region Public properties

		public string FileName
		{
            get { return m_fileName; }
            set { m_fileName = value; }
		}
		public string FilePath
		{
            get { return m_filePath; }
            set { m_filePath = value; }
		}
        public long Size
		{
            get { return m_size; }
            set { m_size = value; }
		}

		#endregion
	}
}
