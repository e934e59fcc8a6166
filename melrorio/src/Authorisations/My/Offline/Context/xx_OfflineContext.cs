using melrorio.Authorisations.My.Core.Context.Desktop;

namespace melrorio.Authorisations.My.Offline.Context
{
    public class xx_OfflineContext : xx_BaseContext
    {
        public xx_OfflineContext(Core.Models.xx_ApplicationInfo applicationInfo)
            : base(applicationInfo, xx_SessionId.GetId())
        {
        }

        internal override bool AcquireLicense()
        {
            return new xx_OfflineLicenseFile().HasValidLicense(SessionId, ApplicationInfo.ApplicationNumber);
        }
    }
}
