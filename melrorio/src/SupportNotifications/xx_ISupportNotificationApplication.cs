using System;
using System.Linq;

namespace melrorio.SupportNotifications
{
    /// <summary>
    /// Application details required to send a support notification.
    /// 
    /// This interface is defined to provide a support nnotification application.
    /// You could implement this manually or obtain the details from your calling
    /// application.
    /// </summary>
    public interface xx_ISupportNotificationApplication
    {
        /// <summary>
        /// Application Name
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Application Version
        /// </summary>
        string Version { get; }
        /// <summary>
        /// Contact Email for support or notification
        /// </summary>
        string Email { get; }
    }
}
