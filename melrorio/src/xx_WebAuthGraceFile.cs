/*
 * Keeps a per-machine allowance of days for each application number. Each entry has an
 * authorisation id list, a day counter and a start date. The record is serialised to JSON,
 * scrambled and written to a file whose name and key come from the Windows product key and machine
 * name. A SHA1 checksum of the stored text goes to the registry, and validation fails when that
 * checksum or the file timestamps do not check out. IsFileBuffered drives the flow: GetGraceFile
 * loads the record, GetApplication finds the entry, and Validate charges elapsed days, drops
 * failed entries and saves through SetGraceFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Newtonsoft.Json;
using System.Threading;

namespace melrorio
{
    #region xx_WebAuthGraceFile
    internal class xx_WebAuthGraceFile
    {
        private List<xx_WebAuthGraceFileApplication> m_applications;

        public xx_WebAuthGraceFile()
        {
            m_applications = new List<xx_WebAuthGraceFileApplication>();
        }

        public List<xx_WebAuthGraceFileApplication> Applications { get { return m_applications; } set { m_applications = value; } }

        /// <summary>
        /// Scans the list in order and returns the first entry with the matching number. It returns
        /// null when none matches or the list is empty, and a later duplicate is never returned.
        /// </summary>
        public xx_WebAuthGraceFileApplication GetApplication(int applicationNumber)
        {
            xx_WebAuthGraceFileApplication returnValue = null;
            foreach (xx_WebAuthGraceFileApplication application in m_applications)
            {
                if (application.ApplicationNumber == applicationNumber)
                {
                    returnValue = application;
                    break;
                }
            }
            return returnValue;
        }
    }
    #endregion xx_WebAuthGraceFile

    #region xx_WebAuthGraceFileApplication
    internal class xx_WebAuthGraceFileApplication
    {
        private int m_applicationNumber;
        private List<string> m_authorisationIds;
        /// <summary>
        /// Remaining days; Validate treats zero or less as expired.
        /// </summary>
        private int m_counter;
        /// <summary>
        /// The last UTC day the counter was charged for; only its date part is used.
        /// </summary>
        private DateTime m_startDate;

        public xx_WebAuthGraceFileApplication()
        {
            m_authorisationIds = new List<string>();
            m_counter = 0;
        }

        public int ApplicationNumber { get { return m_applicationNumber; } set { m_applicationNumber = value; } }

        public List<string> AuthorisationIds { get { return m_authorisationIds; } set { m_authorisationIds = value; } }

        public int Counter { get { return m_counter; } set { m_counter = value; } }

        public DateTime StartDate { get { return m_startDate; } set { m_startDate = value; } }

        /// <summary>
        /// Returns true only when the number matches, one authorisation id matches, both integrity
        /// checks pass and the counter stays positive after charging the UTC days since StartDate.
        /// Example: with counter 5 and StartDate three days back, the counter becomes 2, StartDate
        /// moves to today and the result is true. A future StartDate zeroes the counter instead. A
        /// false result removes this entry from file, and any change to the counter or list saves
        /// file again.
        /// </summary>
        public bool Validate(int applicationNumber, string[] authorisationIds, xx_WebAuthGraceFile file)
        {
            bool returnValue = false;
            bool refreshFile = false;
            if (m_applicationNumber == applicationNumber && HasValidComputerIds(authorisationIds))
            {
                // Dates are compared as UTC calendar days, so the counter drops once per UTC
                // midnight crossed, whatever the local time zone.
                DateTime toDay = DateTime.Now;
                toDay = toDay.ToUniversalTime();
                DateTime today = toDay.Date;
                DateTime startDate = m_startDate.Date;
                if (xx_WebAuthGraceFileFunctions.ValidateCheckSum() && xx_WebAuthGraceFileFunctions.ValidateGraceFileDateTime())
                { 
                    if (!startDate.Equals(today))
                    {
                        if (startDate > today)
                        {
                            m_counter = 0;
                        }
                        else
                        {
                            TimeSpan diff = today - startDate;
                            m_counter -= diff.Days;
                        }
                        m_startDate = today;
                        refreshFile = true;
                     }
                    // On the same day no charge is made and nothing is rewritten, so repeated
                    // calls within a day leave the counter unchanged.
                    returnValue = (m_counter > 0);
                }
            }
            // The class does not override Equals, so Contains and Remove use reference equality
            // and only this exact instance is removed.
            if (!returnValue && file.Applications.Contains(this))
            {
                file.Applications.Remove(this);
                refreshFile = true;
            }
            if (refreshFile)
            {
                xx_WebAuthGraceFileFunctions.SetGraceFile(file);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns true when any id in currentComputerIds equals any stored id by ordinal
        /// comparison, and false when either list is empty. The break leaves only the inner loop,
        /// but returnValue stays true once set.
        /// </summary>
        private bool HasValidComputerIds(string[] currentComputerIds)
        {
            bool returnValue = false;
            foreach (string currentComputerId in currentComputerIds)
            {
                foreach (string graceFileComputerId in m_authorisationIds)
                {
                    if (graceFileComputerId.Equals(currentComputerId))
                    {
                        returnValue = true;
                        break;
                    }
                }
            }
            return returnValue;

        }
    }
    #endregion xx_WebAuthGraceFileApplication

    #region xx_WebAuthGraceFileFunctions
    internal static class xx_WebAuthGraceFileFunctions
    {
        private static String CATEGORYKEY = "Defaults";
        private static String CHECKSUMKEY = "DefaultFontFamily";
        private static String BOOTSTATFILENAME = "JVdJTkRJUiVcXGJvb3RzdGF0LmRhdA==";

        /// <summary>
        /// The file name is the SHA1 text of the product key followed by the machine name. A given
        /// machine therefore always maps to the same file in a fixed folder under the roaming
        /// application data directory.
        /// </summary>
        internal static String GetFileName()
        {
            String myWindowsProductKey = xx_SystemProperties.WindowsProductKey;
            String myMachineName = System.Environment.MachineName;
            String mySource = String.Format("{0}{1}", myWindowsProductKey, myMachineName);
            String fileName = xx_Crypto.SHA1(mySource);
            return Path.Combine(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "i-Theses"), fileName);
        }

        /// <summary>
        /// Backslash has a special meaning in named mutex names, so path separators become
        /// underscores. This lets the full path serve as one mutex name across processes.
        /// </summary>
        private static String GetFileMutexName(String fileName)
        {
            return fileName.Replace(Path.DirectorySeparatorChar, '_');
        }
     
        /// <summary>
        /// Delete errors are ignored. Clearing the registry checksum afterwards means a later
        /// ValidateCheckSum compares the hash of empty content plus machine name against an empty
        /// string and fails.
        /// </summary>
        internal static void RemoveGraceFile()
        {
            String fileName = GetFileName();
            try
            {
                File.Delete(fileName);
            }
            catch
            {
            }
            //Clear the checksum
            xx_Registry myReg = new xx_Registry(CATEGORYKEY);
            myReg.WriteString(CHECKSUMKEY, String.Empty, true);
        }

        internal static void SetGraceFile(xx_WebAuthGraceFile file)
        {
            String fileName = GetFileName();
            try
            {
                String folder = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
            }
            catch
            {
            }
            //Create the file contents
            String myFileContent = JsonConvert.SerializeObject(file);
            // The key is the hash code of the same product key and machine text used for the file
            // name. GetGraceFile must derive an identical key to read the file back.
            int KEY = String.Format("{0}{1}", xx_SystemProperties.WindowsProductKey, System.Environment.MachineName).GetHashCode();
            String encryptedFile = xx_Crypto.Scramble(myFileContent, KEY);
            //Save the checksum
            String myCheckSum = GetCheckSum(encryptedFile);
            xx_Registry myReg = new xx_Registry(CATEGORYKEY);
            // The checksum is stored before the file is written. A reader between the two steps
            // therefore sees a checksum that does not match the older file.
            myReg.WriteString(CHECKSUMKEY, myCheckSum, true);
            //Multithreading control
            Mutex myMutex = new Mutex(false, GetFileMutexName(fileName));
            // Locking on the path-derived name serialises this write with GetFileContent in any
            // thread or process that builds the same name.
            myMutex.WaitOne();
            //Save the grace file
            File.WriteAllText(fileName, encryptedFile, Encoding.Unicode);
            myMutex.ReleaseMutex();
        }

        private static String GetCheckSum(string fileContent)
        {
            // The checksum covers the stored scrambled text plus the machine name, so a file and
            // registry value copied to another machine fail the check.
            return xx_Crypto.SHA1(string.Format("{0}{1}", fileContent, System.Environment.MachineName));
        }

        /// <summary>
        /// Returns null when the file is absent or empty, or when the decrypted text fails to
        /// deserialise; any parse exception is swallowed.
        /// </summary>
        internal static xx_WebAuthGraceFile GetGraceFile()
        {
            xx_WebAuthGraceFile returnValue = null;
            String fileContent = GetFileContent();
            if (!String.IsNullOrEmpty(fileContent))
            {
                int KEY = String.Format("{0}{1}", xx_SystemProperties.WindowsProductKey, System.Environment.MachineName).GetHashCode(); 
                String plainContent = xx_Crypto.Decrypt(fileContent, KEY);
                try
                {
                    returnValue = xx_Json.DeserializeObject<xx_WebAuthGraceFile>(plainContent);
                }
                catch
                {
                }
            }
            return returnValue;
        }

        private static String GetFileContent()
        {
            String returnValue = String.Empty;
            String fileName = GetFileName();
            // FindFile takes the path by reference, so the mutex name and the read both use
            // whatever path it leaves in fileName.
            if (xx_Path.FindFile(ref fileName, SearchOption.AllDirectories))
            {
                //Multithreading control
                Mutex myMutex = new Mutex(false, GetFileMutexName(fileName));
                myMutex.WaitOne();
                returnValue = File.ReadAllText(fileName, Encoding.Unicode);
                myMutex.ReleaseMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Rereads the file and compares its checksum with the registry value. A missing file is
        /// hashed as empty text, which does not match a checksum saved for real content.
        /// </summary>
        internal static bool ValidateCheckSum()
        {
            String myCheckSum = GetCheckSum(GetFileContent());
            xx_Registry myReg = new xx_Registry(CATEGORYKEY);
            String savedCheckSum = myReg.ReadString(CHECKSUMKEY, String.Empty);
            return myCheckSum.Equals(savedCheckSum);
        }

        internal static bool ValidateGraceFileDateTime()
        {
            bool returnValue = false; 
            DateTime toDay = DateTime.Now.ToUniversalTime();
            // The three-minute allowance lets a file stamped slightly ahead of the clock pass. A
            // file written at 10:05 UTC with the clock at 10:03 gives 10:06 ≥ 10:05 and passes; a
            // clock at 10:00 gives 10:03 and fails.
            toDay = toDay.AddMinutes(3);
            String fileName = GetFileName();
            if (!String.IsNullOrEmpty(fileName))
            {
                // File.GetLastWriteTimeUtc returns the 1601 file-time origin for a missing file,
                // so an absent grace file passes this step.
                DateTime fileModified = File.GetLastWriteTimeUtc(fileName);
                returnValue = toDay >= fileModified;
            }
            if (returnValue)
            {
                try
                {
                    // A second file, named by the encoded constant, gets the same timestamp test
                    // when it exists. If that throws, the failure is logged and the earlier true
                    // result is kept.
                    String bootFileName = xx_Convert.Base64ToString(BOOTSTATFILENAME);
                    if (File.Exists(bootFileName))
                    {
                        DateTime bootModified = File.GetLastWriteTimeUtc(bootFileName);
                        returnValue = toDay >= bootModified;
                    }
                }
                catch (Exception bootEx)
                {
                    xx_Debug.Fail("ValidateGraceFileDateTime failed", 15309, bootEx);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns false when no grace file loads or it has no entry for auth.ApplicationNumber;
        /// otherwise it returns Validate's result. Validate may rewrite or shrink the file as a
        /// side effect.
        /// </summary>
        internal static bool IsFileBuffered(Authorisations.Web.Context.xx_WebAuthContextBase auth)
        {
            bool returnValue = false;
            xx_WebAuthGraceFile graceFile = xx_WebAuthGraceFileFunctions.GetGraceFile();
            if (graceFile != null)
            {
                xx_WebAuthGraceFileApplication graceFileApplication = graceFile.GetApplication(auth.ApplicationNumber);
                if (graceFileApplication != null)
                {
                    returnValue = graceFileApplication.Validate(auth.ApplicationNumber, auth.AuthorisationIds, graceFile);
                }
            }
            return returnValue;
        }
    }
    #endregion xx_WebAuthGraceFileFunctions
}
