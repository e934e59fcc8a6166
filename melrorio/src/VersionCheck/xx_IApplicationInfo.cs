using System;

namespace melrorio.VersionCheck
{
    /// <summary>
    /// Implementation of the Assembly's information.
    /// 
    /// This information is used for version checking.
    /// This interface must be implemented to allow you to identify the assembly's information.
    /// </summary>
    public interface xx_IApplicationInfo
    {
        /// <summary>
        /// Unique Assigned Application Number
        /// </summary>
        int ApplicationNumber { get; }

        /// <summary>
        /// Application Version
        /// </summary>
        Version ApplicationVersion { get; }
    }
}
