/*
 * Adapts the authorisation callbacks of xx_WebAuthContextBase to a Windows Forms desktop, mostly
 * by showing message boxes. The abstract context handles registration. It asks the base for a
 * registration host, opens a modal browser form that posts the request data to that host, and
 * writes a system-properties log after the form closes. If no host is returned, it reports the
 * failure instead. The standalone variant can suppress repeated server messages through a cache
 * shared by every standalone instance. The hardware-lock variant uses one lock number as its only
 * authorisation id and can ask the hosts, in order, for an auto-renew duration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using melrorio.Components;

namespace melrorio.Authorisations.Web.Context
{
	public abstract class xx_WebAuthDesktopContext : xx_WebAuthContextBase
	{
		public xx_WebAuthDesktopContext(int applicationNumber, string applicationVersion, string[] authorisationIds) :
			base(applicationNumber, applicationVersion, authorisationIds) { }

		internal override void OnRegisterRequired() {
			xx_WebAuthHost host = this.GetRegistrationHost();
			if (host != null)
			{
				// A fresh session id is created for each registration attempt and goes into the
				// posted request data together with the authorisation ids.
				Guid sessionId = Guid.NewGuid();
				Dictionary<string, string> postData = this.CreateRequestData(sessionId, this.AuthorisationIds);
				// string.Format puts nothing between the two parts, so any path separator must
				// already be at the end of host.Url.
				string uri = string.Format("{0}{1}", host.Url, REGISTRATIONFILENAME);

				xx_WebBrowserForm browserForm = new xx_WebBrowserForm();
				browserForm.Text = "Register";
				browserForm.Navigate(uri, postData);
				// ShowDialog blocks until the user closes the browser form, so the log file below
				// is written only after registration has ended.
				browserForm.ShowDialog();

				// The file name is a new GUID inside the app data folder, so each registration
				// attempt creates a separate file rather than overwriting an earlier one.
				xx_SystemPropertiesLog.CreateLogFile(Path.Combine(xx_Path.GetAppDataFolder(), Guid.NewGuid().ToString()));
			}
			else
			{
				xx_Debug.Fail("No new registrations allowed on host", 15303);

				MessageBox.Show(
					"New registrations are currently not allowed due to maintenance work on our servers or because the servers are blocked by a firewall/proxy. Please contact our helpdesk for assistance.",
					xx_Translate.Error,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1);
			}
		}
	}

	public class xx_WebAuthDesktopStandaloneContext : xx_WebAuthDesktopContext
	{
		/// <summary>
		/// Static, so all standalone contexts in the process share it: a message already shown by
		/// one caching instance is not shown again by another caching instance.
		/// </summary>
		private static xx_WebAuthMessageCache g_messageCache = new xx_WebAuthMessageCache();

		/// <summary>
		/// Set to true by the constructor; when false, server messages are shown every time and are
		/// never added to the cache.
		/// </summary>
		private bool m_cacheMessages;

		public xx_WebAuthDesktopStandaloneContext(int applicationNumber, string applicationVersion) :
			this(applicationNumber, applicationVersion, xx_WebAuthorisationId.GetIds()) { }

		public xx_WebAuthDesktopStandaloneContext(int applicationNumber, string applicationVersion, string[] authorisationIds) : 
			base(applicationNumber, applicationVersion, authorisationIds) {
			m_cacheMessages = true;
		}

		public bool CacheMessages
		{
			get { return m_cacheMessages; }
			set { m_cacheMessages = value; }
		}

		/// <summary>
		/// Only InvalidLicense and TechnicalIssues produce a dialog; any other error code returns
		/// without telling the user anything.
		/// </summary>
		internal override void OnAuthorisationInvalid(xx_WebAuthorisation.xx_WebAuthorisationErrorCodes errorCode) {
			switch (errorCode)
			{
				case xx_WebAuthorisation.xx_WebAuthorisationErrorCodes.InvalidLicense:
					{
						MessageBox.Show(
							string.Format("Could not authorise due to an invalid license. Please contact the helpdesk."),
							xx_Translate.Error,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
						break;
					}
				case xx_WebAuthorisation.xx_WebAuthorisationErrorCodes.TechnicalIssues:
					{
						MessageBox.Show(
							string.Format("Could not authorise due to technical issues. Please make sure that you have a working internet connection."),
							xx_Translate.Error,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
						break;
					}
			}
		}

		internal override void OnMessageFromServer(string message, string buyNowUrl) {
			// A message is shown when it is not yet cached or when caching is off. Contains and
			// Add each take the cache lock separately, so the check and the insert are not one
			// atomic step.
			if (!g_messageCache.Contains(message) || (!m_cacheMessages))
			{
                xx_WebAuthorisationMessageBox.Show(message, xx_Translate.Warning, buyNowUrl);

				if (m_cacheMessages)
				{
					g_messageCache.Add(message);
				}
			}
		}
	}

	public class xx_WebAuthDesktopHardwareLockContext : xx_WebAuthDesktopContext
	{
		/// <summary>
		/// Script name appended to each host URL when the duration is requested.
		/// </summary>
		private const string LOCKAUTORENEWDURATION = "lock_auto_renew_duration.php";

		/// <summary>
		/// The lock number becomes the single authorisation id as a decimal string, for example
		/// 1234 becomes "1234".
		/// </summary>
		public xx_WebAuthDesktopHardwareLockContext(int applicationNumber, string applicationVersion, int lockNumber) : base(applicationNumber, applicationVersion, new string[] { lockNumber.ToString() }) { }

		/// <summary>
		/// Returns 0 when no host gives a non-empty response or when the response does not
		/// deserialize into an object.
		/// </summary>
		public int GetLockAutoRenewDuration() {
			int lockAutoRenewDuration = 0;
			xx_WebAuthResponseAttempt responseAttempt = null;

			// Hosts are tried in their list order, and the loop stops at the first non-empty
			// response. If every host fails, responseAttempt keeps the result of the last host
			// tried.
			foreach (xx_WebAuthHost host in new xx_WebAuthHosts())
			{
				string uri = string.Format("{0}{1}", host.Url, LOCKAUTORENEWDURATION);
				responseAttempt = this.GetWebserviceResponse(uri, this.AuthorisationIds);
				if (responseAttempt != null && responseAttempt.Success)
					break;
			}

			// Success is checked again because the loop also ends when the list runs out without
			// any success.
			if (responseAttempt != null && responseAttempt.Success)
			{
				xx_WebAuthLockAutoRenewDuration lockAutoRenewDurationResponse = xx_Json.DeserializeObject<xx_WebAuthLockAutoRenewDuration>(responseAttempt.Response);
				if (lockAutoRenewDurationResponse != null)
				{
					lockAutoRenewDuration = xx_Convert.ToInt(lockAutoRenewDurationResponse.Duration);
				}
			}
			return lockAutoRenewDuration;
		}

		#region Overrides

		internal override void OnAuthorisationInvalid(xx_WebAuthorisation.xx_WebAuthorisationErrorCodes errorCode) {
			switch (errorCode)
			{
				case xx_WebAuthorisation.xx_WebAuthorisationErrorCodes.InvalidLicense:
					{
						MessageBox.Show(
							string.Format("Could not authorise due to an invalid license. Please contact the helpdesk."),
							xx_Translate.Error,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
						break;
					}
				case xx_WebAuthorisation.xx_WebAuthorisationErrorCodes.TechnicalIssues:
					{
						MessageBox.Show(
							string.Format("Could not authorise due to technical issues. Please make sure that you have a working internet connection."),
							xx_Translate.Error,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
						break;
					}
			}
		}

		/// <summary>
		/// Unlike the standalone context there is no cache, so every server message is shown.
		/// </summary>
		internal override void OnMessageFromServer(string message, string buyNowUrl) {
            xx_WebAuthorisationMessageBox.Show(message, xx_Translate.Warning, buyNowUrl);
		}

		#endregion // Overrides
	}
}
