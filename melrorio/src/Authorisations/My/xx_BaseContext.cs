namespace melrorio.Authorisations.My
{
    public abstract class xx_BaseContext
    {
        private Core.Models.xx_ApplicationInfo m_applicationInfo;
        private string m_sessionId;

        public xx_BaseContext(Core.Models.xx_ApplicationInfo applicationInfo, string sessionId)
        {
            m_applicationInfo = applicationInfo;
            m_sessionId = sessionId;
        }

        public Core.Models.xx_ApplicationInfo ApplicationInfo
        {
            get { return m_applicationInfo; }
        }

        public string SessionId
        {
            get { return m_sessionId; }
        }

        internal abstract bool AcquireLicense();

        internal virtual void OnMessage(string messageKey)
        {
        }
    }
}
