/*
 * Wraps a SQL Server database holding resource strings, languages, units, report translations,
 * descriptions and statistics, and copies resource rows to and from text files. Scalar lookups and
 * unit conversions each open their own xx_Database, run one SELECT of a database function or one
 * stored procedure, report any exception through xx_Debug.Fail with a numeric code and return a
 * fallback value. The table adapter wrappers share one SqlConnection assigned at construction and
 * receive the base class's m_sqlTransaction before every fill, get or update. The file methods
 * rewrite or read a LanX file and the marked block of a keyword file.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;

namespace melrorio.DataAccess
{
    /// <summary>
    /// Builds on xx_SqlDataAccessBase, which provides ConnectionString, SqlConnection,
    /// CreateDatabase and m_sqlTransaction as used here. Every adapter wrapper reads
    /// m_sqlTransaction when it runs, not when the object is built. So whatever transaction the
    /// base holds at that moment is the one the adapter is given.
    /// </summary>
    public class xx_DalGeneral : xx_SqlDataAccessBase
    {
        /// <summary>
        /// Marker text for WriteFormattedKeywordFile: the line containing BEGIN_TRANSLATOR closes
        /// the kept head of the file. The line containing END_TRANSLATOR opens the kept tail.
        /// Matching uses Contains, so a marker may share its line with other text, such as a
        /// comment sign of the target file's language.
        /// </summary>
        public const string BEGIN_TRANSLATOR = "*** BEGIN TRANSLATOR ***";
        /// <summary>
        /// The line holding this marker is kept in the rewritten file, together with everything
        /// after it. The generated keyword lines are written directly above it.
        /// </summary>
        public const string END_TRANSLATOR = "*** END TRANSLATOR ***";

        /// <summary>
        /// A composite format for one XML data element, with {0} as the name and {1} wrapped in
        /// dollar signs inside the value. For example, name "Ok" and value "Okay" give a tab, then
        /// &lt;data name="Ok"
        /// xml:space="preserve"&gt;&lt;value&gt;$Okay$&lt;/value&gt;&lt;/data&gt;. Braces are the
        /// only format syntax here, so the dollar signs and escaped quotes come out literally.
        /// </summary>
        public const string FORMAT_RESOURCELINE = "\t<data name=\"{0}\" xml:space=\"preserve\"><value>${1}$</value></data>";	

        #region " Constructors "
        /// <summary>
        /// Passes the string to the base, then builds one SqlConnection and hands it to every table
        /// adapter, but only when the string is neither null nor empty. With a null or empty string
        /// the adapters are left without this shared connection.
        /// </summary>
        public xx_DalGeneral(string connectionString) : base(connectionString)
        {
            if (!String.IsNullOrEmpty(connectionString))
            {
                // InitializeConnection is virtual, so an override in a derived class runs here,
                // before that derived class's own constructor body has executed.
                InitializeConnection(new SqlConnection(connectionString));
            }
        }
        #endregion

        /// <summary>
        /// One generated table adapter per table of xx_DsGeneral. Field initializers run before the
        /// constructor body, so all nine exist by the time InitializeConnection assigns their
        /// connection.
        /// </summary>
        private xx_DsGeneralTableAdapters.ResourcesTableAdapter m_ResourcesTableAdapter = new xx_DsGeneralTableAdapters.ResourcesTableAdapter();
        private xx_DsGeneralTableAdapters.LanguagesTableAdapter m_LanguagesTableAdapter = new xx_DsGeneralTableAdapters.LanguagesTableAdapter();
        private xx_DsGeneralTableAdapters.UnitGroupsTableAdapter m_UnitGroupsTableAdapter = new xx_DsGeneralTableAdapters.UnitGroupsTableAdapter();
        private xx_DsGeneralTableAdapters.UnitsTableAdapter m_UnitsTableAdapter = new xx_DsGeneralTableAdapters.UnitsTableAdapter();
        private xx_DsGeneralTableAdapters.ReportTranslationsTableAdapter m_ReportTranslationsTableAdapter = new xx_DsGeneralTableAdapters.ReportTranslationsTableAdapter();
        private xx_DsGeneralTableAdapters.DescriptionsTableAdapter m_DescriptionsTableAdapter = new xx_DsGeneralTableAdapters.DescriptionsTableAdapter();
        private xx_DsGeneralTableAdapters.StatisticsTableAdapter m_StatisticsTableAdapter = new xx_DsGeneralTableAdapters.StatisticsTableAdapter();
        private xx_DsGeneralTableAdapters.StatisticsQuerySetParametersTableAdapter m_StatisticsQuerySetParametersTableAdapter = new xx_DsGeneralTableAdapters.StatisticsQuerySetParametersTableAdapter();
        private xx_DsGeneralTableAdapters.StatisticsQuerySetsTableAdapter m_StatisticsQuerySetsTableAdapter = new xx_DsGeneralTableAdapters.StatisticsQuerySetsTableAdapter();

        #region " Scalar Functions "

        /// <summary>
        /// Calls the scalar SQL function dbo.[xx_Resources.GetString] with name and language and
        /// returns its value through xx_DbConvert.ToString. The result starts as a placeholder
        /// built from the name, e.g. name "Save" gives "[?Save]". That placeholder is returned when
        /// the connection cannot be opened or the query throws. Once the query runs, its converted
        /// value replaces the placeholder even if the function returned NULL.
        /// </summary>
        public string GetResourceString(string name, string language)
        {
            string result = String.Format("[?{0}]", name);

            // A fresh xx_Database is built from the base's ConnectionString for this single call,
            // rather than using the adapters' shared connection or m_sqlTransaction.
            xx_Database datab = new xx_Database(ConnectionString);
            if (datab.OpenConnection())
            {
                try
                {
                    // Values travel as parameters rather than being pasted into the SQL text, so a
                    // name containing quotes reaches the function unchanged.
                    SqlCommand comm = new SqlCommand("SELECT dbo.[xx_Resources.GetString](@name, @language)", datab.Connection);
                    comm.Parameters.AddWithValue("@name", name);
                    comm.Parameters.AddWithValue("@language", language);
                    result = xx_DbConvert.ToString(comm.ExecuteScalar());                    
                }
                catch (Exception exp)
                {
                    // The exception goes to xx_Debug.Fail with code 12700 and is not rethrown, so
                    // execution continues and the caller receives the placeholder.
                    xx_Debug.Fail("Unable to execute function 'dbo.[xx_Resources.GetString]'", 12700, exp);                 
                }
                // Reached after success and after a caught exception alike, so the connection
                // opened above is closed on both paths.
                datab.CloseConnection();
            }

            return result;
        }

        public List<string> GetResourceLanguages(bool includeDefault)
        {
            List<string> result = new List<string>();

            xx_Database datab = new xx_Database(ConnectionString);
            if (datab.OpenConnection())
            {
                try
                {
                    // CommandType.StoredProcedure makes the text a procedure name rather than a
                    // SQL statement, so parameters bind by name to the procedure's own parameters.
                    SqlCommand comm = new SqlCommand("[xx_Resources.Languages]", datab.Connection)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    comm.Parameters.AddWithValue("@includeDefault", includeDefault);
                    SqlDataReader dr = comm.ExecuteReader();
                    while (dr.Read())
                    {
                        // Rows without columns are skipped. GetString(0) expects a non-null string
                        // in the first column and throws otherwise; that exception lands in the
                        // catch below with code 12701.
                        if (dr.FieldCount > 0)
                        {
                            string language = dr.GetString(0);
                            result.Add(language);
                        }
                    }
                }
                catch (Exception exp)
                {
                    xx_Debug.Fail("Unable to execute function 'dbo.[xx_Resources.Languages]'", 12701, exp);
                }
                // The connection is closed here on both the success and failure paths.
                datab.CloseConnection();
            }

            return result;
        }

        #endregion

        #region " LanX Methods "

        /// <summary>
        /// Reads a LanX text file into resourcesDataTable. Each non-empty line is one marker
        /// character, then a fixed-width language code, then name=description. The code is mapped
        /// to a language through lanXCodes. Example with two-character keys and lanXCodes["AB"] =
        /// "xy": the line "#ABSave=Store" gives code "AB", name "Save", language "xy" and
        /// description "Store". A missing file is reported with code 12703 and leaves the table
        /// untouched.
        /// </summary>
        public void LoadByLanXFile(xx_DsGeneral.ResourcesDataTable resourcesDataTable, string lanXFileName, Dictionary<string, string> lanXCodes)
        {
            if (File.Exists(lanXFileName))
            {
                // The code width defaults to 1 when lanXCodes is empty. Otherwise it is the length
                // of whichever key the dictionary enumerates first. All keys are therefore
                // expected to share one length, because a key of another length can never equal
                // the slice taken below.
                int charCount = 1;
                if (lanXCodes.Count > 0)
                {
                    foreach (KeyValuePair<string, string> kvp in lanXCodes)
                    {
                        charCount = kvp.Key.Length;
                        break;
                    }
                }

                // BeginLoadData suspends notifications, index upkeep and constraint checks while
                // the rows go in. EndLoadData at the end restores them and checks constraints
                // once, which is where a violation among the loaded rows would raise.
                resourcesDataTable.BeginLoadData();
                // Splitting on both '\r' and '\n' with RemoveEmptyEntries accepts CRLF, LF or CR
                // endings. It also drops blank lines, including the empty piece between a '\r' and
                // its '\n'.
                string[] lines2 = File.ReadAllText(lanXFileName).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string line2 in lines2)
                {
                    // Index 0 holds the marker character written by WriteLanXFile ("#" or "*"); it
                    // is skipped without being checked. The language code occupies the next
                    // charCount characters, so each line must be at least 1 + charCount characters
                    // long.
                    string languageCode = line2.Substring(1, charCount);
                    if (lanXCodes.ContainsKey(languageCode))
                    {
                        string language = lanXCodes[languageCode];
                        // Everything after the code is taken as name=description. For
                        // "#ABSave=Store" with charCount 2, this is "Save=Store".
                        string nameValue = line2.Substring(1 + charCount, line2.Length - (1 + charCount));
                        // Only the first '=' splits, so a description may itself contain '=':
                        // "Ok=a=b" yields name "Ok" and description "a=b". A line with no '=' is
                        // skipped without any report.
                        int indexOfEqual = nameValue.IndexOf('=');
                        if (indexOfEqual != -1)
                        {
                            string name = nameValue.Substring(0, indexOfEqual);
                            string description = nameValue.Substring(indexOfEqual + 1, nameValue.Length - indexOfEqual - 1);

                            xx_DsGeneral.ResourcesRow resourcesRow = resourcesDataTable.NewResourcesRow();
                            resourcesRow.name = name;
                            resourcesRow.language = language;
                            resourcesRow.description = description;

                            // The row is added only when the typed setters left no row error.
                            // AcceptChanges then marks an added row Unchanged, so freshly loaded
                            // rows are not pending inserts for GetChanges or the SaveResources
                            // overloads.
                            if (!resourcesRow.HasErrors)
                            {
                                resourcesDataTable.AddResourcesRow(resourcesRow);
                            }
                            resourcesRow.AcceptChanges();
                        }
                    }
                    else
                    {
                        // An unknown code is reported with 12702 and only that line is skipped;
                        // loading continues with the next line.
                        xx_Debug.Fail(String.Format("No language found for genlan code '{0}'", languageCode), 12702);
                    }
                }                
                resourcesDataTable.EndLoadData();         
            }
            else
            {
                xx_Debug.Fail(String.Format("Unable to find file '{0}'", lanXFileName), 12703);
            }
        }

        /// <summary>
        /// Rewrites an existing, writable LanX file from resourcesDataTable, in the layout
        /// LoadByLanXFile reads back. When the file is missing or read-only, nothing is written and
        /// nothing is reported. Rows are sorted by name, then language. Only rows whose language
        /// appears as a value in lanXCodes are written.
        /// </summary>
        public void WriteLanXFile(xx_DsGeneral.ResourcesDataTable resourcesDataTable, string lanXFileName, Dictionary<string, string> lanXCodes)
        {
            if (File.Exists(lanXFileName) && (File.GetAttributes(lanXFileName) & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
            {
                // Committing first removes rows marked deleted, so they are not written. It also
                // means the table's edits are no longer pending for a later Save call on the same
                // table.
                resourcesDataTable.AcceptChanges();

                StringBuilder stringBuilder = new StringBuilder();
                // A null filter with the sort string "name, language", built from the typed column
                // names, returns every current row in that order.
                xx_DsGeneral.ResourcesRow[] resourcesRows= resourcesDataTable.Select(null, String.Format("{0}, {1}", resourcesDataTable.nameColumn.ColumnName, resourcesDataTable.languageColumn.ColumnName)) as xx_DsGeneral.ResourcesRow[];
                foreach (xx_DsGeneral.ResourcesRow resourcesRow in resourcesRows)
                {
                    string language = xx_DbConvert.ToString(resourcesRow[resourcesDataTable.languageColumn.ColumnName]);
                    // Rows whose language is not a dictionary value are left out of the file
                    // without any report.
                    if (lanXCodes.ContainsValue(resourcesRow.language))
                    {
                        string languageCode = "";
                        // Reverse lookup: the first key, in enumeration order, whose value equals
                        // the row's language under ordinal comparison. With lanXCodes["AB"] =
                        // "xy", a row with name "Save", language "xy" and description "Store"
                        // becomes the line "#ABSave=Store".
                        foreach (KeyValuePair<string, string> kvp in lanXCodes)
                        {
                            if (String.Equals(kvp.Value, language))
                            {
                                languageCode = kvp.Key;
                                break;
                            }
                        }
                        // The marker is "*" when the language is null or empty and "#" otherwise.
                        // Lines always end in CRLF, whatever the platform's newline.
                        stringBuilder.AppendFormat("{0}{1}{2}={3}\r\n", String.IsNullOrEmpty(language) ? "*" : "#", languageCode, resourcesRow.name, resourcesRow.description);
                    }
                }

                // WriteAllText replaces the whole file. If no row matched, the file ends up empty.
                File.WriteAllText(lanXFileName, stringBuilder.ToString());
            }
        }

        #endregion " LanX Methods "

        #region " Keyword Methods "

        /// <summary>
        /// Regenerates the block between the translator markers of an existing, writable text file.
        /// It writes one line per name in resourcesDataTable.UniqueNames, formatted with
        /// lineFormat. The text up to and including the BEGIN line, and from the END line onward,
        /// is kept. Nothing is written when the file is missing, read-only, or has no BEGIN line.
        /// </summary>
        public void WriteFormattedKeywordFile(xx_DsGeneral.ResourcesDataTable resourcesDataTable, string file, string lineFormat, bool upper)
        {
            if (File.Exists(file) && (File.GetAttributes(file) & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
            {
                // Pending changes are committed before UniqueNames is read. GetChanges returns
                // null when nothing is pending, so AcceptChanges runs only when there is something
                // to accept.
                if (resourcesDataTable.GetChanges() != null)
                {
                    resourcesDataTable.AcceptChanges();
                }

                string lines1 = null;
                string lines2 = null;
                string line = null;

                // Room for two million characters is reserved up front, so large files need fewer
                // buffer regrowths.
                StringBuilder textReadAll = new StringBuilder(2000000);
                StreamReader reader = new StreamReader(file);
                // Each line goes back into the buffer through AppendLine, so the rewritten file
                // uses Environment.NewLine whatever its original line endings were.
                while ((line = reader.ReadLine()) != null)
                {
                    textReadAll.AppendLine(line);
                    // At the BEGIN line the buffer, which already includes that line, becomes the
                    // head and is emptied. Lines after it collect afresh.
                    if (line.Contains(BEGIN_TRANSLATOR))
                    {
                        lines1 = textReadAll.ToString();
                        textReadAll.Remove(0, textReadAll.Length);
                    }
                    // At the END line the buffer holding the old generated lines is emptied and
                    // restarted with the END line, so the tail begins with the marker. Without an
                    // END line, the tail is everything after BEGIN, including the old generated
                    // lines.
                    if (line.Contains(END_TRANSLATOR))
                    {
                        textReadAll.Remove(0, textReadAll.Length);
                        textReadAll.AppendLine(line);
                    }
                }
                // The reader is closed here, before WriteAllText opens the same file for writing.
                reader.Close();
                lines2 = textReadAll.ToString();

                // lines1 stays null unless a BEGIN line was found. lines2 is empty only when the
                // BEGIN line was the file's last line. In either case the file is not rewritten.
                if (!String.IsNullOrEmpty(lines1) && !String.IsNullOrEmpty(lines2))
                {
                    StringBuilder dictionaryOut = new StringBuilder();
                    dictionaryOut.Append(lines1);
                    foreach (string dictionaryName in resourcesDataTable.UniqueNames)
                    {
                        // With upper true, the first format argument is the name converted by
                        // culture-sensitive ToUpper and the second is the name as stored. For
                        // example, lineFormat "{0}={1}" and name "Save" give "SAVE=Save". A format
                        // that fails yields an empty string, so an empty line is written for that
                        // name.
                        dictionaryOut.AppendLine(FormatKeywordLine(lineFormat, upper ? dictionaryName.ToUpper() : dictionaryName, dictionaryName));
                    }
                    dictionaryOut.Append(lines2);
                    File.WriteAllText(file, dictionaryOut.ToString());
                }
            }
        }

        /// <summary>
        /// Applies String.Format with name as {0} and value as {1}. A format that throws, such as
        /// one referring to {2} or holding an unbalanced brace, is reported with code 12704 and
        /// returns an empty string instead of an exception. One bad format therefore does not abort
        /// a whole file write.
        /// </summary>
        public static string FormatKeywordLine(string format, string name, string value)
        {
            //Test each keyword...if one fails skip it and log it
            string returnValue = "";
            try
            {
                returnValue = String.Format(format, name, value);
            }
            catch (Exception exp)
            {
                xx_Debug.Fail("Invalid format string", 12704, exp);
            }
            return returnValue;
        }

        #endregion " Keyword Methods "

        #region " Unit Methods "

        public double ConvertFromSystemUnit(double value, Guid unit_id)
        {
            double? value2 = new Nullable<Double>(value);
            return xx_DbConvert.ToDouble(ConvertFromSystemUnit(value2, unit_id));
        }

        /// <summary>
        /// Calls the SQL function dbo.[xx_Units.FromSystemUnitId] with the value and a unit id and
        /// returns the result. It returns null when the connection cannot be opened, when the query
        /// throws (reported with 12705), or when the function returns NULL. Like the other unit
        /// methods, it opens its own xx_Database from the base's SqlConnection connection string.
        /// </summary>
        public double? ConvertFromSystemUnit(double? value, Guid unit_id)
        {
            double? result = null;

            xx_Database datab = new xx_Database(SqlConnection.ConnectionString);
            if (datab.OpenConnection())
            {
                try
                {
                    SqlCommand comm = new SqlCommand("SELECT dbo.[xx_Units.FromSystemUnitId](@value, @unit_id)", datab.Connection);
                    // A missing value is sent as DBNull.Value because SqlClient treats a parameter
                    // whose value is null as not supplied, and the command then fails. DBNull
                    // makes the function receive SQL NULL instead.
                    if (value.HasValue)
                    {
                        comm.Parameters.AddWithValue("@value", value);
                    }
                    else
                    {
                        comm.Parameters.AddWithValue("@value", DBNull.Value);
                    }
                    comm.Parameters.AddWithValue("@unit_id", unit_id);
                    // ToNullableDouble keeps a NULL result as null rather than turning it into a
                    // number.
                    result = xx_DbConvert.ToNullableDouble(comm.ExecuteScalar());
                }
                catch (Exception exp)
                {
                    xx_Debug.Fail("Unable to execute scalar function [xx_Units.FromSystemUnitId]", 12705, exp);
                }
                datab.CloseConnection();
            }

            return result;
        }

        public double ConvertFromSystemUnit(double value, string unit_config_binding)
        {
            double? value2 = new Nullable<Double>(value);
            return xx_DbConvert.ToDouble(ConvertFromSystemUnit(value2, unit_config_binding));
        }

        /// <summary>
        /// Same steps as the Guid overload, but the unit is named by a configuration binding string
        /// and the function called is dbo.[xx_Units.FromSystemUnit]. Failures report code 12706 and
        /// return null.
        /// </summary>
        public double? ConvertFromSystemUnit(double? value, string unit_config_binding)
        {
            double? result = null;

            xx_Database datab = new xx_Database(SqlConnection.ConnectionString);
            if (datab.OpenConnection())
            {
                try
                {
                    SqlCommand comm = new SqlCommand("SELECT dbo.[xx_Units.FromSystemUnit](@value, @unit_config_binding)", datab.Connection);
                    if (value.HasValue)
                    {
                        comm.Parameters.AddWithValue("@value", value);
                    }
                    else
                    {
                        comm.Parameters.AddWithValue("@value", DBNull.Value);
                    }
                    comm.Parameters.AddWithValue("@unit_config_binding", unit_config_binding);
                    result = xx_DbConvert.ToNullableDouble(comm.ExecuteScalar());
                }
                catch (Exception exp)
                {
                    xx_Debug.Fail("Unable to execute scalar function [xx_Units.FromSystemUnit]", 12706, exp);
                }
                datab.CloseConnection();
            }

            return result;
        }

        public double ConvertToSystemUnit(double value, Guid unit_id)
        {
            double? value2 = new Nullable<Double>(value);
            return xx_DbConvert.ToDouble(ConvertToSystemUnit(value2, unit_id));
        }

        /// <summary>
        /// Calls dbo.[xx_Units.ToSystemUnitId] with the value and unit id. A missing value is sent
        /// as SQL NULL. Null is returned on an open failure, on an exception (reported with 12707),
        /// or on a NULL result.
        /// </summary>
        public double? ConvertToSystemUnit(double? value, Guid unit_id)
        {
            double? result = null;

            xx_Database datab = new xx_Database(SqlConnection.ConnectionString);
            if (datab.OpenConnection())
            {
                try
                {
                    SqlCommand comm = new SqlCommand("SELECT dbo.[xx_Units.ToSystemUnitId](@value, @unit_id)", datab.Connection);
                    if (value.HasValue)
                    {
                        comm.Parameters.AddWithValue("@value", value);
                    }
                    else
                    {
                        comm.Parameters.AddWithValue("@value", DBNull.Value);
                    }
                    comm.Parameters.AddWithValue("@unit_id", unit_id);
                    result = xx_DbConvert.ToNullableDouble(comm.ExecuteScalar());
                }
                catch (Exception exp)
                {
                    xx_Debug.Fail("Unable to execute scalar function [xx_Units.ToSystemUnitId]", 12707, exp);
                }
                datab.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Non-nullable wrapper for the binding-string form of ToSystemUnit, with the same double?
        /// round trip.
        /// </summary>
        public double ConvertToSystemUnit(double value, string unit_config_binding)
        {
            double? value2 = new Nullable<Double>(value);
            return xx_DbConvert.ToDouble(ConvertToSystemUnit(value2, unit_config_binding));
        }

        /// <summary>
        /// Calls dbo.[xx_Units.ToSystemUnit] with the value and a configuration binding string.
        /// Null comes back on an open failure, on an exception (reported with 12708), or when the
        /// function returns NULL.
        /// </summary>
        public double? ConvertToSystemUnit(double? value, string unit_config_binding)
        {
            double? result = null;

            xx_Database datab = new xx_Database(SqlConnection.ConnectionString);
            if (datab.OpenConnection())
            {
                try
                {
                    SqlCommand comm = new SqlCommand("SELECT dbo.[xx_Units.ToSystemUnit](@value, @unit_config_binding)", datab.Connection);
                    if (value.HasValue)
                    {
                        comm.Parameters.AddWithValue("@value", value);
                    }
                    else
                    {
                        comm.Parameters.AddWithValue("@value", DBNull.Value);
                    }
                    comm.Parameters.AddWithValue("@unit_config_binding", unit_config_binding);
                    result = xx_DbConvert.ToNullableDouble(comm.ExecuteScalar());
                }
                catch (Exception exp)
                {
                    xx_Debug.Fail("Unable to execute scalar function [xx_Units.ToSystemUnit]", 12708, exp);
                }
                datab.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Passes a configuration binding string to dbo.[xx_Units.GetUnitIdFromConfig] and returns
        /// its result as a nullable Guid, which the Guid overloads above accept. Null comes back on
        /// a NULL result, an open failure or an exception (reported with 12709).
        /// </summary>
        public Guid? GetUnitIdFromConfig(string config_binding)
        {
            Guid? result = null;

            xx_Database datab = new xx_Database(SqlConnection.ConnectionString);
            if (datab.OpenConnection())
            {
                try
                {
                    SqlCommand comm = new SqlCommand("SELECT dbo.[xx_Units.GetUnitIdFromConfig](@config_binding)", datab.Connection);
                    comm.Parameters.AddWithValue("@config_binding", config_binding);
                    result = xx_DbConvert.ToNullableGuid(comm.ExecuteScalar());
                }
                catch (Exception exp)
                {
                    xx_Debug.Fail("Unable to execute scalar function [xx_Units.GetUnitIdFromConfig]", 12709, exp);
                }
                datab.CloseConnection();
            }

            return result;
        }

        public double ConvertUnit(double value, string from_unit_config_binding, string to_unit_config_binding)
        {
            double? value2 = new Nullable<Double>(value);
            return xx_DbConvert.ToDouble(ConvertUnit(value2, from_unit_config_binding, to_unit_config_binding));
        }

        /// <summary>
        /// Calls dbo.[xx_Units.Convert] with two binding strings and a value, and returns null on
        /// failure or a NULL result. The SQL argument order is from, to, value, while the C#
        /// signature puts the value first.
        /// </summary>
        public double? ConvertUnit(double? value, string from_unit_config_binding, string to_unit_config_binding)
        {
            double? result = null;

            xx_Database datab = new xx_Database(SqlConnection.ConnectionString);
            if (datab.OpenConnection())
            {
                try
                {
                    // Parameters bind by name, but the function receives them in the order written
                    // in this SELECT. Reordering the text changes which argument each value fills.
                    SqlCommand comm = new SqlCommand("SELECT dbo.[xx_Units.Convert](@unit_from, @unit_to, @value)", datab.Connection);
                    comm.Parameters.AddWithValue("@unit_from", from_unit_config_binding);
                    comm.Parameters.AddWithValue("@unit_to", to_unit_config_binding);
                    if (value.HasValue)
                    {
                        comm.Parameters.AddWithValue("@value", value);
                    }
                    else
                    {
                        comm.Parameters.AddWithValue("@value", DBNull.Value);
                    }
                    result = xx_DbConvert.ToNullableDouble(comm.ExecuteScalar());
                }
                catch (Exception exp)
                {
                    // Failures are reported with the code shown, and result stays null.
                    xx_Debug.Fail("Unable to execute scalar function [xx_Units.Convert]", 127010, exp);
                }
                datab.CloseConnection();
            }

            return result;
        }

        #endregion " Unit Methods "

        #region " Language Methods "

        /// <summary>
        /// Shorthand for GetDefaultLanguageId(null), which sends SQL NULL as the language id.
        /// </summary>
        public Guid GetDefaultLanguageId()
        {
            return GetDefaultLanguageId(null);
        }

        /// <summary>
        /// Returns the Guid that dbo.[xx_GetDefaultLanguageId] gives for the supplied id, or for
        /// NULL when none is supplied. Guid.Empty is returned when the connection cannot be opened
        /// or the call throws, so callers must compare with Guid.Empty to detect that.
        /// </summary>
        public Guid GetDefaultLanguageId(Guid? languageId)
        {
            Guid result = Guid.Empty;

            xx_Database datab = new xx_Database(SqlConnection.ConnectionString);
            if (datab.OpenConnection())
            {
                try
                {
                    SqlCommand comm = new SqlCommand("SELECT dbo.[xx_GetDefaultLanguageId](@language_id)", datab.Connection);
                    // A null languageId becomes DBNull.Value, for the same SqlClient reason as in
                    // the unit conversions.
                    if (languageId.HasValue)
                    {
                        comm.Parameters.AddWithValue("@language_id", languageId.Value);
                    }
                    else
                    {
                        comm.Parameters.AddWithValue("@language_id", DBNull.Value);
                    }
                    result = xx_DbConvert.ToGuid(comm.ExecuteScalar());
                }
                catch (Exception exp)
                {
                    xx_Debug.Fail("Unable to execute scalar function [xx_GetDefaultLanguageId]", 127011, exp);
                }
                datab.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Looks up a culture code through stored procedure dbo.[xx_get_language_id], which returns
        /// the id in the output parameter ID rather than as a result set. Null comes back when
        /// CreateDatabase gives null or Execute returns no reader.
        /// </summary>
        public Guid? GetLanguageId(string cultureCode)
        {
            Guid? result = null;

            xx_Database datab = CreateDatabase();
            if (datab != null)
            {
                // The output parameter is kept in a local so its Value can be read once execution
                // is done.
                DbParameter idParam = datab.CreateParam("ID", DbType.Guid, ParameterDirection.Output);

                DbDataReader dr = datab.Execute("dbo.[xx_get_language_id]", CommandType.StoredProcedure, false, new DbParameter[] { datab.CreateParam("CultureCode", cultureCode), idParam });
                if (dr != null)
                {
                    // The reader is closed before idParam.Value is read, because SqlClient fills
                    // output parameters only after the data reader has been closed.
                    dr.Close();
                    result = xx_DbConvert.ToNullableGuid(idParam.Value);
                }
            }

            return result;
        }

        #endregion " Language Methods "

        #region " Get Translations Methods "

        /// <summary>
        /// Loads every translation of one report in one language, passing null as the field filter,
        /// and maps each field to its translation. When several rows share a field, the first one
        /// enumerated wins and the rest are ignored, so duplicates never raise. An empty table
        /// gives an empty dictionary.
        /// </summary>
        public Dictionary<string, string> GetTranslationsAsDictionary(string reportName, Guid languageId)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            xx_DsGeneral.ReportTranslationsDataTable rdt = GetReportTranslations(reportName, null, new Nullable<Guid>(languageId));
            foreach (xx_DsGeneral.ReportTranslationsRow rr in rdt)
            {
                if (!result.ContainsKey(rr.field))
                {
                    result.Add(rr.field, rr.translation);
                }
            }

            return result;
        }

        #endregion

        #region "TableAdapters Methods & Functions "

        /// <summary>
        /// Fills a caller-owned table with resources matching name and language. The adapter's
        /// ClearBeforeFill is saved, overridden for this call, then restored, so the choice affects
        /// only this fill. With true the table is emptied first; with false, existing rows stay and
        /// the fetched rows are merged in. m_sqlTransaction is passed to the adapter first, and
        /// BeginLoadData/EndLoadData defer index and constraint work until every row is in.
        /// </summary>
        public virtual void LoadResources(xx_DsGeneral.ResourcesDataTable dataTable, string name, string language, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_ResourcesTableAdapter.ClearBeforeFill;
            m_ResourcesTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_ResourcesTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_ResourcesTableAdapter.Fill(dataTable, name, language);
            dataTable.EndLoadData();
            m_ResourcesTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Same fill, but ClearBeforeFill is left alone, so the adapter's current setting decides
        /// whether the table is emptied first.
        /// </summary>
        public virtual void LoadResources(xx_DsGeneral.ResourcesDataTable dataTable, string name, string language)
        {
            m_ResourcesTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_ResourcesTableAdapter.Fill(dataTable, name, language);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table produced by the adapter's GetData instead of filling one passed in.
        /// EndLoadData is called on that returned table before it is handed back.
        /// </summary>
        public virtual xx_DsGeneral.ResourcesDataTable GetResources(string name, string language)
        {
            this.m_ResourcesTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.ResourcesDataTable returnValue = new xx_DsGeneral.ResourcesDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.ResourcesDataTable Result = m_ResourcesTableAdapter.GetData(name, language);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Search variant of LoadResources, passing search and language to FillBySearch. The same
        /// ClearBeforeFill save, override and restore applies.
        /// </summary>
        public virtual void LoadResourcesBySearch(xx_DsGeneral.ResourcesDataTable dataTable, string search, string language, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_ResourcesTableAdapter.ClearBeforeFill;
            m_ResourcesTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_ResourcesTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_ResourcesTableAdapter.FillBySearch(dataTable, search, language);
            dataTable.EndLoadData();
            m_ResourcesTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Search fill that relies on the adapter's current ClearBeforeFill setting.
        /// </summary>
        public virtual void LoadResourcesBySearch(xx_DsGeneral.ResourcesDataTable dataTable, string search, string language)
        {
            m_ResourcesTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_ResourcesTableAdapter.FillBySearch(dataTable, search, language);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table from GetDataBySearch for the given search text and language, under
        /// the current m_sqlTransaction.
        /// </summary>
        public virtual xx_DsGeneral.ResourcesDataTable GetResourcesBySearch(string search, string language)
        {
            this.m_ResourcesTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.ResourcesDataTable returnValue = new xx_DsGeneral.ResourcesDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.ResourcesDataTable Result = m_ResourcesTableAdapter.GetDataBySearch(search, language);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Sends every added, modified and deleted row of the table to the database through the
        /// adapter's Update, within m_sqlTransaction. A null table is ignored. Update accepts the
        /// changes of the rows it saves, so they are no longer pending afterwards.
        /// </summary>
        public virtual void SaveResources(xx_DsGeneral.ResourcesDataTable data)
        {
            if (data != null)
            {
                m_ResourcesTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_ResourcesTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves only rows in the given DataViewRowState. For example, DataViewRowState.Added saves
        /// new rows and leaves modified and deleted ones pending. Select with a null filter and
        /// sort returns those rows, and they are passed on to the array overload.
        /// </summary>
        public virtual void SaveResources(xx_DsGeneral.ResourcesDataTable data, DataViewRowState rowState)
        {
            if (data != null)
            {
                xx_DsGeneral.ResourcesRow[] selectedRows = (xx_DsGeneral.ResourcesRow[])data.Select(null, null, rowState);                
                SaveResources(selectedRows);
            }
        }

        /// <summary>
        /// Saves one row through Update, enlisted in m_sqlTransaction; a null row is ignored.
        /// </summary>
        public virtual void SaveResources(xx_DsGeneral.ResourcesRow data)
        {
            if (data != null)
            {
                m_ResourcesTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_ResourcesTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves the given rows through Update. A null array is ignored, and an empty array writes
        /// nothing.
        /// </summary>
        public virtual void SaveResources(xx_DsGeneral.ResourcesRow[] data)
        {
            if (data != null)
            {
                m_ResourcesTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_ResourcesTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Fills languages for LanguageID, with ClearBeforeFill overridden only for this call.
        /// Afterwards LanguageIDColumn.DefaultValue is set to the same LanguageID, so rows the
        /// caller adds to this table later carry it unless it is set explicitly.
        /// </summary>
        public virtual void LoadLanguages(xx_DsGeneral.LanguagesDataTable dataTable, Guid? LanguageID, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_LanguagesTableAdapter.ClearBeforeFill;
            m_LanguagesTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_LanguagesTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_LanguagesTableAdapter.Fill(dataTable, LanguageID);
            dataTable.EndLoadData();
            dataTable.LanguageIDColumn.DefaultValue = LanguageID;
            m_LanguagesTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Same fill and column default, leaving ClearBeforeFill as the adapter currently has it.
        /// </summary>
        public virtual void LoadLanguages(xx_DsGeneral.LanguagesDataTable dataTable, Guid? LanguageID)
        {
            m_LanguagesTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_LanguagesTableAdapter.Fill(dataTable, LanguageID);
            dataTable.EndLoadData();
            dataTable.LanguageIDColumn.DefaultValue = LanguageID;
        }

        /// <summary>
        /// Returns a new languages table from GetData and sets its LanguageIDColumn default to
        /// LanguageID, so added rows match the query's language.
        /// </summary>
        public virtual xx_DsGeneral.LanguagesDataTable GetLanguages(Guid? LanguageID)
        {
            this.m_LanguagesTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.LanguagesDataTable returnValue = new xx_DsGeneral.LanguagesDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.LanguagesDataTable Result = m_LanguagesTableAdapter.GetData(LanguageID);
            Result.EndLoadData();
            Result.LanguageIDColumn.DefaultValue = LanguageID;
            return Result;
        }

        /// <summary>
        /// Fills languages by id and LanguageID. The ClearBeforeFill override holds only for this
        /// call, and LanguageIDColumn's default is set afterwards.
        /// </summary>
        public virtual void LoadLanguagesById(xx_DsGeneral.LanguagesDataTable dataTable, Guid? id, Guid? LanguageID, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_LanguagesTableAdapter.ClearBeforeFill;
            m_LanguagesTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_LanguagesTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_LanguagesTableAdapter.FillById(dataTable, id, LanguageID);
            dataTable.EndLoadData();
            dataTable.LanguageIDColumn.DefaultValue = LanguageID;
            m_LanguagesTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Fill by id without changing ClearBeforeFill; the LanguageIDColumn default is still set.
        /// </summary>
        public virtual void LoadLanguagesById(xx_DsGeneral.LanguagesDataTable dataTable, Guid? id, Guid? LanguageID)
        {
            m_LanguagesTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_LanguagesTableAdapter.FillById(dataTable, id, LanguageID);
            dataTable.EndLoadData();
            dataTable.LanguageIDColumn.DefaultValue = LanguageID;
        }

        /// <summary>
        /// Returns a new table from GetDataById with the LanguageIDColumn default set to
        /// LanguageID.
        /// </summary>
        public virtual xx_DsGeneral.LanguagesDataTable GetLanguagesById(Guid? id, Guid? LanguageID)
        {
            this.m_LanguagesTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.LanguagesDataTable returnValue = new xx_DsGeneral.LanguagesDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.LanguagesDataTable Result = m_LanguagesTableAdapter.GetDataById(id, LanguageID);
            Result.EndLoadData();
            Result.LanguageIDColumn.DefaultValue = LanguageID;
            return Result;
        }

        /// <summary>
        /// Writes all pending language rows through Update within m_sqlTransaction; a null table is
        /// ignored.
        /// </summary>
        public virtual void SaveLanguages(xx_DsGeneral.LanguagesDataTable data)
        {
            if (data != null)
            {
                m_LanguagesTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_LanguagesTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves only language rows in rowState, by selecting them and passing them to the array
        /// overload.
        /// </summary>
        public virtual void SaveLanguages(xx_DsGeneral.LanguagesDataTable data, DataViewRowState rowState)
        {
            if (data != null)
            {
                xx_DsGeneral.LanguagesRow[] selectedRows = (xx_DsGeneral.LanguagesRow[])data.Select(null, null, rowState);                
                SaveLanguages(selectedRows);
            }
        }

        /// <summary>
        /// Saves one language row; a null row is ignored.
        /// </summary>
        public virtual void SaveLanguages(xx_DsGeneral.LanguagesRow data)
        {
            if (data != null)
            {
                m_LanguagesTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_LanguagesTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves an array of language rows within m_sqlTransaction; a null array is ignored.
        /// </summary>
        public virtual void SaveLanguages(xx_DsGeneral.LanguagesRow[] data)
        {
            if (data != null)
            {
                m_LanguagesTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_LanguagesTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Fills unit groups for language_id, with the ClearBeforeFill override limited to this
        /// call. language_idColumn's default is then set to language_id for rows added later.
        /// </summary>
        public virtual void LoadUnitGroups(xx_DsGeneral.UnitGroupsDataTable dataTable, Guid? language_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_UnitGroupsTableAdapter.ClearBeforeFill;
            m_UnitGroupsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitGroupsTableAdapter.Fill(dataTable, language_id);
            dataTable.EndLoadData();
            dataTable.language_idColumn.DefaultValue = language_id;
            m_UnitGroupsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Same fill and default, using the adapter's current ClearBeforeFill.
        /// </summary>
        public virtual void LoadUnitGroups(xx_DsGeneral.UnitGroupsDataTable dataTable, Guid? language_id)
        {
            m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitGroupsTableAdapter.Fill(dataTable, language_id);
            dataTable.EndLoadData();
            dataTable.language_idColumn.DefaultValue = language_id;
        }

        /// <summary>
        /// Returns a new unit groups table from GetData with language_idColumn's default set to
        /// language_id.
        /// </summary>
        public virtual xx_DsGeneral.UnitGroupsDataTable GetUnitGroups(Guid? language_id)
        {
            this.m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.UnitGroupsDataTable returnValue = new xx_DsGeneral.UnitGroupsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.UnitGroupsDataTable Result = m_UnitGroupsTableAdapter.GetData(language_id);
            Result.EndLoadData();
            Result.language_idColumn.DefaultValue = language_id;
            return Result;
        }

        /// <summary>
        /// Fills unit groups by id and language_id. ClearBeforeFill is saved and restored around
        /// the call, and the language default is applied afterwards.
        /// </summary>
        public virtual void LoadUnitGroupsById(xx_DsGeneral.UnitGroupsDataTable dataTable, Guid? id, Guid? language_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_UnitGroupsTableAdapter.ClearBeforeFill;
            m_UnitGroupsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitGroupsTableAdapter.FillById(dataTable, id, language_id);
            dataTable.EndLoadData();
            dataTable.language_idColumn.DefaultValue = language_id;
            m_UnitGroupsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Fill by id and language without touching ClearBeforeFill; the language default is still
        /// applied.
        /// </summary>
        public virtual void LoadUnitGroupsById(xx_DsGeneral.UnitGroupsDataTable dataTable, Guid? id, Guid? language_id)
        {
            m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitGroupsTableAdapter.FillById(dataTable, id, language_id);
            dataTable.EndLoadData();
            dataTable.language_idColumn.DefaultValue = language_id;
        }

        /// <summary>
        /// Returns a new table from GetDataById with the language default applied.
        /// </summary>
        public virtual xx_DsGeneral.UnitGroupsDataTable GetUnitGroupsById(Guid? id, Guid? language_id)
        {
            this.m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.UnitGroupsDataTable returnValue = new xx_DsGeneral.UnitGroupsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.UnitGroupsDataTable Result = m_UnitGroupsTableAdapter.GetDataById(id, language_id);
            Result.EndLoadData();
            Result.language_idColumn.DefaultValue = language_id;
            return Result;
        }

        /// <summary>
        /// Fills unit groups filtered by last_updated and language_id, passed through unchanged to
        /// FillByLastUpdated. The ClearBeforeFill override is undone after the call.
        /// </summary>
        public virtual void LoadUnitGroupsByLastUpdated(xx_DsGeneral.UnitGroupsDataTable dataTable, DateTime? last_updated, Guid? language_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_UnitGroupsTableAdapter.ClearBeforeFill;
            m_UnitGroupsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitGroupsTableAdapter.FillByLastUpdated(dataTable, last_updated, language_id);
            dataTable.EndLoadData();
            dataTable.language_idColumn.DefaultValue = language_id;
            m_UnitGroupsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Same last_updated fill, relying on the adapter's current ClearBeforeFill.
        /// </summary>
        public virtual void LoadUnitGroupsByLastUpdated(xx_DsGeneral.UnitGroupsDataTable dataTable, DateTime? last_updated, Guid? language_id)
        {
            m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitGroupsTableAdapter.FillByLastUpdated(dataTable, last_updated, language_id);
            dataTable.EndLoadData();
            dataTable.language_idColumn.DefaultValue = language_id;
        }

        /// <summary>
        /// Returns a new table from GetDataByLastUpdated with language_idColumn's default set to
        /// language_id.
        /// </summary>
        public virtual xx_DsGeneral.UnitGroupsDataTable GetUnitGroupsByLastUpdated(DateTime? last_updated, Guid? language_id)
        {
            this.m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.UnitGroupsDataTable returnValue = new xx_DsGeneral.UnitGroupsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.UnitGroupsDataTable Result = m_UnitGroupsTableAdapter.GetDataByLastUpdated(last_updated, language_id);
            Result.EndLoadData();
            Result.language_idColumn.DefaultValue = language_id;
            return Result;
        }

        /// <summary>
        /// Writes all pending unit group rows within m_sqlTransaction; a null table is ignored.
        /// </summary>
        public virtual void SaveUnitGroups(xx_DsGeneral.UnitGroupsDataTable data)
        {
            if (data != null)
            {
                m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_UnitGroupsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves only unit group rows in rowState through the array overload.
        /// </summary>
        public virtual void SaveUnitGroups(xx_DsGeneral.UnitGroupsDataTable data, DataViewRowState rowState)
        {
            if (data != null)
            {
                xx_DsGeneral.UnitGroupsRow[] selectedRows = (xx_DsGeneral.UnitGroupsRow[])data.Select(null, null, rowState);                
                SaveUnitGroups(selectedRows);
            }
        }

        /// <summary>
        /// Saves one unit group row; a null row is ignored.
        /// </summary>
        public virtual void SaveUnitGroups(xx_DsGeneral.UnitGroupsRow data)
        {
            if (data != null)
            {
                m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_UnitGroupsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves an array of unit group rows; a null array is ignored.
        /// </summary>
        public virtual void SaveUnitGroups(xx_DsGeneral.UnitGroupsRow[] data)
        {
            if (data != null)
            {
                m_UnitGroupsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_UnitGroupsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Fills units for language_id, with the ClearBeforeFill override limited to this call.
        /// Unlike the unit group wrappers, the Units wrappers set no column default after loading,
        /// so rows added later get the column's own default.
        /// </summary>
        public virtual void LoadUnits(xx_DsGeneral.UnitsDataTable dataTable, Guid? language_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_UnitsTableAdapter.ClearBeforeFill;
            m_UnitsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitsTableAdapter.Fill(dataTable, language_id);
            dataTable.EndLoadData();
            m_UnitsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Same fill, using the adapter's current ClearBeforeFill.
        /// </summary>
        public virtual void LoadUnits(xx_DsGeneral.UnitsDataTable dataTable, Guid? language_id)
        {
            m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitsTableAdapter.Fill(dataTable, language_id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new units table from GetData for language_id, under the current
        /// m_sqlTransaction.
        /// </summary>
        public virtual xx_DsGeneral.UnitsDataTable GetUnits(Guid? language_id)
        {
            this.m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.UnitsDataTable returnValue = new xx_DsGeneral.UnitsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.UnitsDataTable Result = m_UnitsTableAdapter.GetData(language_id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Fills units of one unit group in language_id, with ClearBeforeFill saved and restored
        /// around the fill.
        /// </summary>
        public virtual void LoadUnitsByGroupId(xx_DsGeneral.UnitsDataTable dataTable, Guid? unit_group_id, Guid? language_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_UnitsTableAdapter.ClearBeforeFill;
            m_UnitsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitsTableAdapter.FillByGroupId(dataTable, unit_group_id, language_id);
            dataTable.EndLoadData();
            m_UnitsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Group fill without changing ClearBeforeFill.
        /// </summary>
        public virtual void LoadUnitsByGroupId(xx_DsGeneral.UnitsDataTable dataTable, Guid? unit_group_id, Guid? language_id)
        {
            m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitsTableAdapter.FillByGroupId(dataTable, unit_group_id, language_id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table from GetDataByGroupId for the group and language.
        /// </summary>
        public virtual xx_DsGeneral.UnitsDataTable GetUnitsByGroupId(Guid? unit_group_id, Guid? language_id)
        {
            this.m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.UnitsDataTable returnValue = new xx_DsGeneral.UnitsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.UnitsDataTable Result = m_UnitsTableAdapter.GetDataByGroupId(unit_group_id, language_id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Fills units by id and language_id, with a ClearBeforeFill override for this call only.
        /// </summary>
        public virtual void LoadUnitsById(xx_DsGeneral.UnitsDataTable dataTable, Guid? id, Guid? language_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_UnitsTableAdapter.ClearBeforeFill;
            m_UnitsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitsTableAdapter.FillById(dataTable, id, language_id);
            dataTable.EndLoadData();
            m_UnitsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Fill by id using the adapter's current ClearBeforeFill.
        /// </summary>
        public virtual void LoadUnitsById(xx_DsGeneral.UnitsDataTable dataTable, Guid? id, Guid? language_id)
        {
            m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitsTableAdapter.FillById(dataTable, id, language_id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table from GetDataById.
        /// </summary>
        public virtual xx_DsGeneral.UnitsDataTable GetUnitsById(Guid? id, Guid? language_id)
        {
            this.m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.UnitsDataTable returnValue = new xx_DsGeneral.UnitsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.UnitsDataTable Result = m_UnitsTableAdapter.GetDataById(id, language_id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Fills units filtered by last_updated and language_id, with a ClearBeforeFill override
        /// that is restored afterwards.
        /// </summary>
        public virtual void LoadUnitsByLastUpdated(xx_DsGeneral.UnitsDataTable dataTable, DateTime? last_updated, Guid? language_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_UnitsTableAdapter.ClearBeforeFill;
            m_UnitsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitsTableAdapter.FillByLastUpdated(dataTable, last_updated, language_id);
            dataTable.EndLoadData();
            m_UnitsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// last_updated fill without changing ClearBeforeFill.
        /// </summary>
        public virtual void LoadUnitsByLastUpdated(xx_DsGeneral.UnitsDataTable dataTable, DateTime? last_updated, Guid? language_id)
        {
            m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_UnitsTableAdapter.FillByLastUpdated(dataTable, last_updated, language_id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table from GetDataByLastUpdated.
        /// </summary>
        public virtual xx_DsGeneral.UnitsDataTable GetUnitsByLastUpdated(DateTime? last_updated, Guid? language_id)
        {
            this.m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.UnitsDataTable returnValue = new xx_DsGeneral.UnitsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.UnitsDataTable Result = m_UnitsTableAdapter.GetDataByLastUpdated(last_updated, language_id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Writes all pending unit rows within m_sqlTransaction; a null table is ignored.
        /// </summary>
        public virtual void SaveUnits(xx_DsGeneral.UnitsDataTable data)
        {
            if (data != null)
            {
                m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_UnitsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves only unit rows in rowState, selecting them and passing them to the array overload.
        /// </summary>
        public virtual void SaveUnits(xx_DsGeneral.UnitsDataTable data, DataViewRowState rowState)
        {
            if (data != null)
            {
                xx_DsGeneral.UnitsRow[] selectedRows = (xx_DsGeneral.UnitsRow[])data.Select(null, null, rowState);                
                SaveUnits(selectedRows);
            }
        }

        /// <summary>
        /// Saves one unit row; a null row is ignored.
        /// </summary>
        public virtual void SaveUnits(xx_DsGeneral.UnitsRow data)
        {
            if (data != null)
            {
                m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_UnitsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves an array of unit rows; a null array is ignored.
        /// </summary>
        public virtual void SaveUnits(xx_DsGeneral.UnitsRow[] data)
        {
            if (data != null)
            {
                m_UnitsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_UnitsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Fills report translations filtered by report, field and language_id, with
        /// ClearBeforeFill overridden for this call. language_idColumn's default is then set to
        /// language_id.
        /// </summary>
        public virtual void LoadReportTranslations(xx_DsGeneral.ReportTranslationsDataTable dataTable, string report, string field, Guid? language_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_ReportTranslationsTableAdapter.ClearBeforeFill;
            m_ReportTranslationsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_ReportTranslationsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_ReportTranslationsTableAdapter.Fill(dataTable, report, field, language_id);
            dataTable.EndLoadData();
            dataTable.language_idColumn.DefaultValue = language_id;
            m_ReportTranslationsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Same fill and default, keeping the adapter's ClearBeforeFill as it is.
        /// </summary>
        public virtual void LoadReportTranslations(xx_DsGeneral.ReportTranslationsDataTable dataTable, string report, string field, Guid? language_id)
        {
            m_ReportTranslationsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_ReportTranslationsTableAdapter.Fill(dataTable, report, field, language_id);
            dataTable.EndLoadData();
            dataTable.language_idColumn.DefaultValue = language_id;
        }

        /// <summary>
        /// Returns a new translations table from GetData with the language default set.
        /// GetTranslationsAsDictionary calls this with field null.
        /// </summary>
        public virtual xx_DsGeneral.ReportTranslationsDataTable GetReportTranslations(string report, string field, Guid? language_id)
        {
            this.m_ReportTranslationsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.ReportTranslationsDataTable returnValue = new xx_DsGeneral.ReportTranslationsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.ReportTranslationsDataTable Result = m_ReportTranslationsTableAdapter.GetData(report, field, language_id);
            Result.EndLoadData();
            Result.language_idColumn.DefaultValue = language_id;
            return Result;
        }

        /// <summary>
        /// Writes all pending translation rows within m_sqlTransaction; a null table is ignored.
        /// </summary>
        public virtual void SaveReportTranslations(xx_DsGeneral.ReportTranslationsDataTable data)
        {
            if (data != null)
            {
                m_ReportTranslationsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_ReportTranslationsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves only translation rows in rowState through the array overload.
        /// </summary>
        public virtual void SaveReportTranslations(xx_DsGeneral.ReportTranslationsDataTable data, DataViewRowState rowState)
        {
            if (data != null)
            {
                xx_DsGeneral.ReportTranslationsRow[] selectedRows = (xx_DsGeneral.ReportTranslationsRow[])data.Select(null, null, rowState);                
                SaveReportTranslations(selectedRows);
            }
        }

        /// <summary>
        /// Saves one translation row; a null row is ignored.
        /// </summary>
        public virtual void SaveReportTranslations(xx_DsGeneral.ReportTranslationsRow data)
        {
            if (data != null)
            {
                m_ReportTranslationsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_ReportTranslationsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves an array of translation rows; a null array is ignored.
        /// </summary>
        public virtual void SaveReportTranslations(xx_DsGeneral.ReportTranslationsRow[] data)
        {
            if (data != null)
            {
                m_ReportTranslationsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_ReportTranslationsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Fills descriptions for LanguageID, with a ClearBeforeFill override for this call.
        /// LanguageIDColumn's default is then set to LanguageID.
        /// </summary>
        public virtual void LoadDescriptionsByLanguageId(xx_DsGeneral.DescriptionsDataTable dataTable, Guid? LanguageID, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_DescriptionsTableAdapter.ClearBeforeFill;
            m_DescriptionsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_DescriptionsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_DescriptionsTableAdapter.FillByLanguageId(dataTable, LanguageID);
            dataTable.EndLoadData();
            dataTable.LanguageIDColumn.DefaultValue = LanguageID;
            m_DescriptionsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Same fill and default with the adapter's current ClearBeforeFill.
        /// </summary>
        public virtual void LoadDescriptionsByLanguageId(xx_DsGeneral.DescriptionsDataTable dataTable, Guid? LanguageID)
        {
            m_DescriptionsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_DescriptionsTableAdapter.FillByLanguageId(dataTable, LanguageID);
            dataTable.EndLoadData();
            dataTable.LanguageIDColumn.DefaultValue = LanguageID;
        }

        /// <summary>
        /// Returns a new descriptions table from GetDataByLanguageId with the LanguageIDColumn
        /// default set.
        /// </summary>
        public virtual xx_DsGeneral.DescriptionsDataTable GetDescriptionsByLanguageId(Guid? LanguageID)
        {
            this.m_DescriptionsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.DescriptionsDataTable returnValue = new xx_DsGeneral.DescriptionsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.DescriptionsDataTable Result = m_DescriptionsTableAdapter.GetDataByLanguageId(LanguageID);
            Result.EndLoadData();
            Result.LanguageIDColumn.DefaultValue = LanguageID;
            return Result;
        }

        /// <summary>
        /// Fills descriptions through FillBySearch. The Guid? called number is passed to it
        /// unchanged along with LanguageID. ClearBeforeFill is restored afterwards, and the
        /// LanguageIDColumn default is set.
        /// </summary>
        public virtual void LoadDescriptionsBySearch(xx_DsGeneral.DescriptionsDataTable dataTable, Guid? number, Guid? LanguageID, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_DescriptionsTableAdapter.ClearBeforeFill;
            m_DescriptionsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_DescriptionsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_DescriptionsTableAdapter.FillBySearch(dataTable, number, LanguageID);
            dataTable.EndLoadData();
            dataTable.LanguageIDColumn.DefaultValue = LanguageID;
            m_DescriptionsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Search fill without changing ClearBeforeFill; the LanguageIDColumn default is still set.
        /// </summary>
        public virtual void LoadDescriptionsBySearch(xx_DsGeneral.DescriptionsDataTable dataTable, Guid? number, Guid? LanguageID)
        {
            m_DescriptionsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_DescriptionsTableAdapter.FillBySearch(dataTable, number, LanguageID);
            dataTable.EndLoadData();
            dataTable.LanguageIDColumn.DefaultValue = LanguageID;
        }

        /// <summary>
        /// Returns a new table from GetDataBySearch with the LanguageIDColumn default set.
        /// </summary>
        public virtual xx_DsGeneral.DescriptionsDataTable GetDescriptionsBySearch(Guid? number, Guid? LanguageID)
        {
            this.m_DescriptionsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.DescriptionsDataTable returnValue = new xx_DsGeneral.DescriptionsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.DescriptionsDataTable Result = m_DescriptionsTableAdapter.GetDataBySearch(number, LanguageID);
            Result.EndLoadData();
            Result.LanguageIDColumn.DefaultValue = LanguageID;
            return Result;
        }

        /// <summary>
        /// Writes all pending description rows within m_sqlTransaction; a null table is ignored.
        /// </summary>
        public virtual void SaveDescriptions(xx_DsGeneral.DescriptionsDataTable data)
        {
            if (data != null)
            {
                m_DescriptionsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_DescriptionsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves only description rows in rowState through the array overload.
        /// </summary>
        public virtual void SaveDescriptions(xx_DsGeneral.DescriptionsDataTable data, DataViewRowState rowState)
        {
            if (data != null)
            {
                xx_DsGeneral.DescriptionsRow[] selectedRows = (xx_DsGeneral.DescriptionsRow[])data.Select(null, null, rowState);                
                SaveDescriptions(selectedRows);
            }
        }

        /// <summary>
        /// Saves one description row; a null row is ignored.
        /// </summary>
        public virtual void SaveDescriptions(xx_DsGeneral.DescriptionsRow data)
        {
            if (data != null)
            {
                m_DescriptionsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_DescriptionsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves an array of description rows; a null array is ignored.
        /// </summary>
        public virtual void SaveDescriptions(xx_DsGeneral.DescriptionsRow[] data)
        {
            if (data != null)
            {
                m_DescriptionsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_DescriptionsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Fills statistics by id, with the ClearBeforeFill override undone after the call. The
        /// statistics wrappers take no language and set no column default.
        /// </summary>
        public virtual void LoadStatisticsById(xx_DsGeneral.StatisticsDataTable dataTable, Guid? id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_StatisticsTableAdapter.ClearBeforeFill;
            m_StatisticsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsTableAdapter.FillById(dataTable, id);
            dataTable.EndLoadData();
            m_StatisticsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Fill by id using the adapter's current ClearBeforeFill.
        /// </summary>
        public virtual void LoadStatisticsById(xx_DsGeneral.StatisticsDataTable dataTable, Guid? id)
        {
            m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsTableAdapter.FillById(dataTable, id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new statistics table from GetDataById.
        /// </summary>
        public virtual xx_DsGeneral.StatisticsDataTable GetStatisticsById(Guid? id)
        {
            this.m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.StatisticsDataTable returnValue = new xx_DsGeneral.StatisticsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.StatisticsDataTable Result = m_StatisticsTableAdapter.GetDataById(id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Fills statistics with no filter, with ClearBeforeFill overridden only for this call.
        /// </summary>
        public virtual void LoadStatistics(xx_DsGeneral.StatisticsDataTable dataTable, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_StatisticsTableAdapter.ClearBeforeFill;
            m_StatisticsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsTableAdapter.Fill(dataTable);
            dataTable.EndLoadData();
            m_StatisticsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Unfiltered fill that keeps the adapter's ClearBeforeFill.
        /// </summary>
        public virtual void LoadStatistics(xx_DsGeneral.StatisticsDataTable dataTable)
        {
            m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsTableAdapter.Fill(dataTable);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table from the adapter's unfiltered GetData.
        /// </summary>
        public virtual xx_DsGeneral.StatisticsDataTable GetStatistics()
        {
            this.m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.StatisticsDataTable returnValue = new xx_DsGeneral.StatisticsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.StatisticsDataTable Result = m_StatisticsTableAdapter.GetData();
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Fills statistics matching code, with a ClearBeforeFill override restored afterwards.
        /// </summary>
        public virtual void LoadStatisticsByCode(xx_DsGeneral.StatisticsDataTable dataTable, string code, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_StatisticsTableAdapter.ClearBeforeFill;
            m_StatisticsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsTableAdapter.FillByCode(dataTable, code);
            dataTable.EndLoadData();
            m_StatisticsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Fill by code without changing ClearBeforeFill.
        /// </summary>
        public virtual void LoadStatisticsByCode(xx_DsGeneral.StatisticsDataTable dataTable, string code)
        {
            m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsTableAdapter.FillByCode(dataTable, code);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table from GetDataByCode.
        /// </summary>
        public virtual xx_DsGeneral.StatisticsDataTable GetStatisticsByCode(string code)
        {
            this.m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.StatisticsDataTable returnValue = new xx_DsGeneral.StatisticsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.StatisticsDataTable Result = m_StatisticsTableAdapter.GetDataByCode(code);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Writes all pending statistics rows within m_sqlTransaction; a null table is ignored.
        /// </summary>
        public virtual void SaveStatistics(xx_DsGeneral.StatisticsDataTable data)
        {
            if (data != null)
            {
                m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_StatisticsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves only statistics rows in rowState through the array overload.
        /// </summary>
        public virtual void SaveStatistics(xx_DsGeneral.StatisticsDataTable data, DataViewRowState rowState)
        {
            if (data != null)
            {
                xx_DsGeneral.StatisticsRow[] selectedRows = (xx_DsGeneral.StatisticsRow[])data.Select(null, null, rowState);                
                SaveStatistics(selectedRows);
            }
        }

        /// <summary>
        /// Saves one statistics row; a null row is ignored.
        /// </summary>
        public virtual void SaveStatistics(xx_DsGeneral.StatisticsRow data)
        {
            if (data != null)
            {
                m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_StatisticsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves an array of statistics rows; a null array is ignored.
        /// </summary>
        public virtual void SaveStatistics(xx_DsGeneral.StatisticsRow[] data)
        {
            if (data != null)
            {
                m_StatisticsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_StatisticsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Fills query set parameters by id, with the ClearBeforeFill override limited to this
        /// call.
        /// </summary>
        public virtual void LoadStatisticsQuerySetParametersById(xx_DsGeneral.StatisticsQuerySetParametersDataTable dataTable, Guid? id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_StatisticsQuerySetParametersTableAdapter.ClearBeforeFill;
            m_StatisticsQuerySetParametersTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_StatisticsQuerySetParametersTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetParametersTableAdapter.FillById(dataTable, id);
            dataTable.EndLoadData();
            m_StatisticsQuerySetParametersTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Fill by id keeping the adapter's ClearBeforeFill.
        /// </summary>
        public virtual void LoadStatisticsQuerySetParametersById(xx_DsGeneral.StatisticsQuerySetParametersDataTable dataTable, Guid? id)
        {
            m_StatisticsQuerySetParametersTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetParametersTableAdapter.FillById(dataTable, id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new parameters table from GetDataById.
        /// </summary>
        public virtual xx_DsGeneral.StatisticsQuerySetParametersDataTable GetStatisticsQuerySetParametersById(Guid? id)
        {
            this.m_StatisticsQuerySetParametersTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.StatisticsQuerySetParametersDataTable returnValue = new xx_DsGeneral.StatisticsQuerySetParametersDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.StatisticsQuerySetParametersDataTable Result = m_StatisticsQuerySetParametersTableAdapter.GetDataById(id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Fills the parameters belonging to one query set id. ClearBeforeFill is saved and
        /// restored around the fill.
        /// </summary>
        public virtual void LoadStatisticsQuerySetParametersByStatisticsQuerySetsId(xx_DsGeneral.StatisticsQuerySetParametersDataTable dataTable, Guid? statistics_query_sets_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_StatisticsQuerySetParametersTableAdapter.ClearBeforeFill;
            m_StatisticsQuerySetParametersTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_StatisticsQuerySetParametersTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetParametersTableAdapter.FillByStatisticsQuerySetsId(dataTable, statistics_query_sets_id);
            dataTable.EndLoadData();
            m_StatisticsQuerySetParametersTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Same fill by query set id, without changing ClearBeforeFill.
        /// </summary>
        public virtual void LoadStatisticsQuerySetParametersByStatisticsQuerySetsId(xx_DsGeneral.StatisticsQuerySetParametersDataTable dataTable, Guid? statistics_query_sets_id)
        {
            m_StatisticsQuerySetParametersTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetParametersTableAdapter.FillByStatisticsQuerySetsId(dataTable, statistics_query_sets_id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table from GetDataByStatisticsQuerySetsId.
        /// </summary>
        public virtual xx_DsGeneral.StatisticsQuerySetParametersDataTable GetStatisticsQuerySetParametersByStatisticsQuerySetsId(Guid? statistics_query_sets_id)
        {
            this.m_StatisticsQuerySetParametersTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.StatisticsQuerySetParametersDataTable returnValue = new xx_DsGeneral.StatisticsQuerySetParametersDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.StatisticsQuerySetParametersDataTable Result = m_StatisticsQuerySetParametersTableAdapter.GetDataByStatisticsQuerySetsId(statistics_query_sets_id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Writes all pending parameter rows within m_sqlTransaction; a null table is ignored.
        /// </summary>
        public virtual void SaveStatisticsQuerySetParameters(xx_DsGeneral.StatisticsQuerySetParametersDataTable data)
        {
            if (data != null)
            {
                m_StatisticsQuerySetParametersTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_StatisticsQuerySetParametersTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves only parameter rows in rowState through the array overload.
        /// </summary>
        public virtual void SaveStatisticsQuerySetParameters(xx_DsGeneral.StatisticsQuerySetParametersDataTable data, DataViewRowState rowState)
        {
            if (data != null)
            {
                xx_DsGeneral.StatisticsQuerySetParametersRow[] selectedRows = (xx_DsGeneral.StatisticsQuerySetParametersRow[])data.Select(null, null, rowState);                
                SaveStatisticsQuerySetParameters(selectedRows);
            }
        }

        /// <summary>
        /// Saves one parameter row; a null row is ignored.
        /// </summary>
        public virtual void SaveStatisticsQuerySetParameters(xx_DsGeneral.StatisticsQuerySetParametersRow data)
        {
            if (data != null)
            {
                m_StatisticsQuerySetParametersTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_StatisticsQuerySetParametersTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves an array of parameter rows; a null array is ignored.
        /// </summary>
        public virtual void SaveStatisticsQuerySetParameters(xx_DsGeneral.StatisticsQuerySetParametersRow[] data)
        {
            if (data != null)
            {
                m_StatisticsQuerySetParametersTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_StatisticsQuerySetParametersTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Fills query sets by id, with ClearBeforeFill overridden only for this call.
        /// </summary>
        public virtual void LoadStatisticsQuerySetsById(xx_DsGeneral.StatisticsQuerySetsDataTable dataTable, Guid? id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_StatisticsQuerySetsTableAdapter.ClearBeforeFill;
            m_StatisticsQuerySetsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetsTableAdapter.FillById(dataTable, id);
            dataTable.EndLoadData();
            m_StatisticsQuerySetsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Fill by id keeping the adapter's ClearBeforeFill.
        /// </summary>
        public virtual void LoadStatisticsQuerySetsById(xx_DsGeneral.StatisticsQuerySetsDataTable dataTable, Guid? id)
        {
            m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetsTableAdapter.FillById(dataTable, id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new query sets table from GetDataById.
        /// </summary>
        public virtual xx_DsGeneral.StatisticsQuerySetsDataTable GetStatisticsQuerySetsById(Guid? id)
        {
            this.m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.StatisticsQuerySetsDataTable returnValue = new xx_DsGeneral.StatisticsQuerySetsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.StatisticsQuerySetsDataTable Result = m_StatisticsQuerySetsTableAdapter.GetDataById(id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Fills query sets through FillByNextSchedule for statistics_id, with a ClearBeforeFill
        /// override restored afterwards.
        /// </summary>
        public virtual void LoadStatisticsQuerySetsByNextSchedule(xx_DsGeneral.StatisticsQuerySetsDataTable dataTable, Guid? statistics_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_StatisticsQuerySetsTableAdapter.ClearBeforeFill;
            m_StatisticsQuerySetsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetsTableAdapter.FillByNextSchedule(dataTable, statistics_id);
            dataTable.EndLoadData();
            m_StatisticsQuerySetsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// FillByNextSchedule without changing ClearBeforeFill.
        /// </summary>
        public virtual void LoadStatisticsQuerySetsByNextSchedule(xx_DsGeneral.StatisticsQuerySetsDataTable dataTable, Guid? statistics_id)
        {
            m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetsTableAdapter.FillByNextSchedule(dataTable, statistics_id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table from GetDataByNextSchedule for statistics_id.
        /// </summary>
        public virtual xx_DsGeneral.StatisticsQuerySetsDataTable GetStatisticsQuerySetsByNextSchedule(Guid? statistics_id)
        {
            this.m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.StatisticsQuerySetsDataTable returnValue = new xx_DsGeneral.StatisticsQuerySetsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.StatisticsQuerySetsDataTable Result = m_StatisticsQuerySetsTableAdapter.GetDataByNextSchedule(statistics_id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Fills query sets by statistics_id, with ClearBeforeFill saved and restored around the
        /// fill.
        /// </summary>
        public virtual void LoadStatisticsQuerySetsByStatisticsId(xx_DsGeneral.StatisticsQuerySetsDataTable dataTable, Guid? statistics_id, bool clearBeforeFill)
        {
            bool clearBeforeFillValue = m_StatisticsQuerySetsTableAdapter.ClearBeforeFill;
            m_StatisticsQuerySetsTableAdapter.ClearBeforeFill = clearBeforeFill;
            m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetsTableAdapter.FillByStatisticsId(dataTable, statistics_id);
            dataTable.EndLoadData();
            m_StatisticsQuerySetsTableAdapter.ClearBeforeFill = clearBeforeFillValue;
        }

        /// <summary>
        /// Fill by statistics_id keeping the adapter's ClearBeforeFill.
        /// </summary>
        public virtual void LoadStatisticsQuerySetsByStatisticsId(xx_DsGeneral.StatisticsQuerySetsDataTable dataTable, Guid? statistics_id)
        {
            m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
            dataTable.BeginLoadData();
            m_StatisticsQuerySetsTableAdapter.FillByStatisticsId(dataTable, statistics_id);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Returns a new table from GetDataByStatisticsId.
        /// </summary>
        public virtual xx_DsGeneral.StatisticsQuerySetsDataTable GetStatisticsQuerySetsByStatisticsId(Guid? statistics_id)
        {
            this.m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
            xx_DsGeneral.StatisticsQuerySetsDataTable returnValue = new xx_DsGeneral.StatisticsQuerySetsDataTable();
            returnValue.BeginLoadData();
            xx_DsGeneral.StatisticsQuerySetsDataTable Result = m_StatisticsQuerySetsTableAdapter.GetDataByStatisticsId(statistics_id);
            Result.EndLoadData();
            return Result;
        }

        /// <summary>
        /// Writes all pending query set rows within m_sqlTransaction; a null table is ignored.
        /// </summary>
        public virtual void SaveStatisticsQuerySets(xx_DsGeneral.StatisticsQuerySetsDataTable data)
        {
            if (data != null)
            {
                m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_StatisticsQuerySetsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves only query set rows in rowState through the array overload.
        /// </summary>
        public virtual void SaveStatisticsQuerySets(xx_DsGeneral.StatisticsQuerySetsDataTable data, DataViewRowState rowState)
        {
            if (data != null)
            {
                xx_DsGeneral.StatisticsQuerySetsRow[] selectedRows = (xx_DsGeneral.StatisticsQuerySetsRow[])data.Select(null, null, rowState);                
                SaveStatisticsQuerySets(selectedRows);
            }
        }

        /// <summary>
        /// Saves one query set row; a null row is ignored.
        /// </summary>
        public virtual void SaveStatisticsQuerySets(xx_DsGeneral.StatisticsQuerySetsRow data)
        {
            if (data != null)
            {
                m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_StatisticsQuerySetsTableAdapter.Update(data);
            }
        }

        /// <summary>
        /// Saves an array of query set rows; a null array is ignored.
        /// </summary>
        public virtual void SaveStatisticsQuerySets(xx_DsGeneral.StatisticsQuerySetsRow[] data)
        {
            if (data != null)
            {
                m_StatisticsQuerySetsTableAdapter.InitializeTransaction(m_sqlTransaction);
                m_StatisticsQuerySetsTableAdapter.Update(data);
            }
        }

        #endregion

        #region " Private Methods "

        /// <summary>
        /// Assigns one SqlConnection object to all nine adapters, so every fill and update in this
        /// class runs over the same connection. Overriding it in a derived class changes which
        /// adapters receive that connection. The constructor calls it only when the connection
        /// string is non-empty.
        /// </summary>
        protected virtual void InitializeConnection(SqlConnection sqlConnection)
        {
            m_ResourcesTableAdapter.Connection = sqlConnection;
            m_LanguagesTableAdapter.Connection = sqlConnection;
            m_UnitGroupsTableAdapter.Connection = sqlConnection;
            m_UnitsTableAdapter.Connection = sqlConnection;
            m_ReportTranslationsTableAdapter.Connection = sqlConnection;
            m_DescriptionsTableAdapter.Connection = sqlConnection;
            m_StatisticsTableAdapter.Connection = sqlConnection;
            m_StatisticsQuerySetParametersTableAdapter.Connection = sqlConnection;
            m_StatisticsQuerySetsTableAdapter.Connection = sqlConnection;
        }

        #endregion

    }
}
