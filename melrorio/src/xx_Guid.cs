using System;
using System.Data;

namespace melrorio
{
    public static class xx_Guid
    {
        /// <summary>
        /// Gives the row a new guid if its single primary key column is a guid column without a value
        /// </summary>
        public static void NewPrimaryKey(DataRow row)
        {
            DataColumn[] primaryKey = row.Table.PrimaryKey;
            if (primaryKey.Length == 1 && primaryKey[0].DataType == typeof(Guid) && Convert.IsDBNull(row[primaryKey[0]]))
            {
                row[primaryKey[0]] = Guid.NewGuid();
            }
        }

        public static Guid? ToGuid(string value)
        {
            Guid guid;
            return Guid.TryParse(value, out guid) ? guid : (Guid?)null;
        }
    }
}
