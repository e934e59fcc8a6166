/*
 * Builds and caches machine identifiers as hashed strings made from hardware and operating system
 * properties. GetIds joins the CPU, BIOS, baseboard and Windows serial values into one labelled
 * text. It adds each active network interface's physical address to a copy of that text and hashes
 * each result with MD5 into a dash-grouped hex string. This gives one id per such interface, or a
 * single id without any address when none is found. The first result is kept in a static field and
 * returned on every later call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace melrorio
{
    /// <summary>
    /// Unique identifier as string.
    /// </summary>
    class xx_WebAuthorisationId
    {
        /// <summary>
        /// Null until the first GetIds call; after that the same array is returned, so interface or
        /// hardware changes during the process are not seen.
        /// </summary>
        private static string[] m_ids = null;

        public static string[] GetIds()
        {
            if (m_ids == null)
            {
                List<string> macPlusOtherIds = new List<string>();
                string othersAppendedString =
                    "CPU >> " + GetCpuId() +
                    "\nBIOS >> " + GetBiosId() +
                    "\nBASE >> " + GetBaseId() +
                    "\nWinProdId >> " + GetWindowsProductId();

                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Get ids for those active network interfaces only
                    if (ni.OperationalStatus == OperationalStatus.Up)
                    {
                        PhysicalAddress pa = ni.GetPhysicalAddress();

                        if (pa != null)
                        {
                            string appendedString = String.Format("{0}\nMacAddress >>{1}",
                                othersAppendedString, pa.ToString());

                            string hashString = GetHash(appendedString);
                            macPlusOtherIds.Add(hashString);
                        }
                    }
                }

                // Falls back to a single hash of the non-network values, so the returned array
                // always has at least one entry.
                if (macPlusOtherIds.Count == 0)
                {
                    macPlusOtherIds.Add(GetHash(othersAppendedString));
                }

                m_ids = macPlusOtherIds.ToArray();
            }

            return m_ids;
        }

        internal static string GetHash(string s)
        {
            MD5CryptoServiceProvider csp = new MD5CryptoServiceProvider();
            byte[] byteHash;
            // ASCIIEncoding turns any non-ASCII character into '?', so property values that differ
            // only in such characters hash alike.
            byte[] bytes = new ASCIIEncoding().GetBytes(s);

            byteHash = csp.ComputeHash(bytes);

            string hashId = GetHexString(byteHash);

            return hashId;
        }
        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first, and adds a dash after
        /// every second byte except the last. A 16-byte MD5 hash therefore gives 8 groups of 4
        /// digits, 39 characters in all. Example: byte 0xAF gives n2 = 10, written as 'A', and n1 =
        /// 15, written as 'F'.
        /// </summary>
        private static string GetHexString(byte[] bt)
        {
            string s = string.Empty;
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = bt[i];
                int n, n1, n2;
                n = (int)b;
                n1 = n & 15;
                n2 = (n >> 4) & 15;
                if (n2 > 9)
                    s += ((char)(n2 - 10 + (int)'A')).ToString();
                else
                    s += n2.ToString();
                if (n1 > 9)
                    s += ((char)(n1 - 10 + (int)'A')).ToString();
                else
                    s += n1.ToString();
                if ((i + 1) != bt.Length && (i + 1) % 2 == 0)
                    s += "-";
            }
            return s;
        }
        /// <summary>
        /// Tries the processor's UniqueId, then ProcessorId, then the processor name (or the
        /// manufacturer when the name is empty) with the maximum clock speed appended. The clock
        /// speed is added only in that last case.
        /// </summary>
        internal static string GetCpuId()
        {
            string cpuUniqueId = xx_SystemProperties.GetProperty("Win32_Processor", "UniqueId");
            if (cpuUniqueId == "")
            {
                cpuUniqueId = xx_SystemProperties.ProcessorId;
                if (cpuUniqueId == "")
                {
                    cpuUniqueId = xx_SystemProperties.ProcessorName;
                    if (cpuUniqueId == "")
                    {
                        cpuUniqueId = xx_SystemProperties.GetProperty("Win32_Processor", "Manufacturer");
                    }
                    cpuUniqueId += xx_SystemProperties.GetProperty("Win32_Processor", "MaxClockSpeed");
                }
            }
            return cpuUniqueId;
        }

        internal static string GetWindowsProductId()
        {
            return xx_SystemProperties.GetProperty("Win32_OperatingSystem", "SerialNumber");
        }

        /// <summary>
        /// Check the mac address to see if base on the CompanyPrefix that is belong to VMWare Corp.
        /// </summary>
        /// <param name="s">Mac address in string without '-' and ':'</param>
        /// <returns></returns>
        private static bool IsVMWareMacAddress(string s)
        {
            return s.StartsWith("005056") || s.StartsWith("000C29") || s.StartsWith("000569");
        }

        internal static string GetBiosId()
        {
            // The four values are joined without separators, so different splits of the same
            // characters produce the same id text.
            return xx_SystemProperties.GetProperty("Win32_BIOS", "Manufacturer")
                + xx_SystemProperties.GetProperty("Win32_BIOS", "SMBIOSBIOSVersion")
                + xx_SystemProperties.GetProperty("Win32_BIOS", "IdentificationCode")
                + xx_SystemProperties.GetProperty("Win32_BIOS", "SerialNumber");
        }

        internal static string GetBaseId()
        {
            // Uses the same unseparated concatenation as GetBiosId, here over four baseboard
            // properties.
            return xx_SystemProperties.GetProperty("Win32_BaseBoard", "Model")
                + xx_SystemProperties.GetProperty("Win32_BaseBoard", "Manufacturer")
                + xx_SystemProperties.GetProperty("Win32_BaseBoard", "Name")
                + xx_SystemProperties.GetProperty("Win32_BaseBoard", "SerialNumber");
        }
    }
}
