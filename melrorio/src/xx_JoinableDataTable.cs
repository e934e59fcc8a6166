using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace melrorio
{
	/// <summary>
	/// DataTable built from a root table that can be widened by joining other tables onto it row by
	/// row.
	/// </summary>
	public class xx_JoinableDataTable : xx_DataTable
	{
		enum JoinType
		{
			Inner,
			Left
		}

		public xx_JoinableDataTable()
		{
		}

		public xx_JoinableDataTable(xx_DataTable rootDataTable, string alternateTableName)
			: this(rootDataTable, null, null, alternateTableName)
		{
		}

		/// <summary>
		/// Copies rows by value and only reads the root table. ItemArray order matches the columns
		/// just added from that same table.
		/// </summary>
		public xx_JoinableDataTable(xx_DataTable rootDataTable, string filter, string sort, string alternateTableName)
		{
			// create columns in this table (will come from the root table
			AddColumns(rootDataTable, alternateTableName);

			// add rows
			foreach (DataRow row in rootDataTable.Select(filter, sort))
			{
				this.Rows.Add(row.ItemArray);
			}
		}

		/// <summary>
		/// Accepts every column change, so joined data is never rejected.
		/// </summary>
		protected override bool Validate(DataColumnChangeEventArgs e)
		{
			return true;
		}

		public void LeftJoin(xx_DataTable rightDataTable, string alternateTableName, string leftColumnName, string rightColumnName)
		{
			Join(rightDataTable, alternateTableName, new string[] { leftColumnName }, new string[] { rightColumnName }, JoinType.Left);
		}

		public void LeftJoin(xx_DataTable rightDataTable, string alternateTableName, string[] leftColumnNames, string[] rightColumnNames)
		{
			Join(rightDataTable, alternateTableName, leftColumnNames, rightColumnNames, JoinType.Left);
		}

		public void InnerJoin(xx_DataTable rightDataTable, string alternateTableName, string leftColumnName, string rightColumnName)
		{
			Join(rightDataTable, alternateTableName, new string[] { leftColumnName }, new string[] { rightColumnName }, JoinType.Inner);
		}

		/// <summary>
		/// Column lists pair by position, and every pair must be equal for a right row to match. A
		/// left row with no match is dropped for an inner join. For a left join it is kept with
		/// empty right columns.
		/// </summary>
		private void Join(xx_DataTable rightDt, string alternateTableName, string[] leftColumns, string[] rightColumns, JoinType joinType)
		{
			if (rightDt == null)
			{
				throw new System.ArgumentNullException("rightDt cannot be null");
			}
			if (leftColumns.Length != rightColumns.Length)
			{
				throw new System.ArgumentException("left and right columns must be equal in length");
			}

			// validate columns
			foreach (string c in leftColumns)
			{
				if (string.IsNullOrEmpty(c))
				{
					throw new System.ArgumentException("leftColumn cannot be empty");
				}
				if (!this.Columns.Contains(c))
				{
					throw new System.ArgumentException("leftColumn not found in leftDt");
				}
			}
			foreach (string c in rightColumns)
			{
				if (string.IsNullOrEmpty(c))
				{
					throw new System.ArgumentException("rightColumn cannot be empty");
				}
				if (!rightDt.Columns.Contains(c))
				{
					throw new System.ArgumentException("rightColumn not found in rightDt");
				}
			}

			// create new columns based on the right datatable
			int startIndex = this.Columns.Count;
			AddColumns(rightDt, alternateTableName);

			// Suspends notifications, index upkeep and constraints while rows are deleted and
			// re-added.
			this.BeginLoadData();

			// loop through all current rows
			foreach (xx_DataRow row in this.Select(null))
			{
				List<string> queries = new List<string>();
				for (int i = 0; i < rightColumns.Length; i++)
				{
					string query = xx_DbConvert.ToEqualSelectExpression(rightColumns[i], row.GetValue(leftColumns[i]));
					queries.Add(query);
				}
				string queryString = xx_DbConvert.CombineSelectExpressions(queries.ToArray(), "AND");

				// remove left row
				object[] data = new object[this.Columns.Count];
				row.ItemArray.CopyTo(data, 0);
				row.Delete();

				// create new row and set data pieces
				// get the right rows to join with
				DataRow[] rightRows = rightDt.Select(queryString);

				if (rightRows != null && rightRows.Length > 0) // regular join
				{
					// generate a new row for each right row, and make sure and include the row data for the left table
					foreach (DataRow rightRow in rightRows)
					{
						// The same buffer is reused for each right row. Rows.Add copies the
						// values, so each added row keeps its own data.
						rightRow.ItemArray.CopyTo(data, startIndex);
						// add new row, which will include data from the right table and left table
						this.Rows.Add(data);
					}
				}
				else if (rightRows != null && rightRows.Length == 0 && joinType == JoinType.Left) // there was no right side; add row with null values for right columns
				{
					// add new row, which will not include data from the right table, but will include data from the left table (i.e. "left join")
					this.Rows.Add(data);
				}
			}

			this.EndLoadData();
		}

		/// <summary>
		/// Copies only name and type. Every column allows nulls so left-join rows can leave it
		/// empty.
		/// </summary>
		private void AddColumns(xx_DataTable dataTable, string alternateTableName)
		{
			if (dataTable == null)
			{
				throw new System.ArgumentNullException("dataTable cannot be null");
			}
			foreach (DataColumn column in dataTable.Columns)
			{
				string columnName = column.ColumnName;

				// if an alternateTableName is set, then prepend it to the columnName
				// (this is rarely used, so don't overhead inside this loop process)
				columnName = xx_String.Prefix(alternateTableName, "_", columnName);

				// if the column name already exists, then suffix the column name with "_1"
				if (this.Columns.Contains(columnName))
				{
					columnName = xx_String.Suffix(columnName, "_1");
				}

				// just in case the column still exists
				if (this.Columns.Contains(columnName))
				{
					throw new System.InvalidOperationException(System.String.Format("column {0} already exists", columnName));
				}

				// add the column to the datatable
				System.Data.DataColumn newColumn = new DataColumn();
				newColumn.ColumnName = columnName;
				newColumn.DataType = column.DataType;
				newColumn.AllowDBNull = true;

				this.Columns.Add(newColumn);
			}
		}
	}
}
