/*
 * Binds the generic transaction table-adapter base to the SqlClient adapter, command and
 * transaction types for SQL Server adapters.
 */
using System.Data.SqlClient;

namespace melrorio
{
	/// <summary>
	/// Summary description for xx_SqlTransactionTableAdapterBase.
	/// </summary>
	public abstract class xx_SqlTransactionTableAdapterBase : xx_TransactionTableAdapterBase<SqlDataAdapter,SqlCommand,SqlTransaction>
	{
		protected xx_SqlTransactionTableAdapterBase()
		{
		}
	}
}
