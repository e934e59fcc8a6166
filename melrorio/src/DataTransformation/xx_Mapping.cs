using System;
using System.Collections.Generic;
using System.Data;

namespace melrorio.DataTransformation
{
    public enum xx_MappingSides
    {
        Source,
        Destination
    }

    /// <summary>
    /// Copies one column of a table to a column of another.
    /// </summary>
    public class xx_Mapping
    {
        /// <summary>
        /// Table name of the rows running through a flow.
        /// </summary>
        public const string FLOWDATA = "FlowData";

        /// <summary>
        /// Table name of the module's variables.
        /// </summary>
        public const string VARIABLES = "Variables";

        private string m_sourceTable;
        private string m_sourceColumn;
        private string m_destinationTable;
        private string m_destinationColumn;

        public xx_Mapping(string sourceColumn, string destinationColumn)
            : this(FLOWDATA, sourceColumn, FLOWDATA, destinationColumn)
        {
        }

        public xx_Mapping(string sourceTable, string sourceColumn, string destinationTable, string destinationColumn)
        {
            m_sourceTable = sourceTable;
            m_sourceColumn = sourceColumn;
            m_destinationTable = destinationTable;
            m_destinationColumn = destinationColumn;
        }

        public string DestinationColumn
        {
            get
            {
                return m_destinationColumn;
            }
        }

        public bool IsVariableTable(xx_MappingSides side)
        {
            return (side == xx_MappingSides.Source ? m_sourceTable : m_destinationTable) == VARIABLES;
        }

        public bool IsFlowData(xx_MappingSides side)
        {
            return (side == xx_MappingSides.Source ? m_sourceTable : m_destinationTable) == FLOWDATA;
        }

        public void Map(xx_NameValueCollection source, xx_NameValueCollection destination)
        {
            destination[m_destinationColumn] = source[m_sourceColumn];
        }

        public void Map(xx_NameValueCollection source, DataRow destination)
        {
            destination[m_destinationColumn] = source[m_sourceColumn] ?? DBNull.Value;
        }

        public void Map(DataRow source, xx_NameValueCollection destination)
        {
            destination[m_destinationColumn] = source[m_sourceColumn];
        }
    }

    public class xx_MappingCollection : List<xx_Mapping>
    {
    }
}
