using System.Data.Common;

namespace melrorio
{
    /// <summary>
    /// Base of the data access layers: holds the connection and a started transaction.
    /// </summary>
    public class xx_DataAccessBase<TConnection, TTransaction>
        where TConnection : DbConnection
        where TTransaction : DbTransaction
    {
        private TConnection m_connection;
        private string m_initialConnectionString;
        protected TTransaction m_transaction;

        protected xx_DataAccessBase(TConnection connection)
        {
            m_connection = connection;
            m_initialConnectionString = connection.ConnectionString;
        }

        protected xx_DataAccessBase(TTransaction transaction)
            : this((TConnection)transaction.Connection)
        {
            m_transaction = transaction;
        }

        public TConnection Connection
        {
            get { return m_connection; }
        }

        public string ConnectionString
        {
            get { return m_connection.ConnectionString; }
        }

        /// <summary>
        /// The connection string as given, before opening the connection dropped its password
        /// </summary>
        protected string GetInitialConnectionString()
        {
            return m_initialConnectionString;
        }
    }
}
