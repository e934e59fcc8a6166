/*
 * Stores offline license entries in an encrypted file under the user's application-data folder and
 * answers whether a session holds a live license for an application. Entries are serialized to
 * JSON, AES-encrypted with the class's fixed key and IV, and written as UTF-16 text; reading
 * reverses these steps. Each read and write runs under a named Mutex built from the file path, so
 * separate processes do not interleave on the file. HasValidLicense loads the entries, lets
 * matching ones age themselves through Validate, and writes the whole list back so the day
 * deductions persist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using melrorio.Authorisations.My.Offline.Models;

namespace melrorio.Authorisations.My.Offline
{
    using My.Online;

    class xx_OfflineLicenseFile
    {
        private static string FOLDERNAME = @"pelvovan";
        private static string FILENAME = @"licenses.key";
        private static string ky = xx_Convert.Base64ToString("LICENSE_FILE_KEY_BASE64_PLACEHOLDER");
        private static string IV = xx_Convert.Base64ToString("LICENSE_FILE_IV_BASE64_PLACEHOLDER");

        /// <summary>
        /// Stops at the first matching entry that is still valid; every matching entry tried before
        /// it has already been aged. With no match the result is false.
        /// </summary>
        internal bool HasValidLicense(string sessionId, int applicationNumber)
        {
            bool hasValidLicense = false;
            xx_OfflineLicense[] licenses = GetLicenses();
            if (licenses != null)
            {
                foreach (xx_OfflineLicense license in licenses)
                {
                    if (license.SessionId == sessionId && license.ApplicationNumber == applicationNumber)
                    {
                        hasValidLicense = license.Validate();
                        if (hasValidLicense)
                        {
                            break;
                        }
                    }
                }
            }
            // Saving even when nothing matched keeps each aged lifespan and check date, so the
            // next check deducts only the new days.
            Save(licenses);
            return hasValidLicense;
        }

        /// <summary>
        /// Overwrites the whole file, so entries missing from the given array are gone afterwards.
        /// The folder is created first because WriteAllText fails when it does not exist.
        /// </summary>
        internal void Save(xx_OfflineLicense[] licenses)
        {
            string encryptedData = Encrypt(licenses);
            string licenseFilePath = GetFilePath();
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(licenseFilePath));
            Mutex mutex = new Mutex(false, GetFileMutexName(licenseFilePath));
            mutex.WaitOne();
            System.IO.File.WriteAllText(licenseFilePath, encryptedData, Encoding.Unicode);
            mutex.ReleaseMutex();
        }

        private string Encrypt(xx_OfflineLicense[] licenses)
        {
            string data = JsonConvert.SerializeObject(licenses);
            return xx_Crypto.EncryptAES(ky, IV, data);
        }

        private static xx_OfflineLicense[] Decrypt(string encryptedFileContent)
        {
            return xx_Json.DeserializeObject<List<xx_OfflineLicense>>(xx_Crypto.DecryptAES(ky, IV, encryptedFileContent)).ToArray();
        }

        /// <summary>
        /// Returns an empty array, not null, when the file is missing, empty or unreadable;
        /// failures are reported through xx_Debug.Fail instead of thrown.
        /// </summary>
        private My.Offline.Models.xx_OfflineLicense[] GetLicenses()
        {
            List<xx_OfflineLicense> licenses = new List<My.Offline.Models.xx_OfflineLicense>();

            try
            {
                string licenseFilePath = GetFilePath();

                string encryptedFileContents = string.Empty;
                // licenseFilePath is passed by ref, so FindFile may replace it with where the file
                // was found; the mutex name is then built from that path.
                if (My.Core.xx_Path.FindFile(ref licenseFilePath, System.IO.SearchOption.AllDirectories))
                {
                    Mutex mutex = new Mutex(false, GetFileMutexName(licenseFilePath));
                    mutex.WaitOne();
                    encryptedFileContents = System.IO.File.ReadAllText(licenseFilePath, Encoding.Unicode);
                    mutex.ReleaseMutex();
                }

                if (!string.IsNullOrEmpty(encryptedFileContents))
                {
                    xx_OfflineLicense[] cachedLicenses = Decrypt(encryptedFileContents);

                    if (cachedLicenses != null)
                    {
                        licenses.AddRange(cachedLicenses);
                    }
                }
            }
            catch(Exception e)
            {
                xx_Debug.Fail("Could not load license file cache", 6656446, e);
            }
            return licenses.ToArray();
        }

        private string GetFilePath()
        {
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), FOLDERNAME, FILENAME);
        }

        /// <summary>
        /// Named mutexes take no backslash outside a namespace prefix, so directory separators
        /// become underscores; equal paths give equal names and thus the same lock across
        /// processes.
        /// </summary>
        private static string GetFileMutexName(string fileName)
        {
            return fileName.Replace(System.IO.Path.DirectorySeparatorChar, '_');
        }
    }
}
