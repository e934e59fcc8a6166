using System;
using System.Collections.Generic;

namespace melrorio.DataTransformation
{
    public enum xx_ModuleDirections
    {
        Import,
        Export
    }

    /// <summary>
    /// Version of a module: the flows executed for that version.
    /// </summary>
    public class xx_ModuleVersion
    {
        private Version m_version;
        private List<xx_Flow> m_flows = new List<xx_Flow>();

        public xx_ModuleVersion(Version version)
        {
            m_version = version;
        }

        public Version Version
        {
            get
            {
                return m_version;
            }
        }

        public List<xx_Flow> Flows
        {
            get
            {
                return m_flows;
            }
        }

        public void Execute()
        {
            foreach (xx_Flow flow in m_flows)
            {
                flow.Execute();
            }
        }
    }

    public class xx_ModuleVersionCollection : List<xx_ModuleVersion>
    {
    }
}
