using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace melrorio.Components
{
	public class xx_WebBrowserForm : Form
	{
		private WebBrowser m_browser;

		public xx_WebBrowserForm()
		{
			this.ClientSize = new Size(800, 600);
			this.StartPosition = FormStartPosition.CenterScreen;
			m_browser = new WebBrowser();
			m_browser.Dock = DockStyle.Fill;
			this.Controls.Add(m_browser);
		}

		public void Navigate(string uri, Dictionary<string, string> postData)
		{
			List<string> fields = new List<string>();
			foreach (KeyValuePair<string, string> item in postData)
			{
				fields.Add(string.Format("{0}={1}", HttpUtility.UrlEncode(item.Key), HttpUtility.UrlEncode(item.Value)));
			}
			m_browser.Navigate(uri, string.Empty, Encoding.UTF8.GetBytes(string.Join("&", fields.ToArray())),
				"Content-Type: application/x-www-form-urlencoded" + Environment.NewLine);
		}
	}
}
