/*
 * Collects authorisation outcomes for a web application instead of showing dialogs. Error texts
 * and server messages are appended in arrival order to one list, and a registration request only
 * sets a flag. Callers read Messages and RegistrationRequired after authorisation has run. Nothing
 * is ever removed from the list, so messages from every earlier check on the same instance remain.
 */
using System.Collections.Generic;

namespace melrorio.Authorisations.Web.Context
{
	public class xx_WebAuthWebAppContext : xx_WebAuthContextBase
	{
		private List<string> m_messages;
		private bool m_registrationRequired;

		public xx_WebAuthWebAppContext(int applicationNumber, string applicationVersion, string[] authorisationIds) :
			base(applicationNumber, applicationVersion, authorisationIds) {

			m_registrationRequired = false;
			m_messages = new List<string>();
		}

		/// <summary>
		/// Every error code adds a text here, including codes without a case of their own, which
		/// fall to the generic default message.
		/// </summary>
		internal override void OnAuthorisationInvalid(xx_WebAuthorisation.xx_WebAuthorisationErrorCodes errorCode) {
			switch (errorCode)
			{
				case xx_WebAuthorisation.xx_WebAuthorisationErrorCodes.InvalidLicense:
					{
						this.m_messages.Add("Could not authorise due to an invalid license. Please contact the helpdesk.");
						break;
					}
				case xx_WebAuthorisation.xx_WebAuthorisationErrorCodes.TechnicalIssues:
					{
						this.m_messages.Add("Could not authorise due to technical issues. Please make sure that you have a working internet connection.");
						break;
					}
				case xx_WebAuthorisation.xx_WebAuthorisationErrorCodes.RegistrationRequired:
					{
						this.m_messages.Add("Could not authorise because the registration has not been completed");
						break;
					}
				default:
					{
						this.m_messages.Add("Authorisation invalid");
						break;
					}
			}
		}

		internal override void OnRegisterRequired() {
			m_registrationRequired = true;
		}

		internal override void OnMessageFromServer(string message, string buyNowUrl) {
			m_messages.Add(message);
		}

		public string[] Messages
		{
			get
			{
				// ToArray returns a new array, so callers cannot change the internal list through
				// this property.
				return this.m_messages.ToArray();
			}
		}

		public bool RegistrationRequired
		{
			get { return m_registrationRequired; }
		}
	}
}
