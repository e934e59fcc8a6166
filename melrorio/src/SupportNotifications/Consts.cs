namespace melrorio.SupportNotifications
{
    /// <summary>
    /// Represents how you want to deliver the support notifcation
    /// </summary>
    public enum xx_SupportNoticifactionDeliveryMethod
    {
        /// <summary>
        /// email it
        /// </summary>
        Email,

        /// <summary>
        /// store it locally
        /// </summary>
        StoreLocally
    }

    /// <summary>
    /// represents an enum of different types of requests and messages
    /// </summary>
    public enum xx_SupportNotificationTypes
    {
        /// <summary>
        /// encountered an error
        /// </summary>
        Error = 0,

        /// <summary>
        /// request for assistance, suggestions, or feature request
        /// </summary>
        Request = 1,

        /// <summary>
        /// any other kind of notification
        /// </summary>
        Other = 2
    }
}
