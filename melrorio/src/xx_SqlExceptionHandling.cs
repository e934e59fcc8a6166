using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace melrorio
{
	/// <summary>
	/// Summary description for xx_SqlExceptionHandling.
	/// </summary>
	public class xx_SqlExceptionHandling
	{
		public static void HandleDeletedFKException( DataSet dataset, SqlException ex )
		{
			if (dataset==null)
			{
				xx_Debug.Fail("Invalid dataSource", 11101);
				return;
			}

			// Only SQL Server error 547, a constraint conflict, is handled here.
			if ( ex==null || ex.Number!=547 )
			{
				xx_Debug.Fail("Invalid SqlException or error number is not equal to 547.", 11100);
				return;
			}
			
			// Find the row which has a foreign key, if found remove the child rows
			// show a message to the user.
			DataSet deletedDataSet = dataset.GetChanges(DataRowState.Deleted);
			// The deleted rows must be copied before this point. Rejecting restores them, so
			// GetChanges(Deleted) would then return null.
			dataset.RejectChanges();
			if (deletedDataSet != null)
			{
				// Restores the copied rows so their values can be read, because deleted rows throw
				// when their current values are accessed.
				deletedDataSet.RejectChanges();

				foreach (DataTable deletedTable in deletedDataSet.Tables)
				{
					DataTable table = dataset.Tables[deletedTable.TableName];

					// Find all the rows that has foreign key
					foreach (DataRow deletedRow in deletedTable.Rows)
					{
						// Find the row that has a foreign key that we want to remove.
						if (Equals(deletedRow.RowError, ex.Message))
						{
							DataRow row = xx_DataRow.FindDataRowInTable(table, deletedRow);
							if( row != null )
							{
								// Remove the error from the row so it can be saved
								row.RowError = "";
							}
							
							// Remove the old error so the error will not be displayed
							deletedRow.RowError = "";
						}
								
					}//of foreach deletedRow in deletedTable
				}//of foreach deletedTable

				xx_Debug.Fail(xx_Translate.FkDeleteMessage, 11100, ex );
				MessageBox.Show(
					xx_Translate.FkDeleteMessage, 
					xx_GlobalInfo.ActiveInstance.ApplicationName, 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk);
				return;
			}

			xx_BaseForm.ShowSqlExceptionMessagebox(ex);
		}
	}
}
