/*
 * Reads and writes typed values under one registry key whose full path, starting with a hive name,
 * is kept in m_registryPath and split again by Parse whenever a key must be opened. Writers go
 * through WriteObject and Registry.SetValue, and readers go through ReadObject and
 * Registry.GetValue; a null input to most writers removes the value instead of writing it.
 * Nullable readers return null when a value is absent or fails conversion, and the overloads with
 * a default fall back to that default. Static helpers open, list, copy, move and delete whole
 * subkey trees, and the form and split container helpers save and restore layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;

namespace melrorio
{
    public class xx_Registry
    {
        /// <summary>
        /// Relative path under the hive, to which the application name and the key name are
        /// appended by the two-name constructor.
        /// </summary>
        public const string COMPANYNAME = @"Software\pelvoVan";


        /// <summary>
        /// Full key path including the hive name, such as HKEY_CURRENT_USER followed by subkeys.
        /// Every method passes it to Parse or to the static Registry methods, which both expect a
        /// full name.
        /// </summary>
        public string m_registryPath;

        /// <summary>
        /// Builds a child of an existing key by appending subKeyName to its path. Neither argument
        /// may be null, and the name may not be empty.
        /// </summary>
        public xx_Registry(xx_Registry registry, string subKeyName)
        {
            if (registry == null)
            {
                throw new ArgumentNullException("registry cannot be null");
            }
            if (string.IsNullOrEmpty(subKeyName))
            {
                throw new ArgumentNullException("subKeyName cannot be null or empty");
            }
            m_registryPath = Combine(registry.m_registryPath, subKeyName);
        }

        /// <summary>
        /// Uses the form's Name as the key name, so two forms with the same Name share one key.
        /// </summary>
        public xx_Registry(string applicationName, Form form)
            : this(applicationName, form.Name)
        {
        }

        /// <summary>
        /// The path becomes the current user hive name, then the constant, then applicationName and
        /// keyName, joined with Path.Combine.
        /// </summary>
        public xx_Registry(string applicationName, string keyName)
        {
            string path = Path.Combine(Registry.CurrentUser.Name, COMPANYNAME);
            path = xx_Registry.Combine(path, applicationName);
            path = xx_Registry.Combine(path, keyName);
            m_registryPath = path;
        }

        /// <summary>
        /// Normalizes any path through Parse. A path with no known hive prefix is taken as relative
        /// to the current user hive, so Software\A becomes HKEY_CURRENT_USER\Software\A.
        /// </summary>
        public xx_Registry(string fullKeyName)
        {
            RegistryKey rootKey = null;
            string subKey = null;
            xx_Registry.Parse(fullKeyName, out rootKey, out subKey);
            m_registryPath = xx_Registry.Combine(rootKey.Name, subKey);
        }

        /// <summary>
        /// A null value deletes the stored value rather than writing anything; the return value
        /// reports the outcome of the write or of the removal.
        /// </summary>
        public bool WriteInt(string key, int? value)
        {
            bool result = false;
            if (value.HasValue)
            {
                result =  WriteObject(key, value.Value, RegistryValueKind.DWord);
            }
            else
            {
                result =  RemoveKey(key);
            }
            return result;
        }

        public bool WriteLong(string key, long? value)
        {
            bool result = false;
            if (value.HasValue)
            {
                // Values that fit in 32 bits are stored as DWord and larger ones as QWord. For
                // example, 5 is stored as a DWord and 5000000000 as a QWord; calling ReadInt on
                // the latter overflows and returns null.
                result = WriteObject(key, value.Value, (value.Value >= int.MinValue && value.Value <= int.MaxValue) ? RegistryValueKind.DWord : RegistryValueKind.QWord);
            }
            else
            {
                result = RemoveKey(key);
            }
            return result;
        }

        public bool WriteBool(string key, bool? value)
        {
            bool result = false;
            if (value.HasValue)
            {
                // The bool is passed with DWord kind. ReadBool converts it back with
                // Convert.ToBoolean, where any nonzero number reads as true.
                result = WriteObject(key, value.Value, RegistryValueKind.DWord);
            }
            else
            {
                result =  RemoveKey(key);
            }
            return result;
        }

        public bool WriteShort(string key, short? value)
        {
            bool result = false;
            if (value.HasValue)
            {
                result = WriteObject(key, value.Value, RegistryValueKind.DWord);
            }
            else
            {
                result = RemoveKey(key);
            }
            return result;
        }

        public bool WriteDateTime(string key, DateTime? date)
        {
            string strDate = null;
            if (date.HasValue)
            {
                // The separators in the pattern follow the current culture, which is also the
                // culture ReadDateTime parses with. The F digits drop trailing zeros, so a time
                // with no fraction leaves only a trailing space, which the reader accepts through
                // AllowWhiteSpaces.
                strDate = date.Value.ToString("yyyy/MM/dd HH:mm:ss FFFFFFF");
            }
            // removeIfNull is true here, so a null date deletes the value.
            return WriteString(key, strDate, true);
        }

        /// <summary>
        /// Deletes the named value, not a subkey, from this key. A missing key or a missing value
        /// still returns true; only a failure to open or to delete returns false, after it is
        /// reported through xx_Debug.Fail.
        /// </summary>
        public bool RemoveKey(string key)
        {
            bool result = true;
            RegistryKey rootKey = null;
            string subKey = "";
            Parse(m_registryPath, out rootKey, out subKey);
            RegistryKey registryKey = null;
            try
            {
                // Opened writable because DeleteValue needs write access. The key is closed in the
                // finally block whatever happens.
                registryKey = rootKey.OpenSubKey(subKey, true);
                if(registryKey!=null)
                {
                    try
                    {
                        // Passing false stops an exception from being thrown for a value that is
                        // not there.
                        registryKey.DeleteValue(key, false);
                    }
                    catch (Exception ex)
                    {
                        xx_Debug.Fail(string.Format("Unable to delete value '{0}' in key '{1}'", key, m_registryPath), 10506, ex);
                        result=false;
                    }
                }
            }
            catch (Exception ex)
            {
                xx_Debug.Fail(string.Format("Unable to open key '{0}'", m_registryPath), 10507, ex);
                result=false;
            }
            finally
            {
                if(registryKey!=null)
                {
                    registryKey.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes the child subkey named key together with everything below it. Unlike RemoveKey,
        /// a missing child makes DeleteSubKeyTree throw; the exception is caught and the method
        /// returns false.
        /// </summary>
        public bool RemoveSubKey(string key)
        {
            bool result = true;
            RegistryKey rootKey = Registry.CurrentUser;
            string subKey = "";
            Parse(m_registryPath, out rootKey, out subKey);
            RegistryKey registryKey = null;
            try
            {
                registryKey = rootKey.OpenSubKey(subKey, true);
                if (registryKey != null)
                {
                    try
                    {
                        registryKey.DeleteSubKeyTree(key);
                    }
                    catch (Exception ex)
                    {
                        xx_Debug.Fail(string.Format("Unable to delete value '{0}' in key '{1}'", key, m_registryPath), 10506, ex);
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                xx_Debug.Fail(string.Format("Unable to open key '{0}'", m_registryPath), 10507, ex);
                result = false;
            }
            finally
            {
                if (registryKey != null)
                {
                    registryKey.Close();
                }
            }
            return result;
        }

        public bool WriteString(string key, string value)
        {
            return WriteString(key, value, false);
        }

        /// <summary>
        /// Null and empty strings are treated alike: they are never written, and they are removed
        /// only when removeIfNull is set. Otherwise the call does nothing and returns false.
        /// </summary>
        public bool WriteString(string key, string value, bool removeIfNull)
        {
            bool result = false;
            if (value != null && value.Length > 0)
            {
                result =  WriteObject(key, value, RegistryValueKind.String);
            }
            else if (removeIfNull)
            {
                result =  RemoveKey(key);
            }
            return result;
        }

        /// <summary>
        /// Follows the same rule as WriteString: a null or empty array is never written.
        /// </summary>
        public bool WriteStringArray(string key, string[] value, bool removeIfNull)
        {
            bool result = false;
            if (value != null && value.Length > 0)
            {
                result =  WriteObject(key, value, RegistryValueKind.MultiString);
            }
            else if (removeIfNull)
            {
                result =  RemoveKey(key);
            }
            return result;
        }

        /// <summary>
        /// Null or empty bytes always remove the value, unlike the string writers, which remove
        /// only when removeIfNull is set.
        /// </summary>
        public bool WriteBytes(string key, byte[] bytes)
        {
            bool result = false;
            if (bytes != null && bytes.Length > 0)
            {
                result = WriteObject(key, bytes, RegistryValueKind.Binary);
            }
            else
            {
                result = RemoveKey(key);
            }
            return result;
        }

        /// <summary>
        /// Registry.SetValue takes the full path and creates the key if it does not exist, so the
        /// writers need no prior open. Any exception is reported and turns into false; a null value
        /// writes nothing.
        /// </summary>
        private bool WriteObject(string key, object value, RegistryValueKind valueKind)
        {
            bool result = false;
            if (value != null)
            {
                try
                {
                    Registry.SetValue(m_registryPath, key, value, valueKind);
                    result = true;
                }
                catch (Exception ex)
                {
                    xx_Debug.Fail(string.Format("Unable to write key '{0}' to '{1}' with value '{2}'", m_registryPath, key, value), 10500, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Convert.ToInt32 accepts a stored integer or a numeric string. Absent values, unparsable
        /// strings and overflow all yield null.
        /// </summary>
        public int? ReadInt(string key)
        {
            int? result = null;
            object value;
            if (this.ReadObject(key, out value))
            {
                try
                {
                    result = Convert.ToInt32(value);
                }
                catch (Exception)
                {
                    result = null;
                }
            }
            return result;
        }

        public long? ReadLong(string key)
        {
            long? result = null;
            object value;
            if (this.ReadObject(key, out value))
            {
                try
                {
                    result = Convert.ToInt64(value);
                }
                catch (Exception)
                {
                    result = null;
                }
            }
            return result;
        }

        public short? ReadShort(string key)
        {
            short? result = null;
            object value;
            if (this.ReadObject(key, out value))
            {
                try
                {
                    result = Convert.ToInt16(value);
                }
                catch (Exception)
                {
                    result = null;
                }
            }
            return result;
        }

        public bool? ReadBool(string key)
        {
            bool? result = null;
            object value;
            if (this.ReadObject(key, out value))
            {
                try
                {
                    result = Convert.ToBoolean(value);
                }
                catch (Exception)
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Accepts the full written pattern, or shorter ones without the fraction or without
        /// seconds. An absent, empty or unmatched string yields null.
        /// </summary>
        public DateTime? ReadDateTime(string key)
        {
            DateTime? date = null;
            string strDate = null;
            DateTime value;
            if (this.ReadString(key, out strDate)
                && DateTime.TryParseExact(strDate,
                new string[] { "yyyy/MM/dd HH:mm:ss FFFFFFF", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd HH:mm" },
                CultureInfo.CurrentCulture,
                DateTimeStyles.AllowWhiteSpaces,out value))
            {
                date= value;
            }
            return date;
        }

        /// <summary>
        /// Returns true only for a non-empty string. A value of another kind, such as a DWord,
        /// gives null and false.
        /// </summary>
        public bool ReadString(string key, out string value)
        {
            value = null;
            object objValue;
            if (this.ReadObject(key, out objValue))
            {
                value = objValue as string;
            }
            return value != null && value.Length > 0;
        }

        /// <summary>
        /// A value that is not a multi-string gives null and false, and so does an empty array.
        /// </summary>
        public bool ReadStringArray(string key, out string[] value)
        {
            value = null;
            object objValue;
            if (this.ReadObject(key, out objValue))
            {
                value = objValue as string[];
            }
            return value != null && value.Length > 0;
        }

        /// <summary>
        /// A value of any other kind, or an empty one, gives false.
        /// </summary>
        public bool ReadBytes(string key, out byte[] bytes)
        {
            bytes = null;
            object objValue;
            if (this.ReadObject(key, out objValue))
            {
                bytes = objValue as byte[];
            }
            return bytes != null && bytes.Length > 0;
        }


        /// <summary>
        /// Registry.GetValue returns null both for a missing key and, with this null default, for a
        /// missing value, so either case returns false without a report. Exceptions such as access
        /// failures are reported and also return false.
        /// </summary>
        private bool ReadObject(string key, out object value)
        {
            bool result = false;
            value = null;
            try
            {
                value = Registry.GetValue(m_registryPath, key, null);
                result = (value != null);
            }
            catch (Exception ex)
            {
                xx_Debug.Fail(string.Format("Unable to read key '{0}' from '{1}'", m_registryPath, key), 10501, ex);
            }
            return result;
        }

        /// <summary>
        /// Reads the enum as a string and converts it through xx_Convert.ToEnum, with default(T) as
        /// the fallback. A true result means only that a non-empty string was found.
        /// </summary>
        public bool ReadEnum<T>(string key, out T value) where T : struct
        {
            bool result = false;
            value = default(T);
            string strValue = null;
            if (this.ReadString(key, out strValue))
            {
                value = xx_Convert.ToEnum<T>(strValue, value);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The defaulting overloads return defaultValue whenever the nullable reader gives null,
        /// including when conversion fails.
        /// </summary>
        public long ReadLong(string key, long defaultValue)
        {
            long? res = this.ReadLong(key);
            if (!res.HasValue)
            {
                res = defaultValue;
            }
            return res.Value;
        }

        public int ReadInt(string key, int defaultValue)
        {
            int? res = this.ReadInt(key);
            if (!res.HasValue)
            {
                res = defaultValue;
            }
            return res.Value;
        }

        public short ReadShort(string key, short defaultValue)
        {
            short? res = this.ReadShort(key);
            if (!res.HasValue)
            {
                res = defaultValue;
            }
            return res.Value;
        }

        public bool ReadBool(string key, bool defaultValue)
        {
            bool? res = this.ReadBool(key);
            if (!res.HasValue)
            {
                res = defaultValue;
            }
            return res.Value;
        }

        public string ReadString(string key, string defaultValue)
        {
            string value = null;
            if (this.ReadString(key, out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Returns the raw value as stored, or defaultValue when it is absent or cannot be read.
        /// </summary>
        public object ReadObject(string key, object defaultValue)
        {
            object value = null;
            if (this.ReadObject(key, out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        public DateTime ReadDateTime(string key, DateTime defaultValue)
        {
            DateTime? res = this.ReadDateTime(key);
            if (!res.HasValue)
            {
                res = defaultValue;
            }
            return res.Value;
        }

        /// <summary>
        /// Joins the key path with a name, the same way Combine builds child paths.
        /// </summary>
        public string GetKeyName(string key)
        {
            return Path.Combine(m_registryPath, key);
        }

        /// <summary>
        /// Matches fullPath against the hive name by prefix and takes the rest, after the
        /// separator, as subKey. For HKEY_LOCAL_MACHINE\Software\A and the local machine hive,
        /// subKey is Software\A; a path equal to the hive name gives an empty subKey. With no match
        /// it returns false and leaves subKey empty.
        /// </summary>
        private static bool ParseFullPath(string fullPath, RegistryKey rootKey, out string subKey)
        {
            bool result = false;
            subKey = "";
            if (fullPath.StartsWith(rootKey.Name))
            {
                if (fullPath.Length > rootKey.Name.Length)
                {
                    // The +1 skips the backslash between the hive name and the rest of the path.
                    subKey = fullPath.Substring(rootKey.Name.Length + 1);
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Tries each hive in turn and takes the first whose name is a prefix of the path. If none
        /// matches, the whole path is treated as relative to the current user hive.
        /// </summary>
        private static void Parse(string path, out RegistryKey rootKey, out string subKey)
        {
            rootKey = Registry.CurrentUser;
            subKey = path;

            if (ParseFullPath(path, Registry.ClassesRoot, out subKey))
            {
                rootKey = Registry.ClassesRoot;
            }
            else if (ParseFullPath(path, Registry.CurrentConfig, out subKey))
            {
                rootKey = Registry.CurrentConfig;
            }
            else if (ParseFullPath(path, Registry.CurrentUser, out subKey))
            {
                rootKey = Registry.CurrentUser;
            }
            else if (ParseFullPath(path, Registry.DynData, out subKey))
            {
                rootKey = Registry.DynData;
            }
            else if (ParseFullPath(path, Registry.LocalMachine, out subKey))
            {
                rootKey = Registry.LocalMachine;
            }
            else if (ParseFullPath(path, Registry.PerformanceData, out subKey))
            {
                rootKey = Registry.PerformanceData;
            }
            else if (ParseFullPath(path, Registry.Users, out subKey))
            {
                rootKey = Registry.Users;
            }
            else
            {
                rootKey = Registry.CurrentUser;
                // This reset is needed because each failed ParseFullPath call left subKey empty.
                subKey = path;
            }
        }

        private static RegistryKey GetRootKey(string path)
        {
            RegistryKey result = null;
            string subKey = "";
            Parse(path, out result, out subKey);
            return result;
        }

        /// <summary>
        /// Opens the key read-only. It returns null if the key does not exist or if opening fails
        /// with one of the caught exceptions; otherwise the caller receives an open key.
        /// </summary>
        public static RegistryKey GetSubKey(string fullPath)
        {
            RegistryKey result = null;
            RegistryKey rootKey = null;
            string subKey = "";
            Parse(fullPath, out rootKey, out subKey);
            try
            {
                result = rootKey.OpenSubKey(subKey);
            }
            catch (ArgumentNullException ex)
            {
                xx_Debug.Fail("SubKey is null", 10502, ex);
            }
            catch (ArgumentException ex)
            {
                xx_Debug.Fail("SubKey '{0}' is longer than the maximum length allowed (255 characters). ", 10503, ex, fullPath);
            }
            catch (ObjectDisposedException ex)
            {
                xx_Debug.Fail("SubKey '{0}' is closed (closed keys cannot be accessed).", 10504, ex, fullPath);
            }
            catch (System.Security.SecurityException ex)
            {
                xx_Debug.Fail("The user does not have the permissions required to read the registry key '{0}'", 10505, ex, fullPath);
            }
            return result; 
        }

        /// <summary>
        /// Lists only the names of direct children. An absent key gives an empty array.
        /// </summary>
        public static string[] GetSubKeys(string fullPath)
        {
            List<string> list = new List<string>();
            RegistryKey registryKey = GetSubKey(fullPath);
            if (registryKey != null)
            {
                list.AddRange(registryKey.GetSubKeyNames());
            }
            return list.ToArray(); 
        }

        public string[] GetSubKeys()
        {
            return GetSubKeys(m_registryPath);
        }

        /// <summary>
        /// Width and height are always restored, and each read falls back to the current value, so
        /// missing entries leave the form unchanged. Position is restored only for forms that
        /// StartPosition does not center, and only when xx_WinFormUtil.IsOnScreen accepts the
        /// stored point.
        /// </summary>
        public void ReadFormState(Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException("form cannot be null");
            }
            form.Width = ReadInt("width", form.Width);
            form.Height = ReadInt("height", form.Height);
            if (form.StartPosition != FormStartPosition.CenterParent
                && form.StartPosition != FormStartPosition.CenterScreen)
            {
                int top = ReadInt("top", form.Top);
                int left = ReadInt("left", form.Left);
                if (xx_WinFormUtil.IsOnScreen(left, top))
                {
                    form.Top = top;
                    form.Left = left;
                }
            }
        }

        /// <summary>
        /// Mirrors ReadFormState: position is saved only for forms that their StartPosition does
        /// not center.
        /// </summary>
        public void WriteFormState(Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException("form cannot be null");
            }
            WriteInt("width", form.Width);
            WriteInt("height", form.Height);
            if (form.StartPosition != FormStartPosition.CenterParent
                && form.StartPosition != FormStartPosition.CenterScreen)
            {
                WriteInt("top", form.Top);
                WriteInt("left", form.Left);
            }
        }

        /// <summary>
        /// The stored distance is applied only if it is less than the container's extent along the
        /// split. For a vertical splitter 400 wide, a stored value of 450 is ignored. The key name
        /// is built from the container's Name by xx_String.Prefix, so containers need distinct
        /// names.
        /// </summary>
        public void ReadSplitContainerState(SplitContainer splitter)
        {
            if (splitter == null)
            {
                throw new ArgumentNullException("form cannot be null");
            }
            int distance = ReadInt(xx_String.Prefix(splitter.Name, "_", "SplitterDistance"),
                                    splitter.SplitterDistance);
            if (splitter.Orientation == Orientation.Vertical)
            {
                if (distance < splitter.Width)
                {
                    splitter.SplitterDistance = distance;
                }
            }
            else if (splitter.Orientation == Orientation.Horizontal)
            {
                if (distance < splitter.Height)
                {
                    splitter.SplitterDistance = distance;
                }
            }
        }

        public void WriteSplitContainerState(SplitContainer splitter)
        {
            if (splitter == null)
            {
                throw new ArgumentNullException("form cannot be null");
            }
            WriteInt(xx_String.Prefix(splitter.Name, "_", "SplitterDistance"),
                                    splitter.SplitterDistance);
        }

        /// <summary>
        /// Stored as the GUID's string form; a null guid deletes the value.
        /// </summary>
        public bool WriteGuid(string key, Guid? guid)
        {
            string strGuid = null;
            if (guid.HasValue)
            {
                strGuid = guid.ToString();
            }
            return WriteString(key, strGuid, true);
        }

        /// <summary>
        /// A missing value reaches xx_Guid.ToGuid as an empty string.
        /// </summary>
        public Guid? ReadGuid(string key)
        {
            return xx_Guid.ToGuid(ReadString(key, ""));
        }

        public Guid ReadGuid(string key, Guid defaultValue)
        {
            Guid? guid = ReadGuid(key);
            if (!guid.HasValue)
            {
                guid = defaultValue;
            }
            return guid.Value;
        }

        /// <summary>
        /// Path.Combine uses a backslash on Windows, which is also the registry separator.
        /// </summary>
        public static string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }

        /// <summary>
        /// Takes a full path and removes that key and everything below it. Any failure, including a
        /// missing key, is reported and returns false.
        /// </summary>
        private static bool DeleteSubKeyTree(string key)
        {
            bool result = false;
            RegistryKey rootKey = null;
            string subKey = "";
            Parse(key, out rootKey, out subKey);
            try
            {
                rootKey.DeleteSubKeyTree(subKey);
                result = true;
            }
            catch (Exception ex)
            {
                xx_Debug.Fail(string.Format("Unable to remove subkey tree '{0}' from rootkey '{1}'",
                    subKey, rootKey), 10508, ex);
            }
            return result;
        }

        /// <summary>
        /// Copies values and, if recursive is set, subkeys from source to destination; both are
        /// full paths. A missing source fails at once. With overwrite, an existing destination tree
        /// is deleted first; without it, an existing destination fails. The destination key is then
        /// created, each value is copied with its original kind, and each child is copied by a
        /// recursive call with the same flags. A failure in one value or child sets the result to
        /// false, but copying carries on with the rest.
        /// </summary>
        public static bool CopySubKeyTree(string source, string destination, bool recursive, bool overwrite)
        {
            bool result = true;
            RegistryKey sourceKey = xx_Registry.GetSubKey(source);
            RegistryKey destKey = xx_Registry.GetSubKey(destination);
            if (sourceKey == null)
            {
                result = false;
                xx_Debug.Fail("Unable to copy subkey tree '{0}' to '{1}', source key doesn't exists", 10509, source, destination);
            }
            else
            {
                if (overwrite)
                {
                    if (destKey != null)
                    {
                        destKey.Close();
                        // Set to null so the existence check below treats the destination as gone.
                        destKey = null;
                        if (!xx_Registry.DeleteSubKeyTree(destination))
                        {
                            result = false;
                        }
                    }
                }
                if (destKey != null)
                {
                    result = false;
                    xx_Debug.Fail("Unable to copy subkey tree '{0}' to '{1}', destination key already exists", 10510, source, destination);
                }
                if (result && sourceKey != null && destKey == null)
                {
                    try
                    {
                        RegistryKey rootKey;
                        string subKey;
                        xx_Registry.Parse(destination, out rootKey, out subKey);

                        // CreateSubKey makes the key and any missing parents. It is closed right
                        // away because values are written through a new xx_Registry instead.
                        RegistryKey subKey1 = rootKey.CreateSubKey(subKey);
                        if (subKey1 != null)
                        {
                            subKey1.Close();
                            subKey1 = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        xx_Debug.Fail("Unable to copy subkey tree '{0}' to '{1}', unable to create destination key", 10511, ex, source, destination);
                    }
                    if (result)
                    {
                        string[] valueNames = sourceKey.GetValueNames();
                        // WriteObject is private but reachable here because this method is in the
                        // same class.
                        xx_Registry destRegistry = new xx_Registry(destination);

                        foreach (string valueName in valueNames)
                        {
                            RegistryValueKind valueKind = sourceKey.GetValueKind(valueName);
                            object value = sourceKey.GetValue(valueName);
                            if (!destRegistry.WriteObject(valueName, value, valueKind))
                            {
                                result = false;
                            }
                        }

                        string[] subKeyNames = sourceKey.GetSubKeyNames();
                        // The source is closed before recursing, so handles are not held open for
                        // every level of the tree.
                        sourceKey.Close();
                        sourceKey = null;

                        if (recursive)
                        {
                            foreach (string subKeyName in subKeyNames)
                            {
                                string sourcePath = xx_Registry.Combine(source, subKeyName);
                                string destPath = xx_Registry.Combine(destination, subKeyName);
                                if (!xx_Registry.CopySubKeyTree(sourcePath, destPath, recursive, overwrite))
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Copies recursively without overwrite, so an existing destination makes it fail. The
        /// source is deleted only when every part of the copy succeeded.
        /// </summary>
        public static bool MoveSubKeyTree(string source, string destination)
        {
            bool result = xx_Registry.CopySubKeyTree(source, destination, true, false);
            if (result)
            {
                result = xx_Registry.DeleteSubKeyTree(source);
            }
            return result;
        }



    }
}
