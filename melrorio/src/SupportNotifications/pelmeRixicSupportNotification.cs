using System;

namespace melrorio.SupportNotifications
{
  /// <summary>
  /// A generic implementation of the <code>SupportNotifications.xx_ISupportNotificationApplication</code> interface.
  /// </summary>
  /// <module>melrorio</module>
  class pelmeRixicSupportNotification : xx_ISupportNotificationApplication
  {
    private String m_email;
    private String m_appName;
    private String m_version;

    /// <summary>
    /// Leaves all three fields null, so Name, Version and Email return null until set through the
    /// other constructor.
    /// </summary>
    public pelmeRixicSupportNotification()
    {
    }

    /// <summary>
    /// Values are stored as given, with no checks; null arguments pass straight through to the
    /// properties.
    /// </summary>
    public pelmeRixicSupportNotification(String email, String appName, String version)
    {
      m_email = email;
      m_appName = appName;
      m_version = version;
    }

    /// <summary>
    /// See the interface.
    /// </summary>
    public string Name
    {
      get { return m_appName; }
    }

    /// <summary>
    /// See the interface.
    /// </summary>
    public string Version
    {
      get { return m_version; }
    }

    /// <summary>
    /// See the interface.
    /// </summary>
    public string Email
    {
      get { return m_email; }
    }

  }
}
