using System;
using System.Windows.Forms;

namespace melrorio
{
    /// <summary>
    /// Messages to the user about the database version
    /// </summary>
    public static class xx_Tell
    {
        private static string Versions(Version requiredVersion, Version currentVersion)
        {
            return string.Format("{0}: {1}\n{2}: {3}", xx_Translate.RequiredVersion, requiredVersion, xx_Translate.CurrentVersion, currentVersion);
        }

        public static string CreateDatabaseToNewForApplicationMessage(Version requiredVersion, Version currentVersion)
        {
            return string.Format("{0}\n\n{1}", xx_Translate.DatabaseToNewForApplication, Versions(requiredVersion, currentVersion));
        }

        public static void ShowDatabaseTooOldForApplication(Version requiredVersion, Version currentVersion)
        {
            MessageBox.Show(string.Format("{0}\n\n{1}\n\n{2}", xx_Translate.DatabaseTooOldForApplication, Versions(requiredVersion, currentVersion),
                xx_Translate.DatabaseUpdateRequiredToInstallTheLatestVersion), xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
