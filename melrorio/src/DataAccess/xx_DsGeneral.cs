using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace melrorio.DataAccess
{
    /// <summary>
    /// Typed DataSet of the general tables: units, languages, descriptions, resources, report translations and statistics
    /// </summary>
    public class xx_DsGeneral : DataSet
    {
        public xx_DsGeneral()
        {
            DataSetName = "xx_DsGeneral";
            Tables.Add(new ResourcesDataTable());
            Tables.Add(new LanguagesDataTable());
            Tables.Add(new UnitGroupsDataTable());
            Tables.Add(new UnitsDataTable());
            Tables.Add(new ReportTranslationsDataTable());
            Tables.Add(new DescriptionsDataTable());
            Tables.Add(new StatisticsDataTable());
            Tables.Add(new StatisticsQuerySetsDataTable());
            Tables.Add(new StatisticsQuerySetParametersDataTable());
        }

        public LanguagesDataTable Languages { get { return (LanguagesDataTable)Tables["Languages"]; } }
        public UnitGroupsDataTable UnitGroups { get { return (UnitGroupsDataTable)Tables["UnitGroups"]; } }
        public UnitsDataTable Units { get { return (UnitsDataTable)Tables["Units"]; } }

        /// <summary>
        /// A table whose rows are of type TRow; columns are given as pairs of name and type
        /// </summary>
        public abstract class TypedTable<TRow> : xx_DataTable, IEnumerable where TRow : xx_DataRow
        {
            protected TypedTable(string tableName, string[] keys, params object[] columns)
                : base(tableName)
            {
                for (int i = 0; i + 1 < columns.Length; i += 2)
                {
                    Columns.Add((string)columns[i], (Type)columns[i + 1]);
                }
                PrimaryKey = Array.ConvertAll(keys, delegate(string key) { return Columns[key]; });
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return (TRow)Activator.CreateInstance(typeof(TRow), builder);
            }
        }

        public class ResourcesDataTable : TypedTable<ResourcesRow>
        {
            public ResourcesDataTable()
                : base("Resources", new string[] { "name", "language" }, "name", typeof(string), "language", typeof(string), "description", typeof(string))
            {
            }

            public DataColumn nameColumn { get { return Columns["name"]; } }
            public DataColumn languageColumn { get { return Columns["language"]; } }
            public DataColumn descriptionColumn { get { return Columns["description"]; } }

            public ResourcesRow NewResourcesRow()
            {
                return (ResourcesRow)NewRow();
            }

            public void AddResourcesRow(ResourcesRow row)
            {
                Rows.Add(row);
            }

            public ResourcesRow[] GetResourcesByName(string name)
            {
                return (ResourcesRow[])SelectByValue(nameColumn, name);
            }

            /// <summary>
            /// The names of the resources, each once, in the order of the rows
            /// </summary>
            public List<string> UniqueNames
            {
                get
                {
                    List<string> names = new List<string>();
                    foreach (DataRow row in Select())
                    {
                        string name = xx_DbConvert.ToString(row[nameColumn]);
                        if (!names.Contains(name))
                        {
                            names.Add(name);
                        }
                    }
                    return names;
                }
            }
        }

        public class ResourcesRow : xx_DataRow
        {
            public ResourcesRow(DataRowBuilder builder) : base(builder) { }

            public string name { get { return (string)this["name"]; } set { this["name"] = value; } }
            public string language { get { return (string)this["language"]; } set { this["language"] = value; } }
            public string description { get { return (string)this["description"]; } set { this["description"] = value; } }
        }

        public class LanguagesDataTable : TypedTable<LanguagesRow>
        {
            public LanguagesDataTable()
                : base("Languages", new string[] { "id" }, "id", typeof(Guid), "code", typeof(string), "name", typeof(string), "LanguageID", typeof(Guid))
            {
            }

            public DataColumn LanguageIDColumn { get { return Columns["LanguageID"]; } }
        }

        public class LanguagesRow : xx_DataRow
        {
            public LanguagesRow(DataRowBuilder builder) : base(builder) { }
        }

        public class UnitGroupsDataTable : TypedTable<UnitGroupsRow>
        {
            public UnitGroupsDataTable()
                : base("UnitGroups", new string[] { "id" }, "id", typeof(Guid), "name", typeof(string), "language_id", typeof(Guid), "last_updated", typeof(DateTime))
            {
            }

            public DataColumn language_idColumn { get { return Columns["language_id"]; } }
        }

        public class UnitGroupsRow : xx_DataRow
        {
            public UnitGroupsRow(DataRowBuilder builder) : base(builder) { }
        }

        public class UnitsDataTable : TypedTable<UnitsRow>
        {
            public UnitsDataTable()
                : base("Units", new string[] { "id" }, "id", typeof(Guid), "unit_group_id", typeof(Guid), "name", typeof(string),
                    "config_binding", typeof(string), "language_id", typeof(Guid), "last_updated", typeof(DateTime))
            {
            }
        }

        public class UnitsRow : xx_DataRow
        {
            public UnitsRow(DataRowBuilder builder) : base(builder) { }
        }

        public class ReportTranslationsDataTable : TypedTable<ReportTranslationsRow>
        {
            public ReportTranslationsDataTable()
                : base("ReportTranslations", new string[] { "report", "field", "language_id" },
                    "report", typeof(string), "field", typeof(string), "language_id", typeof(Guid), "translation", typeof(string))
            {
            }

            public DataColumn language_idColumn { get { return Columns["language_id"]; } }
        }

        public class ReportTranslationsRow : xx_DataRow
        {
            public ReportTranslationsRow(DataRowBuilder builder) : base(builder) { }

            public string field { get { return (string)this["field"]; } }
            public string translation { get { return (string)this["translation"]; } }
        }

        public class DescriptionsDataTable : TypedTable<DescriptionsRow>
        {
            public DescriptionsDataTable()
                : base("Descriptions", new string[] { "number", "LanguageID" }, "number", typeof(Guid), "LanguageID", typeof(Guid), "description", typeof(string))
            {
            }

            public DataColumn LanguageIDColumn { get { return Columns["LanguageID"]; } }
        }

        public class DescriptionsRow : xx_DataRow
        {
            public DescriptionsRow(DataRowBuilder builder) : base(builder) { }
        }

        public class StatisticsDataTable : TypedTable<StatisticsRow>
        {
            public StatisticsDataTable()
                : base("Statistics", new string[] { "id" }, "id", typeof(Guid), "code", typeof(string), "name", typeof(string))
            {
            }
        }

        public class StatisticsRow : xx_DataRow
        {
            public StatisticsRow(DataRowBuilder builder) : base(builder) { }
        }

        public class StatisticsQuerySetsDataTable : TypedTable<StatisticsQuerySetsRow>
        {
            public StatisticsQuerySetsDataTable()
                : base("StatisticsQuerySets", new string[] { "id" }, "id", typeof(Guid), "statistics_id", typeof(Guid), "name", typeof(string), "next_schedule", typeof(DateTime))
            {
            }
        }

        public class StatisticsQuerySetsRow : xx_DataRow
        {
            public StatisticsQuerySetsRow(DataRowBuilder builder) : base(builder) { }
        }

        public class StatisticsQuerySetParametersDataTable : TypedTable<StatisticsQuerySetParametersRow>
        {
            public StatisticsQuerySetParametersDataTable()
                : base("StatisticsQuerySetParameters", new string[] { "id" }, "id", typeof(Guid), "statistics_query_sets_id", typeof(Guid), "name", typeof(string), "value", typeof(string))
            {
            }
        }

        public class StatisticsQuerySetParametersRow : xx_DataRow
        {
            public StatisticsQuerySetParametersRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
