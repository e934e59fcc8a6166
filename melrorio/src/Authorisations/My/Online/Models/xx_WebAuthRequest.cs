/*
 * Request data for licensing: the credentials, the application number and version, and the session
 * id. The server's reply carries it back inside xx_WebAuthResponse, where the application number
 * and session id are compared with the caller's. Each JsonProperty attribute fixes the JSON name,
 * so renaming a C# property leaves the serialized names unchanged.
 */
using Newtonsoft.Json;

namespace melrorio.Authorisations.My.Online.Models
{
    class xx_WebAuthRequest
    {
        private string m_username;
        private string m_password;
        private int m_applicationNumber;
        private string m_applicationVersion;
        private string m_sessionId;

        [JsonProperty(PropertyName = "Username")]
        public string Username
        {
            get { return m_username; }
            set { m_username = value; }
        }
        [JsonProperty(PropertyName = "Password")]
        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }
        [JsonProperty(PropertyName = "ApplicationNumber")]
        public int ApplicationNumber
        {
            get { return m_applicationNumber; }
            set { m_applicationNumber = value; }
        }
        [JsonProperty(PropertyName = "ApplicationVersion")]
        public string ApplicationVersion
        {
            get { return m_applicationVersion; }
            set { m_applicationVersion = value; }
        }
        [JsonProperty(PropertyName = "SessionId")]
        public string SessionId
        {
            get { return m_sessionId; }
            set { m_sessionId = value; }
        }
    }
}
