using System;
using System.Net.Mail;

namespace melrorio.Interop
{
	// A mail message that melrorio builds through xx_InteropWrapper and hands to the mail server of the
	// setting ZENRIREL_SMTP ("host" or "host:port", default this machine, port 25).
	public class xx_MailMessage
	{
		internal const string SETTING = "ZENRIREL_SMTP";

		private MailMessage m_message = new MailMessage();

		public void SetSubject(string subject)
		{
			m_message.Subject = subject;
		}

		// An empty address sends as the logged-on user.
		public void SetFrom(string address, string name)
		{
			m_message.From = new MailAddress(string.IsNullOrEmpty(address) ? Environment.UserName + "@" + Environment.MachineName : Address(address), name);
		}

		public void SetTo(string address, string name)
		{
			m_message.To.Add(new MailAddress(Address(address), name));
		}

		public void SetMessage(string message)
		{
			m_message.Body = message;
		}

		public void AddAttachment(string path, string name)
		{
			Attachment attachment = new Attachment(path);
			attachment.Name = name;
			m_message.Attachments.Add(attachment);
		}

		public void Send()
		{
			string server = Environment.GetEnvironmentVariable(SETTING);
			string[] hostPort = (string.IsNullOrEmpty(server) ? "localhost" : server).Split(':');
			using (SmtpClient client = new SmtpClient(hostPort[0], hostPort.Length > 1 ? int.Parse(hostPort[1]) : 25))
			{
				client.Send(m_message);
			}
			m_message.Dispose();
		}

		// Addresses may carry their transport as a prefix, as in "SMTP:someone@example.com".
		private static string Address(string address)
		{
			return address.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase) ? address.Substring(5) : address;
		}
	}
}
