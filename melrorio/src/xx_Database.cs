using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
#region jaltevio Namespaces

using melrorio;

#endregion

namespace melrorio
{
    /// <summary>
    /// Helper class for working with SQL and LINQ connections
    /// Wraps the common code used for data abstraction
    /// </summary>
    public class xx_Database : IDisposable
    {
        #region Constructors
        #region Constructors without members

        private const string SQLSERVER2017VERSION = "14.0.0.0";

        /// <summary>
        /// Initializes a new instance of the <see cref="xx_Database"/> class with an unitialized connectionstring and Sqlserver client
        /// </summary>
        public xx_Database()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="xx_Database"/> class. 
        /// </summary>
        /// <param name="connectionString">The connection string to use</param>
        public xx_Database(string connectionString)
            : this(ProviderSqlClient, connectionString)
        {
        }
        #endregion

        /// <summary>
        /// Construct Database object from shared transaction
        /// </summary>
        /// <param name="trans"></param>
        public xx_Database(DbTransaction trans)
        {
            if (trans == null)
            {
                throw new ArgumentNullException("transaction argument cannot be null");
            }

            m_trans = trans;
            m_connection = trans.Connection;
            m_keepOpen = true;
            m_sharedTransaction = true;
            m_fac = DbProviderFactories.GetFactory(m_trans.GetType().Namespace);
        }

        /// <summary>
        /// Construct Database object given a currently open connection
        /// </summary>
        /// <param name="connection">Open connection</param>
        public xx_Database(DbConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection argument cannot be null");
            }

            m_connection = connection;
            m_trans = null;
            m_keepOpen = false;
            m_sharedTransaction = false;
            m_fac = DbProviderFactories.GetFactory(m_connection.GetType().Namespace);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="xx_Database"/> class.  
        /// </summary>
        /// <param name="provider">The provider to use</param>
        /// <param name="connectionString">The connection string to use</param>
        public xx_Database(string provider, string connectionString)
        {
            m_sharedTransaction = false;
            m_connection = null;
            m_trans = null;

            Initialize(provider, connectionString, false);
        }
        #endregion


        #region IDisposable Members

        /// <summary>
        /// Dispose of this instance closing the connection
        /// </summary>
        public void Dispose()
        {
            if (!m_sharedTransaction)
            {
                m_keepOpen = false;
                CloseConnection();
            }
        }
        #endregion

        /// <summary>
        /// internally used common construction method
        /// </summary>
        /// <param name="provider">The Provider to use</param>
        /// <param name="connectionString">The connection string</param>
        /// <param name="keepOpen">Donot close database connections when commandexecution completes.</param>
        private void Initialize(string provider, string connectionString, bool keepOpen)
        {
            m_keepOpen = keepOpen;
            m_fac = DbProviderFactories.GetFactory(provider);
            if (m_fac == null)
            {
                throw new InvalidOperationException(string.Format("DbProviderFactory '{0}' not found", provider));
            }
            m_connection = m_fac.CreateConnection();
            if (m_connection == null)
            {
                throw new InvalidOperationException(string.Format("Unable to create Connection for Provider '{0}'", provider));
            }

            try
            {
                m_connection.ConnectionString = connectionString;
            }
            catch
            {
                xx_Debug.Fail(string.Format("The connectionstring was not correct. '{0}'", MaskConnectionString(connectionString)), 11300);
            }
        }

        /// <summary>
        /// Remove password values from a connection string so it can be logged
        /// </summary>
        /// <param name="connectionString">Connection string to mask</param>
        /// <returns>Connection string without passwords</returns>
        static string MaskConnectionString(string connectionString)
        {
            try
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                builder.Remove("Password");
                builder.Remove("Pwd");
                return builder.ConnectionString;
            }
            catch (ArgumentException)
            {
                return "<invalid connection string>";
            }
        }


        #region Public
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether we should keep connections open
        /// </summary>
        /// <value>True will keep connection open, false otherwise</value>
        public bool KeepOpen
        {
            get
            {
                return m_keepOpen;
            }

            set
            {
                m_keepOpen = value;
            }
        }

        /// <summary>
        /// Provides access to underlying Sql connection object
        /// </summary>
        /// <returns>SqlConnection if this is Sqlserver connection, null otherwise</returns>
        public SqlConnection Connection
        {
            get
            {
                return m_connection as SqlConnection;
            }
        }

