namespace melrorio.VersionCheck
{
    /// <summary>
    /// Represents the version status of the property being checked
    /// </summary>
    public enum VersionStatus
    {
        /// <summary>
        /// Not been checked
        /// </summary>
        NotChecked = 0,

        /// <summary>
        /// errored out during the process
        /// </summary>
        Error = 1,

        /// <summary>
        /// Currently in the process
        /// </summary>
        Checking = 2,

        /// <summary>
        /// this property is up to date
        /// </summary>
        UpToDate = 3,

        /// <summary>
        /// this property is outdated
        /// </summary>
        OutOfDate = 4
    }
}
