#region

using System;

#endregion

namespace melrorio.Settings.Legacy
{
    /// <summary>
    /// Static factory that lets the application choose how a configuration
    /// file access tool instance is created. <para>The instance is provided by
    /// a subscriber of the <b>OnCreateInstance</b> event; without a subscriber
    /// no instance is created.</para>
    /// </summary>
    public static class xx_SettingsFactory
    {
        /// <summary>
        /// Creates an instance of the setting file handler object.
        /// </summary>
        /// <param name="iniFileName">Path to settings file.</param>
        /// <returns>An instance of <b>xx_Settings</b>, or <b>null</b> if no
        /// subscriber provided one.</returns>
        public static xx_Settings CreateInstance(string iniFileName)
        {
            xx_Settings newInstance = null;

            if (OnCreateInstance != null)
            {
                xx_SettingsFactoryEventArgs eventArg = new xx_SettingsFactoryEventArgs(iniFileName);
                // Every subscriber runs in turn on the same event data, so a later one sees the
                // file name and any Instance set by an earlier one, and the last value assigned
                // wins. The sender is null because the factory is static, and an exception from a
                // subscriber reaches the caller.
                OnCreateInstance(null, eventArg);
                // Instance stays null if no subscriber assigned it.
                newInstance = eventArg.Instance;
            }

            return newInstance;
        }

        /// <summary>
        /// Can be subscribed to provide the settings file handler instance.
        /// </summary>
        public static event xx_SettingsFactoryEventHandler OnCreateInstance;
    }

    /// <summary>
    /// Event data for creating a settings file handler instance.
    /// </summary>
    public class xx_SettingsFactoryEventArgs : EventArgs
    {
        /// <summary>
        /// Filename of the setting file.
        /// </summary>
        private string m_iniFileName;

        /// <summary>
        /// Setting file access tool instance.
        /// </summary>
        private xx_Settings m_instance;

        /// <summary>
        /// Initializes a new instance of the <b>xx_SettingsFactoryEventArgs</b> class.
        /// </summary>
        public xx_SettingsFactoryEventArgs(string iniFileName)
        {
            m_iniFileName = iniFileName;
        }

        /// <summary>
        /// Path to the setting file.
        /// </summary>
        public string IniFileName
        {
            get { return m_iniFileName; }
            // A subscriber can change the path that later subscribers read.
            set { m_iniFileName = value; }
        }

        /// <summary>
        /// Setting file access tool instance.
        /// </summary>
        public xx_Settings Instance
        {
            get { return m_instance; }
            set { m_instance = value; }
        }
    }
}
