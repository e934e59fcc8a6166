using System;
using System.Data;
using System.Data.Common;

namespace melrorio
{
    /// <summary>
    /// A value with the database type it is passed as
    /// </summary>
    public interface xx_IDbValue
    {
        object DbValue { get; }
        DbType DbType { get; }
        int? Size { get; }
    }

    /// <summary>
    /// Reads the columns of the current record of a data reader by name
    /// </summary>
    public class xx_DataReaderHelper
    {
        private DbDataReader m_reader;

        public xx_DataReaderHelper(DbDataReader reader)
        {
            m_reader = reader;
        }

        private object GetValue(string name)
        {
            return m_reader.GetValue(m_reader.GetOrdinal(name));
        }

        public string GetString(string name)
        {
            object value = GetValue(name);
            return Convert.IsDBNull(value) ? null : Convert.ToString(value);
        }

        public bool? GetBool(string name)
        {
            return xx_DbConvert.ToNullableBool(GetValue(name));
        }

        public int GetInt(string name, int defaultValue)
        {
            int? value = xx_DbConvert.ToNullableInt(GetValue(name));
            return value.HasValue ? value.Value : defaultValue;
        }
    }
}
