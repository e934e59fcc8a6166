/*
 * Holds two filter-box input delays in milliseconds, one for plain input and one for the date-time
 * picker. They start at 1000 and 2000 and are then read from an xx_Registry section named
 * "FilterDelayOptions" under the application name. The property setters change only memory;
 * SaveRegistry writes both values back under the same keys.
 */
namespace melrorio.Components
{
    internal class xx_DataFilterBoxOptions
    {
        private int m_defaultInputDelay;
        private int m_dateTimePickerInputDelay;

        private xx_Registry m_registry;

        public xx_DataFilterBoxOptions()
        {
            // Set default value
            m_defaultInputDelay = 1000; // 1000 ms
            m_dateTimePickerInputDelay = 2000; // 2000 ms

            // load input option from registry
            m_registry = new xx_Registry(xx_GlobalInfo.ActiveInstance.ApplicationName, "FilterDelayOptions");

            // Each read gets the hard-coded value as its second argument, so the defaults must be
            // assigned before these reads.
            m_defaultInputDelay = m_registry.ReadInt("DefaultInputDelay", m_defaultInputDelay);

            m_dateTimePickerInputDelay = m_registry.ReadInt("DateTimePickerInputDelay", m_dateTimePickerInputDelay);
        }

        public int DefaultInputDelay
        {
            get { return m_defaultInputDelay; }
            set { m_defaultInputDelay = value; }
        }

        public int DateTimePickerInputDelay
        {
            get { return m_dateTimePickerInputDelay; }
            set { m_dateTimePickerInputDelay = value; }
        }

        public void SaveRegistry()
        {
            m_registry.WriteInt("DefaultInputDelay", m_defaultInputDelay);
            m_registry.WriteInt("DateTimePickerInputDelay", m_dateTimePickerInputDelay);
        }
    }
}
