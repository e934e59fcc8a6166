using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Text;

namespace melrorio
{
    /// <summary>
    /// Base of the typed table adapters: one data adapter on one database table, its select queries,
    /// the insert, update and delete commands built from the columns, and a transaction the commands join.
    /// </summary>
    public abstract class xx_TransactionTableAdapterBase<TAdapter, TCommand, TTransaction> : Component
        where TAdapter : DbDataAdapter, new()
        where TCommand : DbCommand, new()
        where TTransaction : DbTransaction
    {
        private TAdapter m_adapter;
        private DbConnection m_connection;
        private TTransaction m_transaction;
        private bool m_clearBeforeFill = true;
        private string m_dbTable;
        private string[] m_columns;

        protected xx_TransactionTableAdapterBase()
        {
        }

        /// <summary>
        /// Sets the database table and takes the columns and key columns the commands use from the schema table
        /// </summary>
        protected void InitAdapter(string dbTable, DataTable schema)
        {
            string[] columns = new string[schema.Columns.Count];
            string[] keys = Array.ConvertAll(schema.PrimaryKey, delegate(DataColumn column) { return column.ColumnName; });
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = schema.Columns[i].ColumnName;
            }
            m_dbTable = dbTable;
            m_columns = columns;
            m_adapter = new TAdapter();
            DataTableMapping mapping = m_adapter.TableMappings.Add("Table", schema.TableName);
            StringBuilder set = new StringBuilder();
            StringBuilder where = new StringBuilder();
            foreach (string column in columns)
            {
                mapping.ColumnMappings.Add(column, column);
                set.AppendFormat("{0}[{1}] = @{1}", set.Length == 0 ? "" : ", ", column);
            }
            foreach (string key in keys)
            {
                where.AppendFormat("{0}[{1}] = @Original_{1}", where.Length == 0 ? "" : " AND ", key);
            }
            IDbDataAdapter adapter = m_adapter;
            adapter.InsertCommand = CreateCommand(string.Format("INSERT INTO {0} ([{1}]) VALUES (@{2})", dbTable,
                string.Join("], [", columns), string.Join(", @", columns)), columns, DataRowVersion.Current);
            adapter.UpdateCommand = CreateCommand(string.Format("UPDATE {0} SET {1} WHERE {2}", dbTable, set, where), columns, DataRowVersion.Current);
            AddSourceParameters(adapter.UpdateCommand, keys, DataRowVersion.Original);
            adapter.DeleteCommand = CreateCommand(string.Format("DELETE FROM {0} WHERE {1}", dbTable, where), keys, DataRowVersion.Original);
        }

        private TCommand CreateCommand(string text, string[] sourceColumns, DataRowVersion version)
        {
            TCommand command = new TCommand();
            command.CommandText = text;
            command.Connection = m_connection;
            command.Transaction = m_transaction;
            AddSourceParameters(command, sourceColumns, version);
            return command;
        }

        private static void AddSourceParameters(IDbCommand command, string[] sourceColumns, DataRowVersion version)
        {
            foreach (string column in sourceColumns)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = (version == DataRowVersion.Original ? "@Original_" : "@") + column;
                parameter.SourceColumn = column;
                parameter.SourceVersion = version;
                command.Parameters.Add(parameter);
            }
        }

        private void SetSelectCommand(string where, object[] parameters)
        {
            string text = string.Format("SELECT [{0}] FROM {1}", string.Join("], [", m_columns), m_dbTable);
            if (!string.IsNullOrEmpty(where))
            {
                text += " WHERE " + where;
            }
            TCommand command = CreateCommand(text, new string[0], DataRowVersion.Current);
            for (int i = 0; i + 1 < parameters.Length; i += 2)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = (string)parameters[i];
                parameter.Value = parameters[i + 1] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            ((IDbDataAdapter)m_adapter).SelectCommand = command;
        }

        /// <summary>
        /// Fills the table with the rows the condition selects; parameters are pairs of name and value
        /// </summary>
        protected int FillBy(DataTable dataTable, string where, params object[] parameters)
        {
            SetSelectCommand(where, parameters);
            if (m_clearBeforeFill)
            {
                dataTable.Clear();
            }
            return m_adapter.Fill(dataTable);
        }

        protected T GetDataBy<T>(string where, params object[] parameters) where T : DataTable, new()
        {
            T dataTable = new T();
            SetSelectCommand(where, parameters);
            m_adapter.Fill(dataTable);
            return dataTable;
        }

        public bool ClearBeforeFill
        {
            get { return m_clearBeforeFill; }
            set { m_clearBeforeFill = value; }
        }

        public DbConnection Connection
        {
            get { return m_connection; }
            set
            {
                m_connection = value;
                ApplyToCommands();
            }
        }

        /// <summary>
        /// Lets the commands run in the given transaction (null: without a transaction)
        /// </summary>
        public void InitializeTransaction(TTransaction transaction)
        {
            m_transaction = transaction;
            if (transaction != null)
            {
                m_connection = transaction.Connection;
            }
            ApplyToCommands();
        }

        private void ApplyToCommands()
        {
            IDbDataAdapter adapter = m_adapter;
            foreach (IDbCommand command in new IDbCommand[] { adapter.SelectCommand, adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand })
            {
                if (command != null)
                {
                    command.Connection = m_connection;
                    command.Transaction = m_transaction;
                }
            }
        }

        public int Update(DataTable dataTable)
        {
            return m_adapter.Update(dataTable);
        }

        public int Update(DataRow dataRow)
        {
            return m_adapter.Update(new DataRow[] { dataRow });
        }

        public int Update(DataRow[] dataRows)
        {
            return m_adapter.Update(dataRows);
        }
    }
}
