/*
 * Outcome of one attempt to reach the license server: the raw response text or an error text.
 * Success depends only on Response being non-empty, so an attempt with both texts set still counts
 * as successful.
 */
using Newtonsoft.Json;

namespace melrorio.Authorisations.My.Online.Models
{
    class xx_WebAuthResponseAttempt
    {
        private string m_response;
        private string m_error;

        public xx_WebAuthResponseAttempt()
        {
        }

        public string Response
        {
            get { return m_response; }
            set { m_response = value; }
        }

        public string Error
        {
            get { return m_error; }
            set { m_error = value; }
        }

        public bool Success
        {
            get { return !string.IsNullOrEmpty(m_response); }
        }
    }
}
