using System;

namespace melrorio
{
    public enum xx_DbMaintenanceExceptionType
    {
        Unknown,
        DatabaseTooOld,
        DatabaseToNew,
        UpdateCanceled
    }

    /// <summary>
    /// Thrown by the database maintenance when the database version does not fit the application or its update fails
    /// </summary>
    public class xx_DbMaintenanceException : Exception
    {
        private xx_DbMaintenanceExceptionType m_type;
        private Version m_requiredVersion;
        private Version m_currentVersion;

        public xx_DbMaintenanceException(xx_DbMaintenanceExceptionType type, Version requiredVersion, Version currentVersion)
            : base(string.Format("{0}: required version {1}, current version {2}", type, requiredVersion, currentVersion))
        {
            m_type = type;
            m_requiredVersion = requiredVersion;
            m_currentVersion = currentVersion;
        }

        public xx_DbMaintenanceExceptionType Type { get { return m_type; } }
        public Version RequiredVersion { get { return m_requiredVersion; } }
        public Version CurrentVersion { get { return m_currentVersion; } }
    }
}
