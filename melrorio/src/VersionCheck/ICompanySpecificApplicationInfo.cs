namespace melrorio.VersionCheck
{
    /// <summary>
    /// Provides Company Specific Application Information needed for version check
    /// 
    /// This class is an extension of Assembly's information.
    /// You can either configure this object manually. Or, you can pull it from
    /// your parent application.
    /// </summary>
    public interface ICompanySpecificApplicationInfo : xx_IApplicationInfo
    {
        /// <summary>
        /// Company's name associated with the application
        /// </summary>
        string Company { get; }
    }
}
