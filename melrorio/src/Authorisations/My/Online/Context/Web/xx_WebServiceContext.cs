/*
 * Licensing context for callers that supply credentials up front instead of being prompted.
 * AcquireLicense makes one request through xx_LicenseAPI with those credentials and returns the
 * server's success flag. Any server message key is translated through xx_MessageDictionary and
 * added to Messages, which the caller reads after the call.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using melrorio.Authorisations.My.Online.API;
using melrorio.Authorisations.My.Online.Models;

namespace melrorio.Authorisations.My.Online.Context.Web
{
    public class xx_WebServiceContext : xx_BaseContext
    {
        Models.xx_Credentials m_credentials;
        List<string> m_messages;

        public xx_WebServiceContext(My.Core.Models.xx_ApplicationInfo applicationInfo, string sessionId, Models.xx_Credentials credentials)
        : base(applicationInfo, sessionId)
        {
            m_credentials = credentials;
            m_messages = new List<string>();
        }

        public List<string> Messages
        {
            get
            {
                return m_messages;
            }
        }

        /// <summary>
        /// No retry: the credentials are fixed at construction, so a rejection is simply returned
        /// as false. A null response or result throws.
        /// </summary>
        internal override bool AcquireLicense()
        {
            xx_LicenseAPI licenseAPI = new xx_LicenseAPI(this);
            xx_WebAuthResponse response = licenseAPI.Acquire(m_credentials);
            if (response == null || response.Result == null)
            {
                throw new Exception("result was null!");
            }
            bool success = response.Result.Success;
            string serverMessageKey = response.Result.Message;

            if (!string.IsNullOrEmpty(serverMessageKey))
            {
                OnMessage(serverMessageKey);
            }

            return success;
        }

        /// <summary>
        /// Messages accumulate across calls on the same instance; keys with no text are dropped.
        /// </summary>
        internal override void OnMessage(string key)
        {
            My.Core.xx_MessageDictionary dictionary = new Core.xx_MessageDictionary();
            string message = dictionary.GetMessage(key);
            if (!string.IsNullOrEmpty(message))
            {
                m_messages.Add(message);
            }
        }

    }
}
