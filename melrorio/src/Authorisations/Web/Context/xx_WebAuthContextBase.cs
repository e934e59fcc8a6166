using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace melrorio.Authorisations.Web.Context
{
	public abstract class xx_WebAuthContextBase
	{
		protected const string REGISTRATIONFILENAME = "register.php";

		private int m_applicationNumber;
		private string m_applicationVersion;
		private string[] m_authorisationIds;

		public xx_WebAuthContextBase(int applicationNumber, string applicationVersion, string[] authorisationIds) {
			m_applicationNumber = applicationNumber;
			m_applicationVersion = applicationVersion;
			m_authorisationIds = authorisationIds;
		}

		public int ApplicationNumber
		{
			get { return m_applicationNumber; }
		}

		public string[] AuthorisationIds
		{
			get { return m_authorisationIds; }
		}

		internal abstract void OnRegisterRequired();

		internal abstract void OnAuthorisationInvalid(xx_WebAuthorisation.xx_WebAuthorisationErrorCodes errorCode);

		internal abstract void OnMessageFromServer(string message, string buyNowUrl);

		internal xx_WebAuthHost GetRegistrationHost() {
			foreach (xx_WebAuthHost host in new xx_WebAuthHosts())
			{
				if (host.AllowNewRegistration)
				{
					return host;
				}
			}
			return null;
		}

		internal Dictionary<string, string> CreateRequestData(Guid sessionId, string[] authorisationIds) {
			Dictionary<string, string> data = new Dictionary<string, string>();
			data.Add("authorisation_ids", string.Join(";", authorisationIds));
			data.Add("application_number", m_applicationNumber.ToString());
			data.Add("application_version", m_applicationVersion);
			data.Add("session_id", sessionId.ToString());
			return data;
		}

		internal xx_WebAuthResponseAttempt GetWebserviceResponse(string uri, string[] authorisationIds) {
			xx_WebAuthResponseAttempt attempt = new xx_WebAuthResponseAttempt();
			NameValueCollection values = new NameValueCollection();
			foreach (KeyValuePair<string, string> item in this.CreateRequestData(attempt.SessionId, authorisationIds))
			{
				values.Add(item.Key, item.Value);
			}
			try
			{
				using (WebClient client = new WebClient())
				{
					attempt.Response = Encoding.UTF8.GetString(client.UploadValues(uri, "POST", values));
				}
			}
			catch (Exception ex)
			{
				attempt.Error = ex.Message;
				xx_Debug.Fail("Authorisation request to {0} failed", 15301, ex, uri);
			}
			return attempt;
		}
	}
}
