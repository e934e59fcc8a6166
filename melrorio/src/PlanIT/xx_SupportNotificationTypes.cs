namespace melrorio.PlanIT
{
    /// <summary>
    /// represents an enum of different types of requests and messages
    /// </summary>
    public enum xx_SupportNotificationTypes
    {
        /// <summary>
        /// encountered en error
        /// </summary>
        Error = 0,

        /// <summary>
        /// request for assistence, suggestions, or feature request
        /// </summary>
        Request = 1,

        /// <summary>
        /// other request other than an error or a request for assistence, suggestions, or feature request
        /// </summary>
        Other = 2
    }
}