        /// <summary>
        /// Provides access to underlying DbConnection object
        /// </summary>
        /// <returns>DbConnection</returns>
        public DbConnection DBConnection
        {
            get
            {
                return m_connection;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets a value indicating the provider string for SqlClient
        /// </summary>
        public static string ProviderSqlClient
        {
            get
            {
                return typeof(SqlConnection).Namespace;
            }
        }

        /// <summary>
        /// Gets a value indicating the provider string for ODBC
        /// </summary>
        public static string ProviderOdbc
        {
            get
            {
                return typeof(System.Data.Odbc.OdbcConnection).Namespace;
            }
        }

        /// <summary>
        /// Gets a value indicating the provider string for OLE DB
        /// </summary>
        public static string ProviderOleDb
        {
            get
            {
                return typeof(System.Data.OleDb.OleDbConnection).Namespace;
            }
        }

        /// <summary>
        /// Perform database backup to file
        /// </summary>
        /// <param name="fileName">Name of backup file</param>
        /// <param name="name">Name of backup</param>
        /// <param name="description">Discription of backup</param>
        /// <param name="expireDate">When backup expires</param>
        /// <param name="openConnection">If the connection should be opened before executing and closed afterwards.</param>
        /// <returns>true on success, false otherwise</returns>
        /// <remarks>Current connections will be closed, and operation could take
        /// extended amounts of time, allocate sufficient Command.CommandTimeout values.
        /// NOT supported on SqlCE (http://msdn2.microsoft.com/en-us/library/ds8z0z58.aspx)</remarks>
        /// <exception cref="NotSupportedException">If run on a non SqlServer connection</exception>
        /// <example>
        /// xx_Database d = new xx_Database("Data Source=.\\sqlexpress;
        /// Integrated Security=SSPI;Initial Catalog=testDatabase");
        /// string dir = Server.MapPath("~/Database");
        /// string fileName = Path.Combine(dir, d.Connection.Database + ".bak");
        /// d.Connection.Disposed += new EventHandler(delegate(object sender, EventArgs e)
        /// {// Re-open connection to drop all connections and fix status to
        /// // MULTI_USER
        ///     d.Connection.ConnectionString = d.Connection.ConnectionString;
        /// });
        /// if (d.Backup(fileName, "test backup", "useless backup", DateTime.Now.AddYears(1), true))
        /// {
        /// }
        /// </example>
        public bool Backup(string fileName, string name, string description, DateTime expireDate, bool openConnection)
        {
            bool ret = false;
            if (Connection == null)
            {
                throw new NotSupportedException("Only supported on MS SqlServer");
            }

            if ((openConnection && OpenConnection()) || !openConnection)
            {
                string database = Connection.Database;
                string command = string.Format("BACKUP DATABASE [{0}] TO  DISK = N'{1}' WITH  DESCRIPTION = N'{2}',  EXPIREDATE = @expire_date, NOFORMAT, NOINIT,  NAME = N'{3}', SKIP, NOREWIND, NOUNLOAD,  STATS = 10"
                    , database.Replace("]", "]]"), fileName.Replace("'", "''"), description.Replace("'", "''"), name.Replace("'", "''"));
                try
                {
                    xx_Debug.Message("xx_Database.Backup:\nConnectionString: {0}\nConnectTimeout:{1}\nCommand: {2}\n",
                        MaskConnectionString(Connection.ConnectionString), Connection.ConnectionTimeout, command);
                    DbDataReader reader = Execute(command, CommandType.Text, true, 0, CreateParam("expire_date", expireDate));
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    ret = true;
                }
                catch (Exception ex)
                {
                    xx_Debug.Fail(string.Format("Failed to execute backup statement '{0}'", command), 11301, ex);
                }

                if (openConnection)
                {
                    CloseConnection();
                }
            }

            return ret;
        }

        /// <summary>
        /// Read version from database
        /// </summary>
        /// <param name="version">Where to store version</param>
        /// <param name="exception">If failed due to an exception, exception is stored here if not null</param>
        /// <returns>true on success, false otherwise</returns>
        /// <remarks>Post condition version is valid if return value is true, version is undetermined on false</remarks>
        public bool ReadVersion(out Version version, out Exception exception)
        {
            bool ret = false;
            if (Connection == null)
            {
                throw new NotSupportedException("Only supported on MS SqlServer");
            }

            version = null; exception = null;
            if (OpenConnection())
            {
                try
                {
                    DbParameter param = CreateParam("version", DbType.String, 20, null);
                    param.Direction = ParameterDirection.Output;
                    DbDataReader reader = Execute("[xx_get_database_version]", CommandType.StoredProcedure, true, param);
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    string sVersion = xx_DbConvert.ToString(param.Value);
                    if (!String.IsNullOrEmpty(sVersion))
                    {
                        version = new Version(sVersion);
                        ret = true;
                    }  
                }
                catch (Exception ex)
                {
                    xx_Debug.Fail("Unable to read version from database", 11302, ex);
                    exception = ex;
                }

                CloseConnection();
            }

            return ret;
        }

        /// <summary>
        /// Write version to database
        /// </summary>
        /// <param name="version">version to store</param>
        /// <returns>true on success, false otherwise</returns>
        public bool WriteVersion(Version version)
        {
            Exception ex = null;
            return WriteVersion(version, out ex);
        }

        /// <summary>
        /// Write version to database
        /// </summary>
        /// <param name="version">version to store</param>
        /// <param name="exception">If failed due to an exception, exception is stored here if not null</param>
        public bool WriteVersion(Version version, out Exception exception)
        {
            bool ret = false;
            if (Connection == null)
            {
                throw new NotSupportedException("Only supported on MS SqlServer");
            }

            exception = null;
            if (OpenConnection())
            {
                try
                {
                    DbDataReader reader = Execute("[xx_set_database_version]", CommandType.StoredProcedure, true, CreateParam("version", DbType.String, 20, version.ToString()));
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    ret = true;
                }
                catch (Exception ex)
                {
                    xx_Debug.Fail("Unable to write version from database", 11303, ex);
                    exception = ex;
                }

                CloseConnection();
            }

            return ret;
        }

        /// <summary>
        /// Read information about SqlServer version
        /// </summary>
        /// <returns>Version information or null if not available</returns>
        public Version GetSQLServerVersion()
        {
            if (Connection == null)
            {
                throw new NotSupportedException("Only supported on MS SqlServer");
            }

            Version ret = null;
            DbDataReader dr = Execute("select serverproperty('productversion')", CommandType.Text, true, null); 
            string productVersion = null;
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    productVersion = xx_DbConvert.ToString(dr.GetValue(0));
                }
            }

            if (dr != null)
            {
                dr.Close();
                dr = null;
            }
            
            if (!String.IsNullOrEmpty(productVersion))
            {
                ret = new Version(productVersion);
            }

            return ret;
        }

