using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace melrorio
{
    /// <summary>
    /// Summary description for xx_SqlDataAccessBase.
    /// </summary>
    public class xx_SqlDataAccessBase : xx_DataAccessBase<SqlConnection,SqlTransaction>
    {
        protected xx_SqlDataAccessBase(string connectionString)
            : this(new SqlConnection(connectionString))
        {
        }

        protected xx_SqlDataAccessBase(SqlConnection connection)
            : base(connection)
        {
        }

        protected xx_SqlDataAccessBase(SqlTransaction transaction)
            : base(transaction)
        {
        }

        protected SqlTransaction m_sqlTransaction
        {
            get
            {
                return m_transaction;
            }
        }

        [Obsolete("Use Connection property instead")]
        public SqlConnection SqlConnection
        {
            get
            {
                return this.Connection;
            }
        }

        /// <summary>
        /// Create a xx_Database object to start a transaction on it later
        /// </summary>
        /// <returns></returns>
        protected xx_Database CreateDatabase()
        {
            xx_Database database = null;
            // Without a transaction, GetInitialConnectionString is preferred, with
            // ConnectionString as the fallback when it is null or empty. With a transaction, the
            // xx_Database is built on the current one.
            if (m_transaction == null)
            {
                string initialAdoConnectionString = GetInitialConnectionString();
                if (string.IsNullOrEmpty(initialAdoConnectionString))
                {
                    initialAdoConnectionString = ConnectionString;
                }

                database = new xx_Database("System.Data.SqlClient", initialAdoConnectionString);
            }
            else
            {
                database = new xx_Database(m_transaction);
            }

            return database;
        }

        /// <summary>
        /// Start a transaction with initial isolation level ReadCommitted
        /// </summary>
        /// <param name="name">Set a name to name transaction used in Microsoft SQL server</param>
        public void StartTransaction(string name)
        {
            StartTransaction(IsolationLevel.ReadCommitted, name);
        }

        /// <summary>
        /// Start a transaction with the given isolation level
        /// </summary>
        /// <param name="level">Set the isolation level</param>
        /// <param name="name">Set a name to name transaction used in Microsoft SQL server</param>
        public void StartTransaction(IsolationLevel level, string name)
        {
            // Only one transaction per instance: any non-null m_transaction makes this throw.
            if (m_transaction != null)
            {
                throw new InvalidOperationException("Transaction already started");
            }

            // BeginTransaction needs an open connection. It is opened here and not closed by this
            // method.
            if (this.Connection.State != ConnectionState.Open)
            {
                this.Connection.Open();
            }

            m_transaction = this.Connection.BeginTransaction(level, name);
        }
    }
}
