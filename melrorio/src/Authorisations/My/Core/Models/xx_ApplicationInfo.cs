namespace melrorio.Authorisations.My.Core.Models
{
    public class xx_ApplicationInfo : melrorio.VersionCheck.xx_ApplicationInfo
    {
        public xx_ApplicationInfo(string fileName, int applicationNumber)
            : base(fileName, applicationNumber)
        {
        }
    }
}