        /// <summary>
        /// Locate active connections for database
        /// </summary>
        /// <param name="database">Database to find active connections for</param>
        /// <param name="includeCurrent">Also list active connections for current connection, not normally displayed</param>
        /// <param name="connections">List of connections if any, otherwise null</param>
        /// <param name="exOut">If ran into an error, exception is stored here</param>
        /// <returns>true, on success, false otherwise</returns>
        public bool GetActiveConnections(string database, bool includeCurrent, out DataTable connections, out Exception exOut)
        {
            bool ret = false;
            if (Connection == null)
            {
                throw new NotSupportedException("Only supported on MS SqlServer");
            }

            connections = new DataTable("Connections"); exOut = null;
            if (OpenConnection())
            {
                try
                {
                    string sqlQuery = @"SELECT p.spid, p.loginame, o.[name] as dbname, p.program_name, p.cmd, p.status FROM master.dbo.sysprocesses P JOIN master.dbo.sysdatabases O ON P.dbid = O.dbid WHERE o.[name] LIKE @dbname AND p.spid <> @@SPID AND p.cmd <> 'CHECKPOINT'";

                    Fill(connections, sqlQuery, CommandType.Text, true, CreateParam("dbname", database));
                    ret = true;
                }
                catch (Exception ex)
                {
                    exOut = ex;
                }

                CloseConnection();
            }

            return ret;
        }

        /// <summary>
        /// Locate active connections for database
        /// </summary>
        /// <param name="database">Database to find active connections for</param>
        /// <param name="connections">List of connections if any, otherwise null</param>
        /// <returns>true, on success, false otherwise</returns>
        public bool GetActiveConnections(string database, out DataTable connections)
        {
            Exception ex = null;
            return GetActiveConnections(database, false, out connections, out ex);
        }

        /// <summary>
        /// Read is_data_access_enabled property for connection
        /// </summary>
        /// <returns>true if data access is enabled false otherwise</returns>
        public bool IsDataAccessEnabled()
        {
            bool ret = false;
            DbDataReader reader = Execute("SELECT is_data_access_enabled FROM sys.servers WHERE server_id = 0", CommandType.Text, true, new DbParameter[0]);
            if (reader != null)
            {
                if (reader.Read())
                {
                    xx_DataReaderHelper helper = new xx_DataReaderHelper(reader);
                    bool? DataAccess = helper.GetBool("is_data_access_enabled");
                    if (DataAccess.HasValue)
                    {
                        ret = DataAccess.Value;
                    }
                    else
                    {
                        throw new InvalidOperationException("Unable to read value for is_data_access_enabled from sys.server");
                    }
                }

                reader.Close();
                reader = null;
            }

            return ret;
        }

        /// <summary>
        /// Set is_data_access_enabled for connection
        /// </summary>
        /// <param name="dataAccess">new value for property</param>
        public void SetDataAccess(bool dataAccess)
        {
            // Only update if needed to accomodate testing in local environment
            if (!Equals(IsDataAccessEnabled(), dataAccess))
            {
                string serverName = "";
                DbDataReader reader = Execute("SELECT name FROM sys.servers WHERE server_id = 0", CommandType.Text, true, new DbParameter[0]);
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        xx_DataReaderHelper helper = new xx_DataReaderHelper(reader);
                        serverName = helper.GetString("name");
                    }
                    reader.Close();
                    reader = null;
                }

                if (string.IsNullOrEmpty(serverName))
                {
                    throw new InvalidOperationException("ServerName not found for configuring DATA ACCESS property");
                }

