using System;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using melrorio.Authorisations.My.Online.Models;

namespace melrorio.Authorisations.My.Online.API
{
    class xx_LicenseAPI
    {
        private const string ACQUIRE = "api/license/acquire";

        private xx_BaseContext m_context;

        public xx_LicenseAPI(xx_BaseContext context)
        {
            m_context = context;
        }

        internal xx_WebAuthResponse Acquire(xx_Credentials credentials)
        {
            xx_WebAuthRequest request = new xx_WebAuthRequest();
            request.Username = credentials.Username;
            request.Password = credentials.Password;
            request.ApplicationNumber = m_context.ApplicationInfo.ApplicationNumber;
            request.ApplicationVersion = m_context.ApplicationInfo.ApplicationVersion.ToString();
            request.SessionId = m_context.SessionId;

            xx_WebAuthResponseAttempt attempt = new xx_WebAuthResponseAttempt();
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    client.Encoding = Encoding.UTF8;
                    attempt.Response = client.UploadString(xx_ServerUrl.Get(ACQUIRE), "POST", JsonConvert.SerializeObject(request));
                }
            }
            catch (Exception e)
            {
                attempt.Error = e.Message;
                xx_Debug.Fail("License request failed", 894653, e);
            }

            xx_WebAuthResponse response = null;
            if (attempt.Success)
            {
                response = xx_Json.DeserializeObject<xx_WebAuthResponse>(attempt.Response);
                if (response != null && (response.Request == null || !response.IsResponseAuthentic(request.ApplicationNumber, request.SessionId)))
                {
                    response = null;
                }
            }
            return response;
        }
    }
}
