using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace melrorio
{
    /// <summary>
    /// Checks values against the rules of their DataColumn and marks the row's column errors
    /// </summary>
    public static class xx_Validation
    {
        /// <summary>
        /// A value is required where the column allows no DBNull, a string must fit the column's MaxLength.
        /// Sets or clears the column error of the row; returns false if the value breaks a rule.
        /// </summary>
        public static bool ValidateColumn(DataColumn column, DataRow row, object proposedValue)
        {
            string error = "";
            string text = proposedValue as string;
            if ((proposedValue == null || Convert.IsDBNull(proposedValue)) && !column.AllowDBNull && !column.AutoIncrement)
            {
                error = xx_Translate.RequiredInput;
            }
            else if (text != null && column.MaxLength > 0 && text.Length > column.MaxLength)
            {
                error = string.Format("{0} {1}", xx_Translate.ExceedsMaxLengthOf, column.MaxLength);
            }
            row.SetColumnError(column, error);
            return error.Length == 0;
        }

        public static bool ValidateRow(DataRow row)
        {
            bool result = true;
            if (row.Table != null)
            {
                foreach (DataColumn column in row.Table.Columns)
                {
                    result &= ValidateColumn(column, row, row[column]);
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps the parts of a sort expression whose column the data source holds
        /// </summary>
        public static string SortString(string sort, BindingSource dataSource)
        {
            List<string> parts = new List<string>();
            if (!string.IsNullOrEmpty(sort))
            {
                PropertyDescriptorCollection properties = dataSource.GetItemProperties(null);
                foreach (string part in sort.Split(','))
                {
                    string name = part.Trim();
                    int space = name.LastIndexOf(' ');
                    if (space > 0 && (name.EndsWith(" ASC", StringComparison.OrdinalIgnoreCase) || name.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase)))
                    {
                        name = name.Substring(0, space).Trim();
                    }
                    if (properties.Find(name.Trim('[', ']'), true) != null)
                    {
                        parts.Add(part.Trim());
                    }
                }
            }
            return parts.Count == 0 ? null : string.Join(", ", parts.ToArray());
        }
    }
}
