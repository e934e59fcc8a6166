/*
 * Reply from the license server, holding the echoed request and a result with a success flag and
 * message key. IsResponseAuthentic compares the echoed application number and session id with the
 * caller's, so a reply for another application or session can be told apart.
 */
using System;
using Newtonsoft.Json;
using melrorio.Authorisations.Web;

namespace melrorio.Authorisations.My.Online.Models
{
    class xx_WebAuthResponse
    {
        private xx_WebAuthRequest m_request;
        private xx_WebAuthResult m_result;

        [JsonProperty(PropertyName = "request")]
        internal xx_WebAuthRequest Request
        {
            get { return m_request; }
            set { m_request = value; }
        }
        [JsonProperty(PropertyName = "result")]
        internal xx_WebAuthResult Result
        {
            get { return m_result; }
            set { m_result = value; }
        }

        /// <summary>
        /// Needs Request to be set; true only when both values match.
        /// </summary>
        public bool IsResponseAuthentic(int applicationNumber, string sessionId)
        {
            return m_request.ApplicationNumber.Equals(applicationNumber) && m_request.SessionId == sessionId;
        }
    }
}
