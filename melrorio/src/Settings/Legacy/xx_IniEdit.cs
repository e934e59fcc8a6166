using System;
using System.Collections.Generic;
using System.IO;

namespace melrorio.Settings.Legacy
{
    /// <summary>
    /// Reads and writes an INI file with keys "Name" or "[Section]Name" between <b>Open</b> and <b>Close</b>.
    /// </summary>
    public class xx_IniEdit
    {
        private string m_fileName;
        private xx_Settings m_settings;
        private bool m_modified;

        public xx_IniEdit(string fileName)
        {
            m_fileName = Environment.ExpandEnvironmentVariables(fileName ?? "");
        }

        /// <summary>
        /// Drops the buffered contents of the file, so that the next <b>Open</b> reads it from disk.
        /// </summary>
        public void FlushBuffer()
        {
            xx_DataSourceCache.Flush(m_fileName);
        }

        /// <summary>
        /// Opens the settings through <b>xx_SettingsFactory</b>, else the INI file itself; false when there is none.
        /// </summary>
        public bool Open()
        {
            m_modified = false;
            m_settings = xx_SettingsFactory.CreateInstance(m_fileName);
            if (m_settings == null && File.Exists(m_fileName))
            {
                m_settings = new xx_Settings();
                m_settings.AddDataSource(new xx_IniDataSource(m_fileName));
            }

            return m_settings != null;
        }

        /// <summary>
        /// Saves what was written or updated since <b>Open</b> and closes the settings.
        /// </summary>
        public void Close()
        {
            if (m_settings != null && m_modified)
            {
                m_settings.Save();
            }

            m_settings = null;
            m_modified = false;
        }

        /// <summary>
        /// Takes over the values of the user's settings file (.inp), which override the ones of the INI file.
        /// </summary>
        public int Update(string userFileName)
        {
            int count = 0;
            if (File.Exists(userFileName))
            {
                count = Settings.ImportFrom(userFileName);
                m_modified |= count > 0;
            }

            return count;
        }

        /// <summary>
        /// Returns the value of the key, or null when it is missing (traced when the key is mandatory).
        /// </summary>
        public string GetString(string key, bool mandatory)
        {
            xx_Value value = Find(key, mandatory);
            return value == null ? null : value.As<string>(null);
        }

        public bool? GetBool(string key, bool mandatory)
        {
            xx_Value value = Find(key, mandatory);
            return value == null ? null : value.As<bool?>(null);
        }

        public double? GetDouble(string key, bool mandatory)
        {
            xx_Value value = Find(key, mandatory);
            return value == null ? null : value.As<double?>(null);
        }

        /// <summary>
        /// Returns the values of a key with wildcards, such as "[Catalog/*]FamilyDir", by their full keys.
        /// </summary>
        public Dictionary<string, string> GetWcString(string key, bool mandatory)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (xx_Value value in Settings.QueryValues(key))
            {
                result[value.FullName] = value.As<string>(null);
            }

            if (result.Count == 0 && mandatory)
            {
                xx_Debug.Message("Setting '{0}' not found in '{1}'", key, m_fileName);
            }

            return result;
        }

        public void WriteString(string key, string value)
        {
            Settings.Put(key, value);
            m_modified = true;
        }

        private xx_Value Find(string key, bool mandatory)
        {
            xx_Value value = Settings.QueryValue(key);
            if (value == null && mandatory)
            {
                xx_Debug.Message("Setting '{0}' not found in '{1}'", key, m_fileName);
            }

            return value;
        }

        private xx_Settings Settings
        {
            get
            {
                if (m_settings == null)
                {
                    throw new InvalidOperationException(string.Format("'{0}' is not open", m_fileName));
                }
                return m_settings;
            }
        }
    }
}
