using System;
using System.Collections.Generic;

namespace melrorio.Settings
{
    /// <summary>
    /// Settings read from a list of datasources; the first datasource that holds a value wins.
    /// </summary>
    public class xx_Settings
    {
        private List<xx_DataSource> m_dataSources = new List<xx_DataSource>();

        /// <summary>
        /// Adds a datasource behind the ones already added; it is read, or taken from the cache when still valid there.
        /// </summary>
        public void AddDataSource(xx_DataSource dataSource)
        {
            if (dataSource == null)
            {
                throw new ArgumentNullException("dataSource");
            }

            xx_DataSource cached = xx_DataSourceCache.ReadFromCache<xx_DataSource>(dataSource.CacheId);
            if (cached != null && cached.GetType() == dataSource.GetType())
            {
                dataSource = cached;
            }
            else
            {
                dataSource.ReadData();
                xx_DataSourceCache.StoreInCache(dataSource);
            }

            m_dataSources.Add(dataSource);
        }

        /// <summary>
        /// Returns the value of a query "Name" or "[Section]Name", or null when no datasource holds it.
        /// </summary>
        public xx_Value QueryValue(string query)
        {
            string section;
            string name;
            xx_ParserHelper.ParseQueryLine(query, out section, out name);

            foreach (xx_DataSource dataSource in m_dataSources)
            {
                xx_Value value = dataSource.QueryValue(section, name);
                if (value != null)
                {
                    return value;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the values of a query with wildcards, such as "[Catalog/*]FamilyDir".
        /// </summary>
        public xx_Value[] QueryValues(string query)
        {
            string section;
            string name;
            xx_ParserHelper.ParseQueryLine(query, out section, out name);

            List<xx_Value> values = new List<xx_Value>();
            List<string> names = new List<string>();
            foreach (xx_DataSource dataSource in m_dataSources)
            {
                foreach (xx_Value value in dataSource.QueryValues(section, name))
                {
                    string fullName = CreateSafeComparisonString(value.FullName);
                    if (!names.Contains(fullName))
                    {
                        names.Add(fullName);
                        values.Add(value);
                    }
                }
            }

            return values.ToArray();
        }

        /// <summary>
        /// Puts a value under a query "Name" or "[Section]Name" into the first writable datasource.
        /// </summary>
        public xx_Value Put(string query, object value)
        {
            string section;
            string name;
            xx_ParserHelper.ParseQueryLine(query, out section, out name);

            return WritableDataSource.Put(section, name, value);
        }

        /// <summary>
        /// Takes over the values of an INI file that are missing or differ in the first writable datasource.
        /// </summary>
        public int ImportFrom(string fileName)
        {
            return WritableDataSource.ImportFrom(fileName);
        }

        /// <summary>
        /// Saves the writable datasources.
        /// </summary>
        public void Save()
        {
            foreach (xx_DataSource dataSource in m_dataSources)
            {
                if (!dataSource.ReadOnly)
                {
                    dataSource.Save();
                }
            }
        }

        private xx_DataSource WritableDataSource
        {
            get
            {
                xx_DataSource writable = m_dataSources.Find(delegate(xx_DataSource dataSource) { return !dataSource.ReadOnly; });
                if (writable == null)
                {
                    throw new InvalidOperationException("no writable settings datasource");
                }
                return writable;
            }
        }

        /// <summary>
        /// Returns the form of a name or pattern that settings compare with (trimmed, lower case).
        /// </summary>
        public static string CreateSafeComparisonString(string text)
        {
            return text == null ? null : text.Trim().ToLowerInvariant();
        }
    }
}