                reader = Execute("sp_serveroption", CommandType.StoredProcedure, true, CreateParam("@server", serverName), CreateParam("@optname", "DATA ACCESS"), CreateParam("@optvalue", dataAccess ? "TRUE" : "FALSE"));
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Is clr enabled
        /// </summary>
        /// <returns>True if CLR is enabled false otherwise</returns>
        public bool IsClrEnabled()
        {
            bool ret = false;
            SetConfigValue("show advanced options", 1);

            xx_SqlServerConfigValue val = GetConfigValue("clr enabled");
            if (val != null && val.RunValue == 1)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Set clr enabled
        /// </summary>
        /// <param name="clrEnabled">True to enable clr false otherwise</param>
        public void SetClrEnabled(bool clrEnabled)
        {
            if (!Equals(IsClrEnabled(), clrEnabled))
            {
                SetConfigValue("clr enabled", (clrEnabled ? 1 : 0));
            }

        }

        /// <summary>
        /// Is clr strict security enabled, or not supported
        /// </summary>
        /// <returns>True if enabled, false otherwise</returns>
        public bool IsClrStrictSecurity()
        {
            bool ret = false;
            if (IsClrStrictSecuritySupported())
            {
                SetConfigValue("show advanced options", 1);

                xx_SqlServerConfigValue val = GetConfigValue("clr strict security");
                if (val != null && val.RunValue == 1)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Check if clr strict security is supported on this database
        /// </summary>
        /// <returns></returns>
        bool IsClrStrictSecuritySupported()
        {
            Version ver = GetSQLServerVersion();
            return ver != null && ver >= new Version(SQLSERVER2017VERSION);
        }

        /// <summary>
        /// Update clr strict security enabled
        /// </summary>
        /// <param name="enabled">True enables strict security false disables strict security</param>
        /// <remarks>Presumes IsClrStrictSecuritySupported() == true</remarks>
        public void SetClrStrictSecurity(bool enabled)
        {
            if (!IsClrStrictSecuritySupported())
            {
                throw new Exception("Clr Strict Security is not supported on this database version");
            }

            SetConfigValue("clr strict security", (enabled ? 1 : 0));
            xx_Debug.Message("Change clr strict security");
        }

        /// <summary>
        /// Read configuration value from sp_configure
        /// </summary>
        /// <param name="configName">Name of value to get</param>
        /// <returns>Configuration value object or null if error</returns>
        xx_SqlServerConfigValue GetConfigValue(string configName)
        {
            xx_SqlServerConfigValue ret = null;
            if (!String.IsNullOrEmpty(configName))
            {
                DbDataReader reader = Execute("sp_configure", CommandType.StoredProcedure, true, CreateParam("configname", configName));
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        ret = new xx_SqlServerConfigValue(new xx_DataReaderHelper(reader));
                    }
                    reader.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// Set a sp_configure config value
        /// </summary>
        /// <param name="configName">Name of config value</param>
        /// <param name="configValue">Value to set</param>
        void SetConfigValue(string configName, int configValue)
        {
            xx_SqlServerConfigValue val = GetConfigValue(configName);

            if (val != null)
            {
                if (!Equals(val.ConfigValue, configValue))
                {
                    DbDataReader reader = Execute("sp_configure", CommandType.StoredProcedure, true, CreateParam("configname", configName), CreateParam("configvalue", configValue));

                    if (reader != null)
                    {
                        reader.Close();
                    }

                    // Read value again
                    val = GetConfigValue(configName);
                }

                bool resetRequired = false;
                if (val != null && !Equals(val.ConfigValue, val.RunValue))
                {
                    resetRequired = true;
                }

                // Apply value if needed
                if (resetRequired)
                {
                    Reconfigure();
                }
            }
        }

        /// <summary>
        /// Perform sp_configure reconfigure
        /// </summary>
        void Reconfigure()
        {
            DbDataReader reader = Execute("RECONFIGURE;", CommandType.Text, true, new DbParameter[0]);
            if (reader != null)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Get a database object connected to the master database of the same server
        /// </summary>
        /// <returns>Database object for master, or null if this is not a Sqlserver connection</returns>
        public xx_Database GetMasterDatabase()
        {
            xx_Database ret = null;
            SqlConnection conn = m_connection as SqlConnection;
            if (conn != null)
            {
                SqlConnectionStringBuilder connStr = new SqlConnectionStringBuilder(m_connection.ConnectionString);
                connStr.InitialCatalog = "master";
                ret = new xx_Database(connStr.ConnectionString);
            }
            return ret;
        }

        /// <summary>
        /// Change current database to single user
        /// </summary>
        /// <param name="databaseName">database to set affect</param>
        /// <param name="throwException">true to throw exception on error, false otherwise</param>
        /// <returns>true if database is changed, false otherwise</returns>
        public bool ChangeDatabaseToSingleUser(string databaseName, bool throwException)
        {
            if (String.IsNullOrEmpty(databaseName))
            {
                throw new ArgumentNullException("databaseName cannot be null or empty");
            }

            bool ret = false;
            string command = String.Format("ALTER DATABASE {0} SET  SINGLE_USER WITH ROLLBACK IMMEDIATE", FormatDatabaseName(databaseName));
            DbDataReader reader = Execute(command, CommandType.Text, throwException);
            if (reader != null)
            {
                reader.Close();
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Change current database to multi user
        /// </summary>
        /// <param name="databaseName">database to set affect</param>
        /// <param name="throwException">true to throw exception on error, false otherwise</param>
        /// <returns>true if database is changed, false otherwise</returns>
        public bool ChangeDatabaseToMultiUser(string databaseName, bool throwException)
        {
            if (String.IsNullOrEmpty(databaseName))
            {
                throw new ArgumentNullException("databaseName cannot be null or empty");
            }

            bool ret = false;
            string command = String.Format("ALTER DATABASE {0} SET MULTI_USER", FormatDatabaseName(databaseName));
            DbDataReader reader = Execute(command, CommandType.Text, throwException);
            if (reader != null)
            {
                reader.Close();
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Drop database
        /// </summary>
        /// <param name="databaseName">Database to drop</param>
        /// <param name="throwException">true to throw exception on error</param>
        /// <returns>true if database is dropped, false otherwise</returns>
        /// <remarks>http://msdn.microsoft.com/en-us/library/ms178613.aspx</remarks>
        public bool DropDatabase(string databaseName, bool throwException)
        {
            if (String.IsNullOrEmpty(databaseName))
            {
                throw new ArgumentNullException("databaseName cannot be null or empty");
            }

            bool ret = false;
            string command = String.Format("DROP DATABASE {0}", FormatDatabaseName(databaseName));

            DbDataReader reader = Execute(command, CommandType.Text, throwException);
            if (reader != null)
            {
                reader.Close();
                ret = true;
            }

            return ret;
        }

        public bool CreateDatabase(string databaseName, string collation, bool throwException)
        {
            if (String.IsNullOrEmpty(databaseName))
            {
                throw new ArgumentNullException("databaseName cannot be null or empty");
            }

            bool ret = false;
            string collationCommand = "";
            if (!String.IsNullOrEmpty(collation))
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(collation, "^[A-Za-z0-9_]+$"))
                {
                    throw new ArgumentException("Invalid collation name", "collation");
                }

                collationCommand = String.Format(" COLLATE {0}", collation);
            }

            string command = String.Format("CREATE DATABASE {0}{1}", FormatDatabaseName(databaseName), collationCommand);
            DbDataReader reader = Execute(command, CommandType.Text, throwException);
            if (reader != null)
            {
                reader.Close();
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Add brackets to database, escaping closing brackets in the name
        /// </summary>
        /// <param name="database">Database to add brackets to</param>
        /// <returns>Database with brackets</returns>
        static string FormatDatabaseName(string database)
        {
            if (database.Length > 1 && database.StartsWith("[") && database.EndsWith("]"))
            {
                database = database.Substring(1, database.Length - 2).Replace("]]", "]");
            }

            database = database.Replace("]", "]]");
            database = xx_String.Prefix("[", database);
            database = xx_String.Suffix(database, "]");

            return database;
        }

        public static string[] GetSqlServerInstances()
        {
            List<string> ret = new List<string>();

            ret.AddRange(GetLocalDBInstances());
            ret.AddRange(GetFullSqlServerInstances());
            return ret.ToArray();
        }

        static string GetLocalDbRawData()
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo = new System.Diagnostics.ProcessStartInfo();
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.FileName = @"cmd.exe";
            p.StartInfo.Arguments = @"/C sqllocaldb info";
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            p.Start();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        static string[] GetLocalDBInstances()
        {
            List<string> ret = new List<string>();
            

            string sqlLocalDBOutput = GetLocalDbRawData();
            if (!String.IsNullOrEmpty(sqlLocalDBOutput))
            {
                string[] lines = sqlLocalDBOutput.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                foreach (string line in lines)
                {
                    if (!String.IsNullOrEmpty(line))
                    {
                        string instance = string.Format(@"(LocalDB)\{0}", line);
                        ret.Add(instance);
                    }
                }
            }

            return ret.ToArray();
        }

        static string[] GetFullSqlServerInstances()
        {
            List<string> ret = new List<string>();

            var table = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
            foreach (DataRow row in table.Rows)
            {
                string servername = xx_DbConvert.ToString(row[0]);
                string instance = xx_DbConvert.ToString(row[1]);
                string fullServername = "";
                if (instance == "")
                {
                    fullServername = servername;
                }
                else
                {
                    fullServername = servername + "\\" + instance;
                }

                ret.Add(fullServername);
            }

            return ret.ToArray();
        }
        #endregion
        #endregion

        #region Internal API, meat and potato methods used towards database
        #region Methods

        /// <summary>
        /// Open database conneciton
        /// </summary>
        /// <returns>true if releated connection is open, false otherwise</returns>
        public bool OpenConnection()
        {
            return OpenConnection(false);
        }

        /// <summary>
        /// Open database conneciton
        /// </summary>
        /// <param name="throwException">If failed, throw exception if true, store in exception member variable otherwise</param>
        /// <returns>true if releated connection is open, false otherwise</returns>
        public bool OpenConnection(bool throwException)
        {
            Exception ex = null;
            bool success = OpenConnection(out ex);
            if (throwException && ex != null)
            {
                throw ex;
            }

            return success;
        }

        /// <summary>
        /// Open database conneciton
        /// </summary>
        /// <param name="exception">If failed, throw exception if true, store in exception member variable otherwise</param>
        /// <returns>true if releated connection is open, false otherwise</returns>
        public bool OpenConnection(out Exception exception)
        {
            bool ret = false;
            exception = null;
            if (m_connection != null)
            {
                bool connectionOpened = false;

                if (m_keepOpen)
                {
                    connectionOpened = (m_connection.State == ConnectionState.Open);
                    ret = connectionOpened;
                }

                if (!connectionOpened)
                {
                    try
                    {
                        m_connection.Open();
                        ret = true;
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                        xx_Debug.Fail("Unable to open database connection with ConnectionString '{0}'", 11304, ex, MaskConnectionString(m_connection.ConnectionString));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Close database conneciton
        /// </summary>
        /// <returns>true on success, false otherwise</returns>
        public bool CloseConnection()
        {
            bool ret = false;

            if (!m_keepOpen)
            {
                if (m_connection != null && m_connection.State == ConnectionState.Open)
                {
                    try
                    {
                        if (m_connection.State == ConnectionState.Open)
                        {
                            m_connection.Close();
                            ret = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        xx_Debug.Fail("Unable to close Connection '{0}'", 11305, ex, MaskConnectionString(m_connection.ConnectionString));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Start SQL transaction of default System.Data.IsolationLevel.ReadCommitted
        /// </summary>
        public void StartTransaction()
        {
            StartTransaction(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// Start SQL transaction of given System.Data.IsolationLevel
        /// </summary>
        /// <param name="level">Isolation level of transaction</param>
        public void StartTransaction(IsolationLevel level)
        {
            if (m_sharedTransaction)
            {
                throw new InvalidOperationException("Transaction not owned by this instance");
            }

            OpenConnection(true);
            m_trans = m_connection.BeginTransaction(level);
        }

        /// <summary>
        /// Commit started transaction
        /// </summary>
        public void CommitTransaction()
        {
            if (m_sharedTransaction)
            {
                throw new InvalidOperationException("Transaction not owned by this instance");
            }

            if (m_trans == null)
            {
                xx_Debug.Fail("Unable to commit transaction, no transaction started", 11306);
                return;
            }

            m_trans.Commit();
            m_trans = null;
            CloseConnection();
        }

        /// <summary>
        /// Rollback started transaction
        /// </summary>
        public void RollbackTransaction()
        {
            if (m_sharedTransaction)
            {
                throw new InvalidOperationException("Transaction not owned by this instance");
            }

            if (m_trans == null)
            {
                xx_Debug.Fail("Unable to rollback transaction, no transaction started", 11307);
                return;
            }

            try
            {
                m_trans.Rollback();
            }
            catch (Exception ex)
            {
                xx_Debug.Fail("Transaction rollback failed", 11308, ex);
            }
            finally
            {
                m_trans = null;
            }

            try
            {
                m_connection.Close();
            }
            catch (Exception ex)
            {
                xx_Debug.Fail("Unable to close Connection after rollback fo transaction", 11309, ex);
            }
        }

        /// <summary>
        /// Create parameters from a dictionary of key->value pairs
        /// </summary>
        /// <param name="parameters">The dictionary to use</param>
        /// <returns>Array of created parameters</returns>
        /// <remarks>Will take parameter type per member if value is of xx_IDbValue type.
        /// Values handled are:
        /// string: DbType.String,
        /// short: DbType.Int16,
        /// int: DbType.Int32,
        /// long: DbType.Int64,
        /// byte: DbType.Byte,
        /// bool: DbType.Boolean,
        /// DateTime: DbType.DateTime,
        /// double: DbType.Double,
        /// float: DbType.Double,
        /// decimal: DbType.Decimal
        /// null: DbType.String
        /// </remarks>
        /// <exception cref="ArgumentNullException">If one or more parameters</exception>
        /// <exception cref="ArgumentException">If a value of the dictionary
        /// is not one of the above the handled types</exception>
        public DbParameter[] CreateParams(Dictionary<string, object> parameters)
        {
            List<DbParameter> ret = new System.Collections.Generic.List<DbParameter>(parameters.Count);

            foreach (KeyValuePair<string, object> pair in parameters)
            {
                int? size = null;
                DbType type = DbType.Object;
                object value = pair.Value;

                xx_IDbValue iDbVal = pair.Value as xx_IDbValue;
                if (iDbVal != null)
                {
                    value = iDbVal.DbValue;
                    type = iDbVal.DbType;
                    size = iDbVal.Size;
                }
                else
                {
                    Type objType = typeof(object);
                    if (pair.Value != null)
                    {
                        objType = pair.Value.GetType();
                    }

                    type = xx_DbConvert.TypeToDbType(objType);
                    if (pair.Value != null && type == DbType.StringFixedLength)
                    {
                        size = Math.Max(pair.Value.ToString().Length, 1);
                    }
                }

                ret.Add(CreateParamInternal(pair.Key, type, size, value, ParameterDirection.Input));
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Create parameter
        /// </summary>
        /// <param name="name">Name of parameter</param>
        /// <param name="value">Value of parameter, type is DbType.String, DbType.Int16,
        /// DbType.Int32, DbType.Int64, DbType.Byte, DbType.Boolean, DbType.DateTime,
        /// DbType.Double, and DbType.Decimal supported</param>
        /// <returns>Parameter created</returns>
        public DbParameter CreateParam(string name, object value)
        {
            return CreateParamInternal(name, null, null, value, ParameterDirection.Input);
        }

        /// <summary>
        /// Create parameter
        /// </summary>
        /// <param name="name">Name of parameter</param>
        /// <param name="value">Value of parameter</param>
        /// <param name="type">Type of parameter</param>
        /// <returns>Parameter created</returns>
        public DbParameter CreateParam(string name, DbType type, object value)
        {
            return CreateParamInternal(name, type, null, value, ParameterDirection.Input);
        }

        /// <summary>
        /// Create parameter
        /// </summary>
        /// <param name="name">Name of parameter</param>
        /// <param name="type">Type of parameter</param>
        /// <param name="direction">Direction of parameter</param>
        /// <returns>Parameter created</returns>
        public DbParameter CreateParam(string name, DbType type, ParameterDirection direction)
        {
            return CreateParamInternal(name, type, null, null, direction);
        }

        /// <summary>
        /// Create parameter
        /// </summary>
        /// <param name="name">Name of parameter</param>
        /// <param name="type">Type of parameter</param>
        /// <param name="size">Size of value, for variable length variables (strings i.e.)</param>
        /// <param name="value">Value of parameter, type is DbType.String, DbType.Int16,
        /// DbType.Int32, DbType.Int64, DbType.Byte, DbType.Boolean, DbType.DateTime,
        /// DbType.Double, and DbType.Decimal supported</param>
        /// <returns>Parameter created</returns>
        public DbParameter CreateParam(string name, DbType type, int size, object value)
        {
            return CreateParamInternal(name, type, size, value, ParameterDirection.Input);
        }

        private DbParameter CreateParamInternal(string name, DbType? type, int? size, object value, System.Data.ParameterDirection direction)
        {
            DbParameter param = m_fac.CreateParameter();
            param.ParameterName = name;
            if (type.HasValue)
            {
                param.DbType = type.Value;
            }

            if (size.HasValue)
            {
                param.Size = size.Value;
            }

            param.Value = value == null ? DBNull.Value : value;
            param.Direction = direction;

            return param;
        }

        /// <summary>
        /// Execute an SQL command
        /// </summary>
        /// <param name="command">The SQL-command to execute</param>
        /// <param name="commandType">Usually SQL text but can be used for stored procedures etc</param>
        /// <param name="throwException">If failed, throw exception if true, handle otherwise</param>
        /// <param name="commandTimeOut">Maxmimum command time out before commmand fails -1 for inifite, or 0 for default seconds value 30 [default -1]</param>
        /// <param name="dbParams">Potential Command parameters, can be null</param>
        /// <returns>DbDataReader on success, null otherwise. If a valid DbDataReader
        /// is returned it must be closed.</returns>
        public DbDataReader Execute(string command, CommandType commandType, bool throwException, int commandTimeOut, params DbParameter[] dbParams)
        {
            DbDataReader ret = null;
            bool ConnectionIsNew = false;

            // Make sure we have a db connection
            if (m_connection.State != ConnectionState.Open)
            {
                ConnectionIsNew = true;
            }

            try
            {
                DbCommand dbcmd = CreateCommand(command, commandType, commandTimeOut, dbParams);

                if (ConnectionIsNew)
                {
                    OpenConnection(true);
                }

                CommandBehavior cmdBehavior = CommandBehavior.Default;
                if (ConnectionIsNew)
                {
                    cmdBehavior |= CommandBehavior.CloseConnection;
                }

                ret = dbcmd.ExecuteReader(cmdBehavior);
            }
            catch (Exception ex)
            {
                // close the connection so that it doesnt stick around
                // close the connection 
                if (ConnectionIsNew)
                {
                    CloseConnection();
                }

                if (throwException)
                {
                    throw ex;
                }
                switch (commandType)
                {
                    case CommandType.StoredProcedure:
                        xx_Debug.Fail(string.Format("Unable to execute Stored Procedure '{0}'", command), 11310, ex);
                        break;
                    case CommandType.Text:
                        xx_Debug.Fail(string.Format("Unable to execute SQL\r\n{0}\r\n", command), 11311, ex);
                        break;
                    case CommandType.TableDirect:
                        xx_Debug.Fail(string.Format("Unable to open Table '{0}'", command), 11312, ex);
                        break;
                    default:
                        xx_Debug.Fail(string.Format("Unable to unkown command type '{0}'", command), 11313, ex);
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Execute an SQL command
        /// </summary>
        /// <param name="command">The SQL-command to execute</param>
        /// <param name="commandType">Usually SQL text but can be used for stored procedures etc</param>
        /// <param name="throwException">If failed, throw exception if true, handle otherwise</param>
        /// <param name="dbParams">Potential Command parameters, can be null</param>
        /// <returns>DbDataReader on success, null otherwise. If a valid DbDataReader
        /// is returned it must be closed.</returns>
        public DbDataReader Execute(string command, CommandType commandType, bool throwException, params DbParameter[] dbParams)
        {
            return Execute(command, commandType, throwException, -1, dbParams);
        }

        /// <summary>
        /// Use Fill method for DataAdapter
        /// </summary>
        /// <param name="dt">DataTable to fill</param>
        /// <param name="selectCommand">Select command to fill DataTable with</param>
        /// <param name="commandType">Usually SQL text but can be used for stored procedures etc</param>
        /// <param name="throwException">If failed, throw exception if true, handle otherwise</param>
        /// <param name="dbParams">Potential Command parameters, can be null</param>
        /// <returns></returns>
        public bool Fill(DataTable dt, string selectCommand, CommandType commandType, bool throwException, params DbParameter[] dbParams)
        {
            return Fill(dt, selectCommand, commandType, throwException, -1, dbParams);
        }

        /// <summary>
        /// Use Fill method for DataAdapter
        /// </summary>
        /// <param name="dt">DataTable to fill</param>
        /// <param name="selectCommand">Select command to fill DataTable with</param>
        /// <param name="commandType">Usually SQL text but can be used for stored procedures etc</param>
        /// <param name="throwException">If failed, throw exception if true, handle otherwise</param>
        /// <param name="commandTimeOut">Maxmimum command time out before commmand fails -1 for inifite, or 0 for default seconds value 30 [default -1]</param>
        /// <param name="dbParams">Potential Command parameters, can be null</param>
        /// <returns></returns>
        public bool Fill(DataTable dt, string selectCommand, CommandType commandType, bool throwException, int commandTimeOut, params DbParameter[] dbParams)
        {
            bool ret = false;
            bool ConnectionIsNew = (m_connection.State != System.Data.ConnectionState.Open);

            if (dt == null)
            {
                throw new ArgumentNullException("DataTable cannot be null");
            }

            try
            {
                DbCommand dbcmd = CreateCommand(selectCommand, commandType, commandTimeOut, dbParams);
                DbDataAdapter adapter = m_fac.CreateDataAdapter();
                adapter.SelectCommand = dbcmd;

                if (ConnectionIsNew)
                {
                    OpenConnection(true);
                }

                dt.BeginLoadData();
                adapter.Fill(dt);
                dt.EndLoadData();
                ret = true;
            }
            catch (Exception ex)
            {
                if (throwException)
                {
                    throw ex;
                }

                string debugCommand = GetDebugCommandString(selectCommand, dbParams);

                xx_Debug.Fail(string.Format("Unable to execute DataAdapter.Fill\r\n{0}\r\n", debugCommand), 11314, ex);
            }
            finally
            {
                if (ConnectionIsNew)
                {
                    CloseConnection();
                }
            }

            return ret;
        }

        /// <summary>
        /// Construct a string repsenting an SQL query for debugging purposes
        /// </summary>
        /// <param name="selectCommand">The command to build query for</param>
        /// <param name="dbParams">Params to add</param>
        /// <returns>String repsenting a full SQL query</returns>
        static string GetDebugCommandString(string selectCommand, DbParameter[] dbParams)
        {
            StringBuilder debugCommandSB = new StringBuilder();

            if (dbParams != null)
            {
                foreach (DbParameter p in dbParams)
                {
                    string sqlType = p.DbType.ToString();
                    SqlParameter sqlParam = p as SqlParameter;
                    if (sqlParam != null)
                    {
                        if (sqlParam.SqlDbType == SqlDbType.Variant)
                        {
                            sqlType = "SQL_VARIANT";
                        }
                        else
                        {
                            sqlType = sqlParam.SqlDbType.ToString();
                        }
                    }

                    debugCommandSB.AppendFormat("DECLARE @{0} AS {1}\r\n", p.ParameterName, sqlType);
                }

                foreach (DbParameter p in dbParams)
                {
                    string cmdPrefix = "";

                    string value = string.Format("{0}", p.Value);

                    // remove all quotes
                    value = value.Replace("'", "''");

                    if (Convert.IsDBNull(p.Value))
                    {
                        value = "NULL";
                    }
                    else
                    {
                        value = string.Format("'{0}'", value);
                    }


                    if (p is System.Data.SqlClient.SqlParameter)
                    {
                        cmdPrefix = "SET ";
                    }

                    debugCommandSB.AppendFormat("{0}@{1} = {2}\r\n", cmdPrefix, p.ParameterName, value);
                }
            }

            debugCommandSB.AppendFormat("{0}\r\n", selectCommand);

            return debugCommandSB.ToString();
        }

        /// <summary>
        /// Selects values into a DataTable
        /// </summary>
        /// <param name="selectCommand">The SQL command to execute</param>
        /// <param name="commandType">The SQL text command to execute</param>
        /// <param name="throwException">If failed, throw exception if true, handle otherwise</param>
        /// <param name="dbParams">Potential Command parameters, can be empty</param>
        /// <returns> null on error, DataTable on success</returns>
        public DataTable GetData(string selectCommand, CommandType commandType, bool throwException, params DbParameter[] dbParams)
        {
            DataTable ret = new System.Data.DataTable();
            Fill(ret, selectCommand, commandType, throwException, dbParams);

            return ret;
        }
        #endregion


        #region Private methods used internally

        /// <summary>
        /// Create a database command
        /// </summary>
        /// <param name="command">The SQL command to use</param>
        /// <param name="commandType">The SQL-command type to use</param>
        /// <param name="commandTimeOut">Maxmimum command time out before commmand fails -1 for inifite, or 0 for default seconds value 30 [default -1]</param>
        /// <param name="dbParams">The DB-Parameters to use</param>
        /// <returns>DbCommand to use</returns>
        private DbCommand CreateCommand(string command, CommandType commandType, int commandTimeOut, DbParameter[] dbParams)
        {
            DbCommand dbCommand = m_fac.CreateCommand();
            dbCommand.Connection = m_connection;
            dbCommand.CommandText = command;
            dbCommand.CommandType = commandType;
            if (commandTimeOut >= 0)
            {
                dbCommand.CommandTimeout = commandTimeOut;
            }
            dbCommand.Transaction = m_trans;

            if (dbParams != null)
            {
                dbCommand.Parameters.AddRange(dbParams);
            }

            return dbCommand;
        }

        #endregion
        #endregion

        #region Member variables

        // Factory to create commands and parameters
        private System.Data.Common.DbProviderFactory m_fac;

        // The connection to the database
        private System.Data.Common.DbConnection m_connection;

        // A potential transaction to the database
        private System.Data.Common.DbTransaction m_trans;

        private bool m_sharedTransaction;

        private bool m_keepOpen;

        #endregion
    }

    public struct xx_DbValue<T>:xx_IDbValue
    {
        T m_value;
        System.Data.DbType m_type;

        public xx_DbValue(T value)
        {
            m_value = value;
            System.Type valType = Nullable.GetUnderlyingType(typeof(T));
            if (valType == null)
            {
                valType = typeof(T);
            }
            m_type = xx_DbConvert.TypeToDbType(valType);
        }

        #region xx_IDbValue Members

        /// <summary>
        /// The value to use when executing a database function
        /// </summary>
        public T Value
        {
            get
            {
                return m_value;
            }
        }

        public object DbValue
        {
            get
            {
                object ret = DBNull.Value;
                if (m_value != null || (m_value is string && !String.IsNullOrEmpty(String.Format("{0}", m_value))))
                {
                    ret = m_value; 
                }
                return ret;
            }
        }

        public System.Data.DbType DbType
        {
            get
            {
                return m_type;
            }
        }

        public int? Size
        {
            get
            {
                int? size = null;
                if (m_type == System.Data.DbType.StringFixedLength)
                {
                    string text = String.Format("{0}", m_value);
                    size = Math.Max(text.Length, 1);
                }
                return size;
            }
        }
        #endregion
    }

    class xx_SqlServerConfigValue
    {
         String m_name;
     int m_minimum;
        int m_maximum;
     int m_configValue;
     int m_runValue;

         public xx_SqlServerConfigValue(melrorio.xx_DataReaderHelper drHelper):this()
         {
             m_name = drHelper.GetString("name");
             m_minimum = drHelper.GetInt("minimum", m_minimum);
             m_maximum = drHelper.GetInt("maximum", m_maximum);
             m_configValue = drHelper.GetInt("config_value", m_configValue);
             m_runValue = drHelper.GetInt("run_value", m_runValue);
         }

         private xx_SqlServerConfigValue()
         {
             m_name = "";
             m_minimum = m_maximum = m_configValue = m_runValue = 0;
         }

         public String Name
         {
             get { return m_name; }
         }
         public int Minium
         {
             get { return m_minimum; }
         }
         public int Maximum
         {
             get { return m_maximum; }
         }
         public int ConfigValue
         {
             get { return m_configValue; }
         }
         public int RunValue
         {
             get { return m_runValue; }
         }
    }
}
