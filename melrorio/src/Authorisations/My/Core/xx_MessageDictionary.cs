using System.Collections.Generic;

namespace melrorio.Authorisations.My.Core
{
    public class xx_MessageDictionary
    {
        private Dictionary<string, string> m_messages;

        public xx_MessageDictionary()
        {
            m_messages = new Dictionary<string, string>();
            m_messages.Add("INVALID_CREDENTIALS", "The username or password is not valid. Please log in again.");
        }

        public string GetMessage(string key)
        {
            string message;
            if (string.IsNullOrEmpty(key) || !m_messages.TryGetValue(key, out message))
            {
                message = key;
            }
            return message;
        }
    }
}
