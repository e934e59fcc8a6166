/*
 * Extends DataTable with row selection through filter strings built by xx_DbConvert, column
 * validation, primary-key propagation to child rows, export to two-dimensional arrays, list-source
 * building, bulk load and delete, group-by and an extended Compute. Every column change runs
 * Validate before the ColumnChanging event is raised. After a change, a new primary guid may be
 * stamped on the row and a changed single-column key may be copied into related child rows.
 * GroupBy fills a result table (by default an xx_GroupedDataTable, which turns validation off)
 * with one row per distinct combination of grouping values, and fills expression columns through
 * ComputeEx. ComputeEx rewrites the xx_sumif, xx_minif and xx_maxif forms into ordinary Compute
 * aggregates with an extra filter, and answers xx_array itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Data;
using System.Text;
using System.Linq;
using System.Management;


namespace melrorio {
    /// <summary>
    /// Represents one table in memory. This class is also prepared for the customizing of typed datatables.
    /// </summary>
    public class xx_DataTable : DataTable
    {
        /// <summary>
        /// Marks a GroupBy expression that is joined from the values of the group's first row
        /// instead of being computed. Such expressions skip the type probe, so their result column
        /// is typed object.
        /// </summary>
        private const string GROUPBY_CONCAT_EXPR = "xx_concat(";

        /// <summary>
        /// Prefixes that ComputeEx recognises, compared case-insensitively. An expression must also
        /// end with ")" to match, and the sumif, minif and maxif forms also need a comma.
        /// </summary>
        private const string COMPUTEEX_ARRAY_EXPR = "xx_array(";
        private const string COMPUTEEX_SUMIF_EXPR = "xx_sumif(";
        private const string COMPUTEEX_MINIF_EXPR = "xx_minif(";
        private const string COMPUTEEX_MAXIF_EXPR = "xx_maxif(";

        #region Fields

        /// <summary>
        /// Off by default. When set, OnColumnChanged copies a changed primary-key value into
        /// related child rows.
        /// </summary>
        bool m_syncPkWithChilds;
        /// <summary>
        /// On by default, so OnColumnChanged hands the row to xx_Guid.NewPrimaryKey after every
        /// column change, not only for new rows.
        /// </summary>
        bool m_addNewPrimaryGuid = true;

        /// <summary>
        /// Default name, returned and replaced through LastUpdatedColumnName.
        /// </summary>
        string m_lastUpdatedColumnName = "last_updated";

        #endregion

        #region ctor

        public xx_DataTable()
            : base()
        {
        }

        public xx_DataTable(string tableName)
            : base(tableName)
        {
        }

        public xx_DataTable(string tableName, string tableNamespace)
            : base(tableName, tableNamespace)
        {
        }

        /// <summary>
        /// Serialization constructor that DataTable deserialization requires for derived table
        /// types.
        /// </summary>
        public xx_DataTable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

        public string LastUpdatedColumnName
        {
            get { return m_lastUpdatedColumnName; }
            set { m_lastUpdatedColumnName = value; }
        }

        /// <summary>
        /// sync of the new primary key and the child columns
        /// </summary>
        public bool SyncPkWithChilds
        {
            get { return m_syncPkWithChilds; }
            set { m_syncPkWithChilds = value; }
        }

        /// <summary>
        /// auto fill new records with a primary key as guid
        /// </summary>
        public bool AddNewPrimaryGuid
        {
            get { return m_addNewPrimaryGuid; }
            set { m_addNewPrimaryGuid = value; }
        }

        /// <summary>
        /// Raises the System.Data.DataTable.ColumnChanging event.
        /// </summary>
        /// <param name="e">A System.Data.DataColumnChangeEventArgs that contains the event data.</param>
        protected override void OnColumnChanging(DataColumnChangeEventArgs e)
        {
            // Validation runs before ColumnChanging subscribers see the change. Its bool result is
            // ignored here, and the base event is raised either way.
            Validate(e);
            base.OnColumnChanging(e);
        }

        /// <summary>
        /// Selects a single datarow in the table by the specfied DataColumn and value
        /// A single datarow is returned or a null reference if no data is available
        /// </summary>
        public T SelectSingleDataRowByValue<T>(DataColumn column, object value) where T : DataRow
        {
            // The rows come from the equality filter built by SelectByValue. Reducing them to a
            // single typed row is left to xx_DbConvert.ToSingleDataRow.
            return xx_DbConvert.ToSingleDataRow<T>(SelectByValue(column, value));
        }

        /// <summary>
        /// Selects the first datarow in the table by the specfied DataColumn and value
        /// A single datarow is returned or a null reference if no data is available
        /// </summary>
        public T SelectFirstDataRowByValue<T>(DataColumn column, object value) where T : DataRow
        {
            return xx_DbConvert.ToFirstDataRow<T>(SelectByValue(column, value));
        }

        /// <summary>
        /// Select all datarows in a table by specifying a datacolumn and a value
        /// </summary>
        public DataRow[] SelectByValue(DataColumn column, object value)
        {
            // A null column fails early with ArgumentNullException, instead of a
            // NullReferenceException when reading ColumnName.
            if (column == null)
            {
                throw new ArgumentNullException("The column cannot be null!");
            }
            // Only the column name is used, so a column from another table with the same name
            // selects rows here.
            return SelectByValue(column.ColumnName, value);
        }

        /// <summary>
        /// Select all datarows in a table by specifying the columnName and the value
        /// This method uses the Equals operator
        /// </summary>
        public DataRow[] SelectByValue(string valueMember, object value)
        {
            // The equality filter text comes from xx_DbConvert.ToEqualSelectExpression and is
            // evaluated by DataTable.Select, so every matching row is returned in the table's
            // default order.
            return Select(xx_DbConvert.ToEqualSelectExpression(valueMember, value));
        }

        /// <summary>
        /// Select all datarows by specifying the columnName, the value and the operator
        /// </summary>
        public DataRow[] SelectByValue(string valueMember, object value, string _operator)
        {
            // Same as the equality form, but the comparison operator text is passed to
            // xx_DbConvert.ToSelectExpression.
            return Select(xx_DbConvert.ToSelectExpression(valueMember, value, _operator));
        }

        public object[] SelectColumnValues(DataColumn column, string filter, string sort)
        {
            // Untyped wrapper. Because every value casts to object, no row is skipped, and DBNull
            // values come back as DBNull.
            return SelectColumnValues<object>(column, filter, sort);
        }

        public T[] SelectColumnValues<T>(DataColumn column, string filter, string sort)
        {
            // A null column throws NullReferenceException here, since ColumnName is read without a
            // check.
            return SelectColumnValues<T>(column.ColumnName, filter, sort);
        }

        public T[] SelectColumnValues<T>(string columnName, string filter, string sort)
        {

            List<T> result = new List<T>();

            // An unknown column name is reported through xx_Debug.Fail, and an empty array is
            // returned instead of throwing.
            if (Columns.Contains(columnName))
            {
                // The filter and sort strings go straight to DataTable.Select, so a null filter
                // means all rows and the sort sets the result order.
                foreach (DataRow row in Select(filter, sort))
                {
                    // Values that do not cast to T are silently left out, so the array can be
                    // shorter than the row count. For example, with T = int a DBNull cell throws
                    // InvalidCastException and is skipped.
                    try
                    {
                        T columnValue = (T)row[columnName];
                        result.Add(columnValue);
                    }
                    catch
                    {
                        // ignore any exceptions
                    }
                }
            }
            else
            {
                xx_Debug.Fail("Column was not valid: does not exist in this table", 10600);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Will used by the OnColumnChanging method
        /// </summary>
        protected virtual bool Validate(DataColumnChangeEventArgs e)
        {
            // The proposed value is checked, not the stored one, so a rule sees the value about to
            // be written. Overrides can replace this hook, as xx_GroupedDataTable does.
            return xx_Validation.ValidateColumn(e.Column, e.Row, e.ProposedValue);
        }

        /// <summary>
        /// Post-Validation for the DataRow. On last validation is failed the method will return false
        /// </summary>
        public bool ValidateRow(DataRow row)
        {
            // A null column array makes the other overload validate every column of the row's
            // table.
            return ValidateRow(row, null);
        }

        /// <summary>
        /// Post validation for the DataRow and a list of Datacolumns
        /// </summary>
        public bool ValidateRow(DataRow row, params DataColumn[] columns)
        {
            // Starts true and can only turn false. Every listed column is validated even after one
            // fails, so all rules run.
            bool result = true;

            // A row with no table is reported as valid without any check.
            if (row.Table != null)
            {
                List<DataColumn> columnList = new List<DataColumn>();

                if (columns != null && columns.Length != 0)
                {
                    foreach (DataColumn col in columns)
                    {
                        // Columns belonging to another table are silently ignored. If none of the
                        // given columns match, nothing is validated and the result stays true.
                        if (object.Equals(col.Table, row.Table))
                        {
                            columnList.Add(col);
                        }
                    }
                }
                else
                {
                    // Capacity is set once, since exactly one entry per table column is added.
                    columnList.Capacity = row.Table.Columns.Count;
                    foreach (DataColumn col in row.Table.Columns)
                    {
                        columnList.Add(col);
                    }
                }

                try
                {
                    foreach (DataColumn col in columnList)
                    {
                        // The current stored value is passed as the proposed value, so Validate
                        // re-checks data already in the row.
                        DataColumnChangeEventArgs e = new DataColumnChangeEventArgs(row, col, row[col]);
                        bool validate = Validate(e);
                        if (!validate)
                        {
                            result = validate;
                        }
                    }
                }
                catch (RowNotInTableException ex)
                {
                    // A row that left its table during validation stops the loop; the result keeps
                    // any failure found so far. Only rows that are not Detached are reported,
                    // since Detached rows are expected to be outside a table.
                    if(row.RowState !=  DataRowState.Detached)
                    {
                        xx_Debug.Fail(ex.ToString(), 10600);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Raises the System.Data.DataTable.ColumnChanged event.
        /// </summary>
        /// <param name="e">A System.Data.DataColumnChangeEventArgs that contains the event data.</param>
        protected override void OnColumnChanged(DataColumnChangeEventArgs e)
        {

            // Runs on every column change. It runs before key syncing, so any key stamped here is
            // in place when children are updated.
            if (m_addNewPrimaryGuid)
            {
                xx_Guid.NewPrimaryKey(e.Row);
            }
            if (m_syncPkWithChilds)
            {
                // Receives the proposed value so children can be given the new key value.
                SyncPKWithChilds(e.Row, e.Column, e.ProposedValue);
            }

            // The base event comes last, so ColumnChanged handlers already see updated child rows.
            base.OnColumnChanged(e);
        }

        /// <summary>
        /// Sync primary keys with chilren
        /// </summary>
        protected virtual void SyncPKWithChilds(DataRow row, DataColumn column, object proposedValue)
        {
            // Only tables with exactly one primary-key column take part. Composite keys are never
            // propagated.
            if (row != null && row.Table != null && row.Table.PrimaryKey.Length == 1)
            {
                SyncPKWithChilds(row, column, row.Table.PrimaryKey[0], proposedValue);
            }
        }

        /// <summary>
        /// Sync primary keys with chilren
        /// </summary>
        protected virtual void SyncPKWithChilds(DataRow row, DataColumn column, DataColumn pkColumn, object proposedValue)
        {
            // Changes to any column other than the key column are ignored.
            if (column.Equals(pkColumn))
            {
                if (this.DataSet != null && pkColumn != null)
                {
                    DataRelationCollection dataRelations = this.DataSet.Relations;
                    // Needs an Original version. Rows added since the last AcceptChanges have
                    // none, so their children are not touched, and deleted rows are skipped.
                    if (dataRelations != null && dataRelations.Count > 0
                        && row != null && row.RowState != DataRowState.Deleted && row.HasVersion(DataRowVersion.Original))
                    {
                        // The comparison uses the Original value, not the value before this edit.
                        // Example: original key 5 changed to 7 moves children whose foreign key is
                        // 5 to 7.
                        object oldValue = row[pkColumn, DataRowVersion.Original];
                        if (!object.Equals(oldValue, proposedValue))
                        {
                            foreach (DataRelation relation in dataRelations)
                            {
                                // Only relations where this table is the parent and both sides
                                // have a single column are followed.
                                if (this.Equals(relation.ParentTable) && relation.ParentColumns.Length == 1 && relation.ChildColumns.Length == 1)
                                {
                                    DataColumn parentColumn = relation.ParentColumns[0];
                                    DataColumn childColumn = relation.ChildColumns[0];

                                    if (parentColumn != null && childColumn != null)
                                    {
                                        // Child rows are found by the old key value in the child
                                        // column, using the same equality filter builder as
                                        // SelectByValue.
                                        string expression = xx_DbConvert.ToEqualSelectExpression(childColumn.ColumnName, oldValue);

                                        foreach (DataRow childRow in relation.ChildTable.Select(expression))
                                        {
                                            // Writing the child value raises ColumnChanging and
                                            // ColumnChanged on the child table. An xx_DataTable
                                            // child therefore validates and may propagate further
                                            // down.
                                            childRow[childColumn] = proposedValue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After initialization, a single auto-increment key with seed 0 and step 1 is switched to
        /// seed -1 and step -1. New local rows then get -1, -2, -3 and stay apart from non-negative
        /// keys already loaded.
        /// </summary>
        public override void EndInit()
        {
            base.EndInit();

            if (PrimaryKey != null && PrimaryKey.Length == 1 && PrimaryKey[0].AutoIncrement
                && PrimaryKey[0].AutoIncrementSeed == 0 && PrimaryKey[0].AutoIncrementStep == 1)
            {
                PrimaryKey[0].AutoIncrementSeed = -1;
                PrimaryKey[0].AutoIncrementStep = -1;
            }
        }

        /// <summary>
        /// Deletes rows whose foreign-key columns equal the Original primary-key values of an
        /// already deleted row. If deletedRow is null, not in the Deleted state or has no Original
        /// version, nothing happens and the arguments are not checked.
        /// </summary>
        protected void RemoveRelatedRows(DataRow deletedRow, DataColumn[] primaryKey, DataColumn[] foreignKey, bool acceptChanges)
        {
            if (deletedRow != null && deletedRow.RowState == DataRowState.Deleted && deletedRow.HasVersion(DataRowVersion.Original))
            {
                if (primaryKey == null)
                {
                    throw new ArgumentNullException("primaryKey cannot be null");
                }
                if (primaryKey.Length == 0)
                {
                    throw new InvalidOperationException("Invalid number of primaryKey columns");
                }
                if (primaryKey != null)
                {
                    DataColumn lastPrimaryKeyColumn = null;

                    // All key columns must belong to a table, and to the same one as the first
                    // column; otherwise InvalidOperationException.
                    foreach (DataColumn primaryKeyColumn in primaryKey)
                    {
                        if (primaryKeyColumn.Table == null)
                        {
                            throw new InvalidOperationException("PrimaryKey not part of a DataTable");
                        }

                        if (lastPrimaryKeyColumn == null)
                        {
                            lastPrimaryKeyColumn = primaryKeyColumn;
                        }

                        if (lastPrimaryKeyColumn != null && object.Equals(lastPrimaryKeyColumn.Table, primaryKeyColumn.Table) == false)
                        {
                            throw new InvalidOperationException("PrimaryKey DataColumns must be part of the same DataTable");
                        }
                    }
                }

                if (foreignKey == null)
                {
                    throw new ArgumentNullException("foreignKey cannot be null");
                }
                if (foreignKey.Length == 0)
                {
                    throw new InvalidOperationException("Invalid number of foreignKey columns");
                }
                if (foreignKey != null)
                {
                    DataColumn lastForeignKeyColumn = null;

                    // The same single-table rule applies to the foreign-key columns. The table of
                    // the first column is the one searched.
                    foreach (DataColumn foreignKeyColumn in foreignKey)
                    {
                        if (foreignKeyColumn.Table == null)
                        {
                            throw new InvalidOperationException("ForeignKey not part of a DataTable");
                        }

                        if (lastForeignKeyColumn == null)
                        {
                            lastForeignKeyColumn = foreignKeyColumn;
                        }

                        if (lastForeignKeyColumn != null && object.Equals(lastForeignKeyColumn.Table, foreignKeyColumn.Table) == false)
                        {
                            throw new InvalidOperationException("ForeignKey DataColumns must be part of the same DataTable");
                        }
                    }
                }
                // Keys are matched by position, so both arrays must have the same length:
                // primaryKey[i] pairs with foreignKey[i].
                if (primaryKey.Length != foreignKey.Length)
                {
                    throw new InvalidOperationException("Length of the Primarykey not equal to the ForeignKey");
                }

                StringBuilder selectexpression = new StringBuilder();

                for (int i = 0; i < primaryKey.Length; i++)
                {
                    // The current version of a deleted row cannot be read, so the Original value
                    // is used. With primary key (a, b) = (1, 2) and foreign key (x, y), this
                    // builds an equality term on x with 1 joined by AND to one on y with 2.
                    string equalSelectExpression = xx_DbConvert.ToEqualSelectExpression(foreignKey[i].ColumnName, deletedRow[primaryKey[i].ColumnName, DataRowVersion.Original]);

                    if (i == 0)
                    {
                        selectexpression.Append(equalSelectExpression);
                    }
                    else
                    {
                        selectexpression.AppendFormat(" AND {0}", equalSelectExpression);
                    }

                }

                DataRow[] selectedrows = foreignKey[0].Table.Select(selectexpression.ToString());

                if (selectedrows != null)
                {
                    foreach (DataRow selectedRow in selectedrows)
                    {
                        // Each match is marked Deleted. With acceptChanges set, the deletion is
                        // committed at once and the row leaves the table.
                        selectedRow.Delete();
                        if (acceptChanges)
                        {
                            selectedRow.AcceptChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts one cell value for export. It also receives the column and row, so the
        /// conversion can depend on them.
        /// </summary>
        public delegate object ConvertValue(object value, DataColumn dataColumn, DataRow dataRow);

        protected object[,] ToArray(DataColumn[] dataCols, ConvertValue convertValue, int rowIndex, int rowCount)
        {
            return ToArray(this, dataCols, convertValue, rowIndex, rowCount);
        }

        /// <summary>
        /// Copies rowCount rows starting at rowIndex into an array of rows by dataCols. The columns
        /// must all belong to dt, and the converter decides each cell value.
        /// </summary>
        public static object[,] ToArray(DataTable dt, DataColumn[] dataCols, ConvertValue convertValue, int rowIndex, int rowCount)
        {
            object[,] result = null;

            if (rowIndex < 0)
            {
                throw new ArgumentException("Invalid rowIndex specified");
            }
            if (dataCols == null)
            {
                throw new ArgumentNullException("dataCols cannot be null");
            }
            if (convertValue == null)
            {
                throw new ArgumentNullException("convertValue cannot be null");
            }
            if (dataCols.Length == 0)
            {
                throw new ArgumentException("dataCals cannot be zero");
            }

            foreach (DataColumn dataCol in dataCols)
            {
                // Columns are compared by reference to the table, so a same-named column of
                // another table is rejected.
                if (object.Equals(dataCol.Table, dt) == false)
                {
                    throw new InvalidOperationException(string.Format("DataColumn '{0}' not in table '{1}'", dataCol.ColumnName, dt.TableName));
                }
            }

            int nrOfCols = dataCols.Length;

            // The array always has rowCount rows. Rows past the end of the table stay null: with
            // 10 rows, rowIndex 8 and rowCount 5, only the first two array rows (table rows 8 and
            // 9) are filled.
            result = new object[rowCount, nrOfCols];

            // k counts array rows while rowIndex walks table rows. The loop ends at rowCount or at
            // the end of the table, whichever comes first.
            for (int k = 0; k < rowCount && rowIndex < dt.Rows.Count; rowIndex++, k++)
            {
                DataRow dataRow = dt.Rows[rowIndex];
                // A deleted row keeps its array slot, which stays all null instead of closing the
                // gap.
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    int n = 0;

                    foreach (DataColumn dataCol in dataCols)
                    {
                        object v = convertValue(dataRow[dataCol], dataCol, dataRow);

                        result[k, n++] = v;
                    }
                }
            }

            return result;
        }

        protected object[,] ToArray(DataColumn[] dataCols, ConvertValue convertValue)
        {
            // Covers every row in the table, deleted ones included as null slots.
            return ToArray(dataCols, convertValue, 0, Rows.Count);
        }

        public object[,] ToArray(DataColumn[] dataCols)
        {
            // Default export only maps DBNull to null.
            return ToArray(dataCols, new ConvertValue(ConvertValueDefault));
        }

        public static object[,] ToArrayExcelDataTypes(DataTable dt, DataColumn[] dataCols, int rowIndex, int rowCount)
        {
            // Same layout as ToArray, but values pass through ConvertValueExcel.
            return ToArray(dt, dataCols, new ConvertValue(ConvertValueExcel), rowIndex, rowCount);
        }

        public object[,] ToArrayExcelDataTypes(DataColumn[] dataCols)
        {
            return ToArray(dataCols, new ConvertValue(ConvertValueExcel));
        }

        public object[,] ToArrayExcelDataTypes()
        {
            // Every table column in collection order is exported.
            List<DataColumn> dataCols = new List<DataColumn>();

            foreach (DataColumn dataCol in Columns)
            {
                dataCols.Add(dataCol);
            }

            return ToArray(dataCols.ToArray(), new ConvertValue(ConvertValueExcel));
        }

        /// <summary>
        /// Create a ListSource out of a XX_DataTable
        /// </summary>
        /// <param name="keyColumn">The table keycolumn</param>
        /// <param name="displayValueFormat">The formatter of the keywords</param>
        /// <param name="addSelectAll">Adds a new ListItem with Key Guid.Empty and Value '-- Alle --'</param>
        public xx_ListSource ToListSource(DataColumn keyColumn, string displayValueFormat, bool addSelectAll)
        {
            return ToListSource(keyColumn, displayValueFormat, addSelectAll, false);
        }

        /// <summary>
        /// Create a ListSource out of a XX_DataTable
        /// </summary>
        /// <param name="keyColumn">The table keycolumn</param>
        /// <param name="displayValueFormat">The formatter of the keywords</param>
        /// <param name="addSelectAll">Adds a new ListItem with Key Guid.Empty and Value '-- Alle --'</param>
        /// <param name="addSelectNone">Adds a new ListItem with Key Guid.Empty and Value '-- Keine --'</param>
        public xx_ListSource ToListSource(DataColumn keyColumn, string displayValueFormat, bool addSelectAll, bool addSelectNone)
        {

            // The whole build is timed and reported under the method's name at the end.
            xx_Timing timing = new xx_Timing();
            timing.Start();

            xx_ListSource result = new xx_ListSource();
            // List-changed events stay off while items are added, sorted and extended, and are
            // turned back on only at the end.
            result.RaiseListChangedEvents = false;

            // The key column must belong to this very table instance.
            if (object.Equals(keyColumn.Table, this) == false)
            {
                throw new ArgumentException("Invalid keyColumn specified");
            }

            string tableNamePrefix; xx_Keywords kwd; DataColumn[] keywordColumns;

            // The display format is parsed once, and its keyword columns are reused for every row.
            PrepareListSource(displayValueFormat, out tableNamePrefix, out kwd, out keywordColumns);

            // Rows are cast to xx_DataRow; NewRowFromBuilder makes this table create that type.
            foreach (xx_DataRow dataRow in Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    AddToListSource(keyColumn, displayValueFormat, result, tableNamePrefix, kwd, keywordColumns, dataRow);
                }
            }

            // Sorting happens before the 'all' and 'none' items are added, so those items are not
            // part of the sort.
            result.Sort();

            if (addSelectAll)
            {
                result.AddSelectAllItem();
            }

            if (addSelectNone)
            {
                result.AddNoneItem();
            }

            result.RaiseListChangedEvents = true;

            timing.TimeTotal("xx_DataTable.ToListSource()");

            return result;
        }

        #region Helper Methods


        private void PrepareListSource(string displayValueFormat, out string tableNamePrefix,
            out xx_Keywords kwd, out DataColumn[] keywordColumns)
        {

            // For a table named Customer the prefix is "customer_". It is lower-cased before being
            // used to strip keywords.
            tableNamePrefix = string.Format("{0}_", TableName).ToLower();

            List<DataColumn> dataColumns = new List<DataColumn>();

            kwd = new xx_Keywords(false);

            // Each keyword in the format is mapped to a column name by removing the table prefix,
            // so "customer_name" and "name" both resolve to the name column. Replace removes the
            // prefix wherever it occurs in the keyword.
            foreach (string canidate in kwd.FindKeywords(displayValueFormat))
            {
                string columnName = canidate;

                if (!string.IsNullOrEmpty(canidate))
                {
                    columnName = canidate.Replace(tableNamePrefix, "");
                }

                // Keywords that name no column are ignored, and a column named twice is listed
                // once.
                if (Columns.Contains(columnName) && !dataColumns.Contains(Columns[columnName]))
                {
                    dataColumns.Add(Columns[columnName]);
                }
            }

            keywordColumns = dataColumns.ToArray();

        }

        /// <summary>
        /// Add a datarow of a table to the listsource
        /// </summary>
        /// <param name="keyColumn">The table keycolumn</param>
        /// <param name="listSource">The currenct Listsource</param>
        /// <param name="row">The datarow that will be added</param>
        /// <param name="displayValueFormat">Format of the keywords</param>
        public void AddToListSource(DataColumn keyColumn, xx_ListSource listSource, xx_DataRow row, string displayValueFormat)
        {
            // A null row adds nothing.
            if (row != null)
            {
                string tableNamePrefix; xx_Keywords kwd; DataColumn[] keywordColumns;

                // The format is parsed again on each call, so adding many rows this way repeats
                // the keyword scan per row.
                PrepareListSource(displayValueFormat, out tableNamePrefix, out kwd, out keywordColumns);

                AddToListSource(keyColumn, displayValueFormat, listSource, tableNamePrefix, kwd, keywordColumns, row);
            }
        }

        /// <summary>
        /// Add all rows of a table to the listsource
        /// </summary>
        /// <param name="list">The receiving listsource</param>
        /// <param name="keyColumn">The table keycolumn</param>
        /// <param name="sort">Sort Expression</param>
        /// <param name="displayValueFormat">Format of the keywords</param>
        public void AddToListSource(xx_ListSource list, DataColumn keyColumn, string sort, string displayValueFormat)
        {
            // A null filter selects all rows, and the sort string sets the order in which rows are
            // added.
            foreach (xx_DataRow row in xx_DbConvert.ToDataRows<xx_DataRow>(Select(null, sort)))
            {
                AddToListSource(keyColumn, list, row, displayValueFormat);
            }
        }

        public void Load(DataTable tempTable)
        {
            Load(this, tempTable);
        }

        public static void Load(DataTable tableToBeFilled, DataTable tempTable)
        {
            // Columns are matched by name. Columns only in tempTable are dropped, and columns only
            // in the target keep their default values.
            List<DataColumn> commonDataColumns = new List<DataColumn>();

            foreach (DataColumn tempColumn in tempTable.Columns)
            {
                DataColumn column = tableToBeFilled.Columns[tempColumn.ColumnName];
                if (column != null)
                {
                    commonDataColumns.Add(column);
                }
            }

            // BeginLoadData suspends notifications, index upkeep and constraints while rows are
            // copied. Clear then removes every existing row, so the load replaces the table
            // contents.
            tableToBeFilled.BeginLoadData();
            tableToBeFilled.Clear();

            foreach (DataRow rowFromTemp in tempTable.Rows)
            {
                DataRow newRow = tableToBeFilled.NewRow();

                foreach (DataColumn commonColumn in commonDataColumns)
                {
                    newRow[commonColumn.ColumnName] = rowFromTemp[commonColumn.ColumnName];
                }

                // Rows that have errors after the copy are not added.
                if (newRow.HasErrors == false)
                {
                    tableToBeFilled.Rows.Add(newRow);
                }
            }

            // EndLoadData turns constraints back on. Rows that break them make this call throw a
            // ConstraintException.
            tableToBeFilled.EndLoadData();
        }

        private static void AddToListSource(DataColumn keyColumn, string displayValueFormat, xx_ListSource listSource,
            string tableNamePrefix, xx_Keywords kwd, DataColumn[] keywordColumns, xx_DataRow row)
        {
            // The key is read directly from the row, so the list item key has the column's type,
            // or DBNull.
            object key = row[keyColumn];

            // Keywords are registered twice, once bare and once with the table prefix, so the
            // format can name columns either way. The same xx_Keywords instance is reused across
            // rows.
            kwd.Add(row.GetKeywords("", keywordColumns));
            kwd.Add(row.GetKeywords(tableNamePrefix, keywordColumns));

            string value = kwd.Replace(displayValueFormat);
            listSource.Add(key, value);
        }

        protected static object ConvertValueDefault(object value, DataColumn dataColumn, DataRow dataRow)
        {
            // DBNull becomes null; every other value passes through unchanged.
            if (value is DBNull)
            {
                return null;
            }
            return value;
        }

        protected static object ConvertValueExcel(object value, DataColumn dataColumn, DataRow dataRow)
        {
            // Starts from the default conversion, so DBNull cells export as null and skip the
            // rest.
            value = ConvertValueDefault(value, dataColumn, dataRow);

            if (value != null)
            {
                DateTime? valueAsDate = xx_DbConvert.ToNullableDateTime(value);

                // Dates before 1900-01-01 are turned into text using default formatting. That text
                // is then a string and gets the apostrophe prefix below.
                if (valueAsDate.HasValue && valueAsDate.Value < new DateTime(1900, 1, 1))
                {
                    //Bug of Dates out of the Excel range
                    value = string.Format("{0}", valueAsDate.Value);
                }

                // Values of types outside this list, for example Guid, byte or TimeSpan, are
                // exported as their ToString text without an apostrophe.
                if ((value is short) == false
                    && (value is int) == false
                    && (value is long) == false
                    && (value is double) == false
                    && (value is float) == false
                    && (value is decimal) == false
                    && (value is bool) == false
                    && (value is string) == false
                    && (value is char) == false
                    && (value is DateTime) == false)
                {
                    value = value.ToString();
                }
                else if (value is string)
                {
                    // ' = First letter is a special character in excel
                    value = string.Format("'{0}", value);
                }
            }

            return value;
        }
        #endregion



        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // Every row created by this table, including rows from NewRow, is an xx_DataRow.
            return new xx_DataRow(builder);
        }

        public DataRow[] Delete(string filterExpression, bool acceptChanges)
        {
            return Delete(this, filterExpression, acceptChanges);
        }

        public static DataRow[] Delete(DataTable dt, string filterExpression, bool acceptChanges)
        {
            // A null or empty filter selects every row.
            DataRow[] foundRows = dt.Select(filterExpression);
            if (foundRows != null)
            {
                foreach (DataRow foundRow in foundRows)
                {
                    foundRow.Delete();
                    // Rows that were Added become Detached on Delete and are skipped here. The
                    // returned array still holds every matched row.
                    if (acceptChanges && foundRow.RowState != DataRowState.Detached)
                    {
                        foundRow.AcceptChanges();
                    }
                }
            }
            return foundRows;
        }

        public xx_DataTable Distinct(params DataColumn[] columns)
        {
            // A distinct list is a GroupBy with no filter, sort or expressions, returned as an
            // xx_GroupedDataTable.
            return GroupBy(null, null, null, columns);
        }

        public xx_DataTable Distinct(string filter, string sort, params DataColumn[] columns)
        {
            return GroupBy(filter, sort, null, columns);
        }

        public xx_DataTable GroupBy(string filter, string sort, Dictionary<string, string> expressions, params DataColumn[] columns)
        {
            return GroupBy<xx_GroupedDataTable>(filter, sort, expressions, columns);
        }

        public T GroupBy<T>(string filter, string sort, Dictionary<string, string> expressions, params DataColumn[] columns) where T : xx_DataTable, new()
        {
            // The result table gets this table's name. The other overload adds its columns and
            // rows.
            T result = new T();
            result.TableName = this.TableName;

            GroupBy(result, filter, sort, expressions, columns);

            return result;
        }

        public void GroupBy(xx_DataTable resultTable, string filter, string sort, Dictionary<string, string> expressions, params DataColumn[] columns)
        {

            // A result table that already has columns switches mode. Names already present are
            // then reused; with an empty result table, repeats are reported through xx_Debug.Fail
            // and skipped.
            bool dupplicatedColumnsAllowed = (resultTable.Columns.Count > 0);

            // Loading is suspended for the whole grouping, and the finally block always ends it,
            // even when an exception escapes.
            resultTable.BeginLoadData();

            try
            {

                if (columns != null)
                {
                    Dictionary<string, DataColumn> columnsHash = new Dictionary<string, DataColumn>(columns.Length);

                    Dictionary<string, string> expressionsHash = new Dictionary<string, string>();

                    if (expressions != null)
                    {
                        foreach (KeyValuePair<string, string> keyValuePair in expressions)
                        {
                            try
                            {
                                object exprValue = null;

                                // Non-concat expressions are evaluated once over the whole table
                                // to find the column type. Example: SUM(amount) on a decimal
                                // column gives a decimal column; an empty table yields DBNull, so
                                // the column stays typed object.
                                if (keyValuePair.Value.StartsWith(GROUPBY_CONCAT_EXPR) == false || keyValuePair.Value.EndsWith(")") == false)
                                {
                                    exprValue = ComputeEx(keyValuePair.Value, null);
                                }

                                // Expression columns are added before grouping columns, so with an
                                // empty result table they come first in column order.
                                if (!dupplicatedColumnsAllowed && resultTable.Columns.Contains(keyValuePair.Key))
                                {
                                    xx_Debug.Fail("Dupplicated expression column '{0}' specified", 14202, keyValuePair.Key);
                                }
                                else
                                {
                                    expressionsHash.Add(keyValuePair.Key, keyValuePair.Value);

                                    if (!resultTable.Columns.Contains(keyValuePair.Key))
                                    {
                                        Type dataType = typeof(object);
                                        if (exprValue != null && !object.Equals(exprValue, DBNull.Value))
                                        {
                                            dataType = exprValue.GetType();
                                        }

                                        resultTable.Columns.Add(keyValuePair.Key, dataType);
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                // An expression that throws while being probed is reported and
                                // left out, and no column is created for it.
                                xx_Debug.Fail(string.Format("Invalid expression '{0}' specified", keyValuePair.Value), 14200, ex);
                            }
                        }
                    }

                    foreach (DataColumn column in columns)
                    {

                        if (column != null)
                        {
                            if (!dupplicatedColumnsAllowed && resultTable.Columns.Contains(column.ColumnName))
                            {
                                xx_Debug.Fail("Ignore dupplicated column '{0}' specified", 14201, column.ColumnName);
                            }
                            else
                            {

                                DataColumn targetColumn = null;

                                if (dupplicatedColumnsAllowed && resultTable.Columns.Contains(column.ColumnName))
                                {
                                    targetColumn = resultTable.Columns[column.ColumnName];
                                }

                                if (targetColumn == null)
                                {
                                    targetColumn = resultTable.Columns.Add(column.ColumnName, column.DataType);
                                }

                                if (targetColumn != null)
                                {
                                    // Grouping values may be null, so the target column must
                                    // accept DBNull.
                                    targetColumn.AllowDBNull = true;
                                    // Only columns registered here are treated as grouping columns
                                    // when rows are matched.
                                    columnsHash.Add(column.ColumnName, column);
                                }
                            }
                        }
                    }

                    // Source rows are read in the given filter and sort order. The first row of
                    // each group decides where that group appears in the result.
                    foreach (DataRow row in Select(filter, sort))
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            List<object> newRow = new List<object>(resultTable.Columns.Count);
                            StringBuilder filterbuilder = new StringBuilder();

                            // Grouping columns take this row's value and add an equality term to
                            // the group filter. Every other column starts at its default value.
                            // Grouping by country and city with row (DE, Berlin) gives a filter on
                            // country = DE AND city = Berlin.
                            foreach (DataColumn column in resultTable.Columns)
                            {
                                object value = column.DefaultValue;
                                if (columnsHash.ContainsKey(column.ColumnName))
                                {
                                    value = row[column.ColumnName];

                                    string currfilter = xx_DbConvert.ToEqualSelectExpression(column.ColumnName, value);

                                    if (filterbuilder.Length == 0)
                                    {
                                        filterbuilder.Append(currfilter);
                                    }
                                    else
                                    {
                                        filterbuilder.Append(string.Format(" AND {0}", currfilter));
                                    }
                                }
                                newRow.Add(value);
                            }

                            // A group already in the result makes this row add nothing. With no
                            // grouping columns the filter is empty and matches every loaded row,
                            // so only one result row is produced.
                            DataRow[] foundRows = resultTable.Select(filterbuilder.ToString());

                            if (foundRows == null || foundRows.Length == 0)
                            {
                                foreach (KeyValuePair<string, string> keyValuePair in expressionsHash)
                                {
                                    try
                                    {
                                        object exprValue = null;

                                        // Concat expressions use only the values of the group's
                                        // first row. For example, xx_concat([first], ' ', [last])
                                        // gives "Ann Lee".
                                        if (keyValuePair.Value.StartsWith(GROUPBY_CONCAT_EXPR,
                                            StringComparison.InvariantCultureIgnoreCase) && keyValuePair.Value.EndsWith(")"))
                                        {

                                            StringBuilder builder = new StringBuilder();

                                            // Closing parentheses are removed and the arguments
                                            // split on commas, so quoted literals cannot contain
                                            // commas or ")".
                                            string[] colNames = keyValuePair.Value.Substring(
                                                GROUPBY_CONCAT_EXPR.Length, keyValuePair.Value.Length - GROUPBY_CONCAT_EXPR.Length - 1).Replace(")", "").Split(
                                                new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                                            foreach (string colName in colNames)
                                            {
                                                string colNameTrimmed = colName.Trim();
                                                // Bracketed names read a column of the current row,
                                                // quoted text is taken literally, and any other
                                                // token is ignored.
                                                if (colNameTrimmed.StartsWith("[") && colNameTrimmed.EndsWith("]"))
                                                {
                                                    string colNameReal = colNameTrimmed.Substring(1, colNameTrimmed.Length - 2);
                                                    builder.Append(row[colNameReal]);
                                                }
                                                else if (colNameTrimmed.StartsWith("'") && colNameTrimmed.EndsWith("'"))
                                                {
                                                    builder.Append(colNameTrimmed.Substring(1, colNameTrimmed.Length - 2));
                                                }
                                            }

                                            exprValue = builder.ToString();
                                        }
                                        else
                                        {
                                            // Other expressions are computed over the source rows
                                            // that pass both the caller's filter and this group's
                                            // equality filter.
                                            exprValue = ComputeEx(keyValuePair.Value, xx_DbConvert.AddFilter(filter, filterbuilder.ToString(), "AND"));
                                        }

                                        // newRow was built in result column order, so the column
                                        // index is the slot for the computed value.
                                        int keyValueIndex = resultTable.Columns.IndexOf(keyValuePair.Key);
                                        if (keyValueIndex >= 0 && keyValueIndex < newRow.Count)
                                        {
                                            newRow[keyValueIndex] = exprValue;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed expression is reported, and its column keeps
                                        // the default value for this group.
                                        xx_Debug.Fail(string.Format("Expression '{0}' failed", keyValuePair.Value), 14202, ex);
                                    }
                                }


                                // Rows are loaded with accept-changes set, so every result row
                                // starts Unchanged.
                                resultTable.LoadDataRow(newRow.ToArray(), true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                resultTable.EndLoadData();
            }
        }

        public object ComputeEx(string expression, string filter)
        {
            // A null or empty expression returns DBNull without calling Compute.
            object ret = DBNull.Value;
            if (string.IsNullOrEmpty(expression) == false)
            {
                bool done = false;

                if (expression.StartsWith(COMPUTEEX_ARRAY_EXPR, StringComparison.InvariantCultureIgnoreCase)
                    && expression.EndsWith(")"))
                {
                    // The text between the prefix and the final ")" must be one bracketed column
                    // name. The method then returns an object array of that column for every row
                    // passing the filter.
                    string expr = expression.Substring(COMPUTEEX_ARRAY_EXPR.Length,
                        expression.Length - COMPUTEEX_ARRAY_EXPR.Length - 1).Replace(")", "").Trim();

                    if (expr.StartsWith("[") && expr.EndsWith("]"))
                    {
                        string colName = expr.Substring(1, expr.Length - 2);
                        // A null filter selects all rows.
                        DataRow[] currentRows = Select(filter);
                        if (currentRows != null)
                        {
                            List<object> list = new List<object>(currentRows.Length);

                            foreach (DataRow currentrow in currentRows)
                            {
                                list.Add(currentrow[colName]);
                            }

                            ret = list.ToArray();
                            done = true;
                        }
                    }
                }
                else if (expression.StartsWith(COMPUTEEX_SUMIF_EXPR, StringComparison.InvariantCultureIgnoreCase)
                    && expression.EndsWith(")") && expression.Contains(","))
                {
                    // Only the first comma splits, so the extra filter may contain commas.
                    // Example: xx_sumif(amount, status = 'open') becomes SUM(amount) with "status
                    // = 'open'" added by AND to the filter.
                    int pos = expression.IndexOf(',');
                    if (pos != -1)
                    {
                        string sumfield = expression.Substring(COMPUTEEX_SUMIF_EXPR.Length, pos - COMPUTEEX_SUMIF_EXPR.Length).Trim();
                        // The length drops the final ")", leaving exactly the text after the
                        // comma.
                        string extrafilter = expression.Substring(pos + 1, expression.Length - pos - 2).Trim();
                        expression = string.Format("SUM({0})", sumfield);
                        filter = xx_DbConvert.AddFilter(filter, extrafilter, "AND");
                    }
                }
                else if (expression.StartsWith(COMPUTEEX_MINIF_EXPR, StringComparison.InvariantCultureIgnoreCase)
                    && expression.EndsWith(")") && expression.Contains(","))
                {
                    int pos = expression.IndexOf(',');
                    if (pos != -1)
                    {
                        string minfield = expression.Substring(COMPUTEEX_MINIF_EXPR.Length, pos - COMPUTEEX_MINIF_EXPR.Length).Trim();
                        string extrafilter = expression.Substring(pos + 1, expression.Length - pos - 2).Trim();
                        // Same rewrite as sumif, producing a MIN aggregate.
                        expression = string.Format("MIN({0})", minfield);
                        filter = xx_DbConvert.AddFilter(filter, extrafilter, "AND");
                    }
                }
                else if (expression.StartsWith(COMPUTEEX_MAXIF_EXPR, StringComparison.InvariantCultureIgnoreCase)
                    && expression.EndsWith(")") && expression.Contains(","))
                {
                    int pos = expression.IndexOf(',');
                    if (pos != -1)
                    {
                        string maxfield = expression.Substring(COMPUTEEX_MAXIF_EXPR.Length, pos - COMPUTEEX_MAXIF_EXPR.Length).Trim();
                        string extrafilter = expression.Substring(pos + 1, expression.Length - pos - 2).Trim();
                        // Same rewrite as sumif, producing a MAX aggregate.
                        expression = string.Format("MAX({0})", maxfield);
                        filter = xx_DbConvert.AddFilter(filter, extrafilter, "AND");
                    }
                }

                if (!done)
                {
                    // Plain expressions, and the rewritten sumif, minif and maxif forms, are
                    // evaluated by DataTable.Compute with the final filter.
                    ret = Compute(expression, filter);
                }
            }
            return ret;
        }

        public string[] GetColumnNames(string prefix, bool includeTableName, string separator)
        {
            List<string> list = new List<string>();

            if (includeTableName)
            {
                // With includeTableName, the table name is first combined into the prefix by
                // xx_String.Prefix, and each column name is then prefixed with the result.
                prefix = xx_String.Prefix(prefix, separator, TableName);
            }

            foreach (DataColumn column in Columns)
            {
                // One name per column, in column order.
                list.Add(xx_String.Prefix(prefix, separator, column.ColumnName));
            }

            return list.ToArray();
        }

        public Dictionary<string, DataColumn> GetColumnNamesAsDictionary(string prefix, bool includeTableName, string separator)
        {
            Dictionary<string, DataColumn> result = new Dictionary<string, DataColumn>();

            if (includeTableName)
            {
                prefix = xx_String.Prefix(prefix, separator, TableName);
            }
            foreach (DataColumn column in Columns)
            {
                // Names built the same way as GetColumnNames, mapped back to their columns; a
                // repeated key would make Dictionary.Add throw.
                result.Add(xx_String.Prefix(prefix, separator, column.ColumnName), column);
            }

            return result;
        }

        public DataColumn[] ExcludeColumns(params DataColumn[] exludedColumns)
        {
            List<DataColumn> result = new List<DataColumn>();

            foreach (DataColumn column in Columns)
            {
                // Columns are excluded by object.Equals, which for DataColumn compares references.
                // Calling it with no arguments returns every column.
                if (Array.Exists(exludedColumns, delegate(DataColumn excludedColumn)
                {
                    return object.Equals(excludedColumn, column);
                }) == false)
                {
                    result.Add(column);
                }
            }
            return result.ToArray();
        }
    }

    /// <summary>
    /// Datatable used for groupby-operation.
    /// </summary>
    public class xx_GroupedDataTable : xx_DataTable
    {
        /// <summary>
        /// Empty table named like the grouped source, as GroupBy&lt;T&gt; later sets TableName.
        /// </summary>
        public xx_GroupedDataTable(string tableName)
            : base(tableName)
        {

        }

        /// <summary>
        /// Parameterless constructor required by the new() constraint of GroupBy&lt;T&gt;.
        /// </summary>
        public xx_GroupedDataTable()
            : base()
        {

        }

        /// <summary>
        /// Disables validation by always returning true.
        /// </summary>
        protected override bool Validate(DataColumnChangeEventArgs e)
        {
            // Returning true turns off xx_Validation for grouped results, both on column changes
            // and in ValidateRow.
            return true;
        }
    }
}
