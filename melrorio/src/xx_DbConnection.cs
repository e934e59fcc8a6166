/*
 * Tests and repairs SQL Server connections. CanConnect opens a connection briefly and closes it
 * again. CheckConnection wraps that in a prompt loop that lets the user edit the connection string
 * until a connection succeeds or the user answers No. EditConnectionString shows the connection
 * dialog and stores an accepted string through the active main menu's configuration values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace melrorio{
	public class xx_DbConnection {
        public static bool CanConnect(SqlConnection connection) {
            string message = null;
            return CanConnect(connection, ref message);
        }
        /// <summary>
        /// Tests if the connection can connect to the database. HOST, INSTANCENAME, USER and a DATABASE are required in the connectionstring.
        /// </summary>
        public static bool CanConnect(SqlConnection connection, ref string message) {
            bool result = false;
            // An empty connection string returns false without trying. An already open connection
            // returns true and is left open; only a connection opened here is closed again.
            if (!string.IsNullOrEmpty(connection.ConnectionString)) {
                result = (connection.State == ConnectionState.Open);
                if (!result) {
                    try {
                        connection.Open();
                        result = true;
                    } catch (SqlException ex) {

                        // message doubles as a flag: callers passing null get only the boolean,
                        // while CheckConnection passes "" to receive the error text. Only
                        // SqlException is caught; other exceptions propagate.
                        if (message != null) {
                            xx_Debug.Fail("connection failed for connection string: {0}\nClass:{1}\nData:{2}\nErrorCode:{3}\nHelpLink:{4}\nClass:{5}\nLineNumber:{6}\nNumber:{7}\nProcedure:{8}\nSource:{9}\nState:{10}\nTargetSite:{11}", 14900, ex, connection, ex.Class, ex.Data, ex.ErrorCode, ex.HelpLink, ex.LineNumber, ex.Number, ex.Procedure, ex.Server, ex.Source, ex.State, ex.TargetSite);
                            message = ex.Message;
                        }
                    } finally {
                        if (connection.State == ConnectionState.Open) {
                            try {
                                connection.Close();
                            } catch(Exception ex) {
                                if (message != null) {
                                    message = ex.Message;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        public static bool CanConnect(string connectionString) {
            return CanConnect(new SqlConnection(connectionString));
        }
        public static bool CheckConnection(SqlConnection connection) {
            string message = "";
            if (CanConnect(connection, ref message)) {
                return true;
            } else {
                if (MessageBox.Show(string.Format(xx_Translate.NoConnection, message), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                    connection.ConnectionString = EditConnectionString(connection.ConnectionString);
                    // Recurses once per Yes answer, retesting the edited string; if the dialog was
                    // cancelled, the same string is tested again.
                    return CheckConnection(connection);
                } else {
                    return false;
                }
            }
        }
        internal static string EditConnectionString(string connectionString) {
            xx_SqlConnectionDialog dialog = new xx_SqlConnectionDialog();
            // Keeps the dialog above other top-level windows, including the splash screen shown
            // during startup.
            dialog.TopMost = true;
            dialog.ConnectionString = connectionString;
            if (dialog.ShowDialog() == DialogResult.OK) {
                connectionString = dialog.ConnectionString;
                // The new string is persisted only when a main menu with configuration values is
                // active; otherwise it is only returned.
                if (xx_MainMenu.ActiveInstance != null && xx_MainMenu.ActiveInstance.ConfigurationValues != null) {
                    xx_MainMenu.ActiveInstance.ConfigurationValues.WriteConnectionString(dialog.ConnectionString);
                }
            }
            return connectionString;
        }
    }
}
