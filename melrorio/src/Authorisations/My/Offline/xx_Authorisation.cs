/*
 * Entry points for offline licensing: Validate defers to the context's AcquireLicense, while
 * Create checks an activation code against the session id, decodes its entries and writes them to
 * the license file, replacing what the file held before.
 */
using System;
using System.Text;
using melrorio.Authorisations.My.Offline.Context;
using melrorio.Authorisations.My.Offline.Models;

namespace melrorio.Authorisations.My.Offline
{
    public class xx_Authorisation
    {
        public static bool Validate(xx_BaseContext wAuth)
        {
            return wAuth.AcquireLicense();
        }

        public static void Create(string sessionId, string activationCode)
        { 
            xx_OfflineLicenseFile licenseFile = new xx_OfflineLicenseFile();
            // Throws on any failed check, so nothing is saved for a rejected code.
            xx_ActivationCode.Validate(sessionId, activationCode);
            xx_OfflineLicense[] licenses = xx_ActivationCode.Convert(activationCode);
            licenseFile.Save(licenses);
        }
    }
}
