/*
 * Extends DataRow with row validation at construction, copying values between rows of the same
 * type, finding the matching row in another table by primary key, building keyword dictionaries
 * for text replacement, and writing values with change detection. Reads go through the static
 * GetValue, which checks the column exists and falls back to the Current or Original row version
 * when the plain indexer throws. The DataRowView overloads first turn the view into a row with
 * xx_DbConvert.ToDataRow and then reuse the DataRow versions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using melrorio.Lookup;
using melrorio.Formatting;
using melrorio.Components;
using System.Windows.Forms;
using melrorio.Controls;
using melrorio.Adapters;
using melrorio.Model.Cultures;

namespace melrorio
{
    public class xx_DataRow : DataRow
    {
        public xx_DataRow(DataRowBuilder builder) :
            base(builder)
        {
            // The table creates the row through the builder, so Table is already set here. An
            // xx_DataTable validates with its own rules; any other table uses the shared
            // xx_Validation rules.
            xx_DataTable table = this.Table as xx_DataTable;

            if (table != null)
            {
                table.ValidateRow(this);
            }
            else
            {
                xx_Validation.ValidateRow(this);
            }
        }

        public void CopyValues(DataRow newRow)
        {
            // Gathers every column of this row's table so the params overload below copies the
            // whole row.
            DataColumn[] columns = new DataColumn[this.Table.Columns.Count];

            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = this.Table.Columns[i];
            }

            this.CopyValues(newRow, columns);
        }

        /// <summary>
        /// Both rows must have exactly the same runtime type, not just compatible schemas. Values
        /// are matched by column name, so the two tables may order their columns differently.
        /// </summary>
        public void CopyValues(DataRow newRow, params DataColumn[] columns)
        {
            if (newRow == null)
            {
                throw new ArgumentNullException("The new row cannot be null!");
            }
            else if (!this.GetType().Equals(newRow.GetType()))
            {
                throw new ArgumentException("The new row contains another type than the original row!");
            }
            else
            {
                foreach (DataColumn column in columns)
                {
                    // A column that can't be written, for example one missing from the target
                    // table or read-only there, is skipped silently and the remaining columns are
                    // still copied.
                    try
                    {
                        newRow[column.ColumnName] = this[column.ColumnName];
                    }
                    catch
                    { // Do nothing... 
                    }
                }
            }
        }


        /// <summary>
        /// Try to find a row in another table with the same primary keys based on
        /// the values of the original row.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static DataRow FindDataRowInTable(DataTable table, DataRow row)
        {
            // Every failed precondition returns null and reports through xx_Debug.Fail with its
            // own code.
            DataRow findRow = null;
            if (row.Table != null)
            {
                if (table.PrimaryKey.Length != 0 && 
                    row.Table.PrimaryKey.Length != 0)
                {
                    // Only the key counts are compared. Key columns come from the source row's
                    // table but are looked up by name in the target table's Select, so the names
                    // must match too.
                    if (table.PrimaryKey.Length == row.Table.PrimaryKey.Length)
                    {
                        if (xx_DbConvert.IsValidRow(row))
                        {
                            string expr = "";
                            int relPos = 0;
                            foreach (DataColumn keyCol in row.Table.PrimaryKey)
                            {
                                string subExpr = "";
                                // relPos puts " AND " only before the second and later terms. Two
                                // keys give "term1 AND term2".
                                if (relPos++ != 0)
                                {
                                    subExpr = " AND ";
                                }
                                expr += subExpr + xx_DbConvert.ToEqualSelectExpression(keyCol.ColumnName, row[keyCol]);
                            }

                            DataRow[] rows = table.Select(expr);
                            // Only a unique match counts. Zero or several matches leave findRow
                            // null.
                            if(rows != null && rows.Length == 1)
                            {
                                findRow = rows[0];
                            }
                        }
                        else
                        {
                            xx_Debug.Fail("Invalid row", 10604);
                        }
                    }
                    else
                    {
                        xx_Debug.Fail("Number of primary keys doesn't match between te tables.", 10603);    
                    }
                }
                else
                {
                    xx_Debug.Fail("Table don't have primary key(s).", 10602);
                }
            }
            else
            {
                xx_Debug.Fail("Row doesn't belong to a table.", 10601);
            }
            return findRow;
        }

        public string ReplaceKeywords(string text, string prefix)
        {
            Dictionary<string, Object> words = this.GetKeywords(prefix);
            return xx_Keywords.KeywordReplace(text, words, false);
        }

        public string ReplaceKeywords(string text)
        {
            Dictionary<string, Object> words = this.GetKeywords();
            return xx_Keywords.KeywordReplace(text, words, false);
        }

        public Dictionary<string, Object> GetKeywords(string prefix)
        {
            return this.GetKeywords(prefix, null);
        }

        /// <summary>
        /// A null columns argument means all of the table's columns. Keys are the prefix plus the
        /// column name in lower case, so prefix "order_" and column "Id" give "order_id". A key
        /// produced twice makes Dictionary.Add throw. A row with no table yields an empty
        /// dictionary.
        /// </summary>
        public Dictionary<string, Object> GetKeywords(string prefix, params DataColumn[] columns)
        {
            Dictionary<string, Object> words = new Dictionary<string, object>();

            if (this.Table != null)
            {
                IEnumerable enm = this.Table.Columns;
                if (columns != null)
                {
                    enm = columns;
                }

                foreach (DataColumn c in enm)
                {
                    string word = string.Format("{0}{1}", prefix, c.ColumnName).ToLower();
                    object data = this[c];

                    // Convert database nulls to real nulls (easier to format)
                    if (Convert.IsDBNull(data))
                    {
                        data = null;
                    }

                    words.Add(word, data);
                }
            }
            return words;
        }

        /// <summary>
        /// The default prefix is the table name and an underscore, so table "Customer" with column
        /// "Name" gives "customer_name".
        /// </summary>
        public Dictionary<string, Object> GetKeywords()
        {
            Dictionary<string, Object> words = new Dictionary<string, object>();

            if (this.Table != null)
            {
                words =  this.GetKeywords(string.Format("{0}_", this.Table.TableName));
            }

            return words;
        }

        /// <summary>
        /// Writes the value if it differs, without a dry run.
        /// </summary>
        public bool ApplyValue(string columnName, Object newVal, ref bool modified)
        {
            return this.ApplyValue(columnName, newVal, false, ref modified);
        }
        
        /// <summary>
        /// Set the row to a value. If an value for the column actually are changed, 
        /// the modified parameter are set to true, otherwise it's unchanged.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="newVal"></param>
        /// <param name="modified"></param>
        /// <returns></returns>
        public bool ApplyValue(string columnName, Object newVal, bool dryRun, ref bool modified)
        {
            if (string.IsNullOrEmpty(columnName))
            {
                throw new ArgumentNullException("column cannot be null or empty");
            }

            if (this.Table == null || !this.Table.Columns.Contains(columnName))
            {
                throw new ArgumentException("invalid column specified");
            }

            Object oldVal = DBNull.Value;
            // Read through the static GetValue, so a deleted row still yields its Original value
            // instead of throwing.
            oldVal = this.GetValue(columnName);

            // Convert empty strings to dbnulls to align with the old row value
            if (newVal != null && newVal is String)
            {
                if (String.IsNullOrEmpty(newVal as String))
                {
                    newVal = null;
                }
            }

            // Convert oldVal and newVal
            if (oldVal == null)
            {
                oldVal = DBNull.Value;
            }

            if (newVal == null)
            {
                newVal = DBNull.Value;
            }

            // Object.Equals compares boxed types as well, so an int 5 stored in a long column
            // counts as changed and is written again.
            bool changed = !Object.Equals(oldVal, newVal);
            if (changed)
            {
                // A dry run only reports whether the value would change and leaves the row
                // untouched.
                if (!dryRun)
                {
                    this[columnName] = newVal;
                }
                // modified is only ever set to true, never cleared, so a caller can pass one flag
                // through many ApplyValue calls to learn whether any of them changed the row.
                if (!modified)
                {
                    modified = true;
                }
            }
            return changed;
        }


        public static R CloneDataRow<T, R>(R row)
            where T : DataTable, new()
            where R : DataRow
        {
            // Returns default(R) for a null row, and also when the added row is not of type R.
            R clone = default(R);
            if (row != null)
            {
                T clonedTable = new T();
                // ItemArray is added by position, so T's columns must match the source row's
                // column order and types.
                clone = clonedTable.Rows.Add(row.ItemArray) as R;
                // AcceptChanges leaves the clone Unchanged, so it carries no pending changes from
                // the copy.
                clonedTable.AcceptChanges();
            }

            return clone;
        }

        /// <summary>
        /// Checks whether the data row includes a column with the
        /// specified name.
        /// </summary>
        /// <param name="row">Row to check.</param>
        /// <param name="columnName">Column name to look for.</param>
        /// <returns>true if column exists.</returns>
        public static bool HasColumn(DataRow row, string columnName)
        {
            bool hasColumn = false;

            // Returns false for a null row and for a row with no table.
            if (row != null)
            {
                DataTable table = row.Table;

                if (table != null)
                {
                    hasColumn = table.Columns.Contains(columnName);
                }
            }

            return hasColumn;
        }

        public static bool HasColumn(DataRowView rowView, string columnName)
        {
            return HasColumn(xx_DbConvert.ToDataRow<DataRow>(rowView), columnName);
        }

        public static Object GetValue(DataRow row, string columnName)
        {
            Object val = null;

            if (HasColumn(row, columnName))
            {
                try
                {
                    // The plain indexer throws for some row states. For a deleted row it fails,
                    // HasVersion(Current) is false and Original is true, so the original value is
                    // returned.
                    val = row[columnName];
                }
                catch (Exception)
                {
                    if (row.HasVersion(DataRowVersion.Current))
                    {
                        val = row[columnName, DataRowVersion.Current];
                    }
                    else
                    {
                        if (row.HasVersion(DataRowVersion.Original))
                        {
                            val = row[columnName, DataRowVersion.Original];
                        }
                    }
                }
            }
            // Null when the column is absent or the row has neither a Current nor an Original
            // version.
            return val;
        }       

        public object GetValue(string columnName)
        {
            return GetValue(this, columnName);
        }

        public static Object GetValue(DataRowView rowView, string columnName)
        {
            return GetValue(xx_DbConvert.ToDataRow<DataRow>(rowView), columnName);
        }
        
    }
}
