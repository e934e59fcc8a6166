namespace melrorio.Authorisations.My.Online.Models
{
    public class xx_Credentials
    {
        private string m_username;
        private string m_password;

        public xx_Credentials(string username, string password)
        {
            m_username = username;
            m_password = password;
        }

        public string Username
        {
            get { return m_username; }
        }

        public string Password
        {
            get { return m_password; }
        }
    }
}
