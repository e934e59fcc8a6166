using System;
using System.IO;
using melrorio.Settings.Legacy;

namespace ZenriRel.Common.Settings
{
    /// <summary>
    /// The ZenriRel settings: the ZenriRel.Revit.ini beside this assembly.
    /// </summary>
    public class Settings
    {
        public const string INIFILE = "ZenriRel.Revit.ini";

        private xx_IniEdit m_ini;

        public Settings()
        {
            m_ini = new xx_IniEdit(Path.Combine(Path.GetDirectoryName(typeof(Settings).Assembly.Location), INIFILE));
        }

        public bool Open()
        {
            m_ini.FlushBuffer();
            return m_ini.Open();
        }

        /// <summary>
        /// Sets value to the setting of the key ("Name" or "[Section]Name"); leaves it as it is when the key is missing.
        /// </summary>
        public bool GetString(string key, ref string value)
        {
            string setting = m_ini.GetString(key, false);
            if (setting != null)
            {
                value = setting;
            }
            return setting != null;
        }

        public void Close()
        {
            m_ini.Close();
        }
    }
}
