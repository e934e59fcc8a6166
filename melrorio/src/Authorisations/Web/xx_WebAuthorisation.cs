using System;
using System.Collections.Generic;
using melrorio.Authorisations.Web.Context;

namespace melrorio.Authorisations.Web
{
	public class xx_WebAuthorisation
	{
		public enum xx_WebAuthorisationErrorCodes
		{
			InvalidLicense,
			TechnicalIssues,
			RegistrationRequired
		}

		private const string AUTHORISATIONFILENAME = "authorise.php";

		private static xx_WebAuthMemoryBuffer g_memoryBuffer;

		public static bool Validate(xx_WebAuthContextBase context) {
			if (g_memoryBuffer == null)
			{
				g_memoryBuffer = new xx_WebAuthMemoryBuffer();
			}
			if (g_memoryBuffer.IsBuffered(context.ApplicationNumber, context.AuthorisationIds))
			{
				return true;
			}

			xx_WebAuthResponseAttempt attempt = null;
			foreach (xx_WebAuthHost host in new xx_WebAuthHosts())
			{
				attempt = context.GetWebserviceResponse(string.Format("{0}{1}", host.Url, AUTHORISATIONFILENAME), context.AuthorisationIds);
				if (attempt.Success)
					break;
			}

			bool valid = false;
			string message = null;
			if (attempt == null || !attempt.Success)
			{
				valid = xx_WebAuthGraceFileFunctions.IsFileBuffered(context);
				message = valid ? "Server not reachable, grace period" : "Server not reachable";
				if (!valid)
				{
					context.OnAuthorisationInvalid(xx_WebAuthorisationErrorCodes.TechnicalIssues);
				}
			}
			else
			{
				xx_WebAuthResponse response = xx_Json.DeserializeObject<xx_WebAuthResponse>(attempt.Response);
				if (response == null || response.Request == null || response.Result == null ||
					!response.IsResponseAuthentic(context.ApplicationNumber, context.AuthorisationIds, attempt.SessionId))
				{
					message = "Response not authentic";
					context.OnAuthorisationInvalid(xx_WebAuthorisationErrorCodes.InvalidLicense);
				}
				else
				{
					xx_WebAuthResult result = response.Result;
					message = result.Message;
					if (!string.IsNullOrEmpty(message))
					{
						context.OnMessageFromServer(message, result.BuyNowUrl);
					}
					if (!result.Registered)
					{
						context.OnRegisterRequired();
						context.OnAuthorisationInvalid(xx_WebAuthorisationErrorCodes.RegistrationRequired);
					}
					else if (!result.Success)
					{
						context.OnAuthorisationInvalid(xx_WebAuthorisationErrorCodes.InvalidLicense);
					}
					else
					{
						valid = true;
						g_memoryBuffer.Add(context.ApplicationNumber, context.AuthorisationIds);
						UpdateGraceFile(context, result.OfflineAuthBufferDuration);
					}
				}
			}

			xx_WebAuthProtectionHistory.Log(context.ApplicationNumber, context.AuthorisationIds, valid, message);
			return valid;
		}

		private static void UpdateGraceFile(xx_WebAuthContextBase context, int duration) {
			xx_WebAuthGraceFile file = xx_WebAuthGraceFileFunctions.GetGraceFile() ?? new xx_WebAuthGraceFile();
			xx_WebAuthGraceFileApplication application = file.GetApplication(context.ApplicationNumber);
			if (application == null)
			{
				application = new xx_WebAuthGraceFileApplication();
				application.ApplicationNumber = context.ApplicationNumber;
				file.Applications.Add(application);
			}
			application.AuthorisationIds = new List<string>(context.AuthorisationIds);
			application.Counter = duration;
			application.StartDate = DateTime.Now.ToUniversalTime().Date;
			xx_WebAuthGraceFileFunctions.SetGraceFile(file);
		}
	}
}
