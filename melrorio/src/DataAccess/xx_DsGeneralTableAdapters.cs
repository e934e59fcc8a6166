using System;

namespace melrorio.DataAccess.xx_DsGeneralTableAdapters
{
    /// <summary>
    /// Condition that matches each named column to its parameter; a parameter that is null matches all rows
    /// </summary>
    static class Where
    {
        public static string Equal(params string[] columns)
        {
            return string.Join(" AND ", Array.ConvertAll(columns, delegate(string column) { return string.Format("(@{0} IS NULL OR [{0}] = @{0})", column); }));
        }

        public const string LastUpdated = "(@last_updated IS NULL OR [last_updated] > @last_updated) AND ";
    }

    public class ResourcesTableAdapter : xx_SqlTransactionTableAdapterBase
    {
        public ResourcesTableAdapter() { InitAdapter("dbo.xx_Resources", new xx_DsGeneral.ResourcesDataTable()); }

        public int Fill(xx_DsGeneral.ResourcesDataTable dataTable, string name, string language)
        {
            return FillBy(dataTable, Where.Equal("name", "language"), "@name", name, "@language", language);
        }

        public xx_DsGeneral.ResourcesDataTable GetData(string name, string language)
        {
            return GetDataBy<xx_DsGeneral.ResourcesDataTable>(Where.Equal("name", "language"), "@name", name, "@language", language);
        }

        private const string SEARCH = "([name] LIKE '%' + @search + '%' OR [description] LIKE '%' + @search + '%') AND ";

        public int FillBySearch(xx_DsGeneral.ResourcesDataTable dataTable, string search, string language)
        {
            return FillBy(dataTable, SEARCH + Where.Equal("language"), "@search", search, "@language", language);
        }

        public xx_DsGeneral.ResourcesDataTable GetDataBySearch(string search, string language)
        {
            return GetDataBy<xx_DsGeneral.ResourcesDataTable>(SEARCH + Where.Equal("language"), "@search", search, "@language", language);
        }
    }

    public class LanguagesTableAdapter : xx_SqlTransactionTableAdapterBase
    {
        public LanguagesTableAdapter() { InitAdapter("dbo.xx_Languages", new xx_DsGeneral.LanguagesDataTable()); }

        public int Fill(xx_DsGeneral.LanguagesDataTable dataTable, Guid? LanguageID)
        {
            return FillBy(dataTable, Where.Equal("LanguageID"), "@LanguageID", LanguageID);
        }

        public xx_DsGeneral.LanguagesDataTable GetData(Guid? LanguageID)
        {
            return GetDataBy<xx_DsGeneral.LanguagesDataTable>(Where.Equal("LanguageID"), "@LanguageID", LanguageID);
        }

        public int FillById(xx_DsGeneral.LanguagesDataTable dataTable, Guid? id, Guid? LanguageID)
        {
            return FillBy(dataTable, Where.Equal("id", "LanguageID"), "@id", id, "@LanguageID", LanguageID);
        }

        public xx_DsGeneral.LanguagesDataTable GetDataById(Guid? id, Guid? LanguageID)
        {
            return GetDataBy<xx_DsGeneral.LanguagesDataTable>(Where.Equal("id", "LanguageID"), "@id", id, "@LanguageID", LanguageID);
        }
    }

    public class UnitGroupsTableAdapter : xx_SqlTransactionTableAdapterBase
    {
        public UnitGroupsTableAdapter() { InitAdapter("dbo.xx_UnitGroups", new xx_DsGeneral.UnitGroupsDataTable()); }

        public int Fill(xx_DsGeneral.UnitGroupsDataTable dataTable, Guid? language_id)
        {
            return FillBy(dataTable, Where.Equal("language_id"), "@language_id", language_id);
        }

        public xx_DsGeneral.UnitGroupsDataTable GetData(Guid? language_id)
        {
            return GetDataBy<xx_DsGeneral.UnitGroupsDataTable>(Where.Equal("language_id"), "@language_id", language_id);
        }

        public int FillById(xx_DsGeneral.UnitGroupsDataTable dataTable, Guid? id, Guid? language_id)
        {
            return FillBy(dataTable, Where.Equal("id", "language_id"), "@id", id, "@language_id", language_id);
        }

        public xx_DsGeneral.UnitGroupsDataTable GetDataById(Guid? id, Guid? language_id)
        {
            return GetDataBy<xx_DsGeneral.UnitGroupsDataTable>(Where.Equal("id", "language_id"), "@id", id, "@language_id", language_id);
        }

        public int FillByLastUpdated(xx_DsGeneral.UnitGroupsDataTable dataTable, DateTime? last_updated, Guid? language_id)
        {
            return FillBy(dataTable, Where.LastUpdated + Where.Equal("language_id"), "@last_updated", last_updated, "@language_id", language_id);
        }

        public xx_DsGeneral.UnitGroupsDataTable GetDataByLastUpdated(DateTime? last_updated, Guid? language_id)
        {
            return GetDataBy<xx_DsGeneral.UnitGroupsDataTable>(Where.LastUpdated + Where.Equal("language_id"), "@last_updated", last_updated, "@language_id", language_id);
        }
    }

    public class UnitsTableAdapter : xx_SqlTransactionTableAdapterBase
    {
        public UnitsTableAdapter() { InitAdapter("dbo.xx_Units", new xx_DsGeneral.UnitsDataTable()); }

        public int Fill(xx_DsGeneral.UnitsDataTable dataTable, Guid? language_id)
        {
            return FillBy(dataTable, Where.Equal("language_id"), "@language_id", language_id);
        }

        public xx_DsGeneral.UnitsDataTable GetData(Guid? language_id)
        {
            return GetDataBy<xx_DsGeneral.UnitsDataTable>(Where.Equal("language_id"), "@language_id", language_id);
        }

        public int FillByGroupId(xx_DsGeneral.UnitsDataTable dataTable, Guid? unit_group_id, Guid? language_id)
        {
            return FillBy(dataTable, Where.Equal("unit_group_id", "language_id"), "@unit_group_id", unit_group_id, "@language_id", language_id);
        }

        public xx_DsGeneral.UnitsDataTable GetDataByGroupId(Guid? unit_group_id, Guid? language_id)
        {
            return GetDataBy<xx_DsGeneral.UnitsDataTable>(Where.Equal("unit_group_id", "language_id"), "@unit_group_id", unit_group_id, "@language_id", language_id);
        }

        public int FillById(xx_DsGeneral.UnitsDataTable dataTable, Guid? id, Guid? language_id)
        {
            return FillBy(dataTable, Where.Equal("id", "language_id"), "@id", id, "@language_id", language_id);
        }

        public xx_DsGeneral.UnitsDataTable GetDataById(Guid? id, Guid? language_id)
        {
            return GetDataBy<xx_DsGeneral.UnitsDataTable>(Where.Equal("id", "language_id"), "@id", id, "@language_id", language_id);
        }

        public int FillByLastUpdated(xx_DsGeneral.UnitsDataTable dataTable, DateTime? last_updated, Guid? language_id)
        {
            return FillBy(dataTable, Where.LastUpdated + Where.Equal("language_id"), "@last_updated", last_updated, "@language_id", language_id);
        }

        public xx_DsGeneral.UnitsDataTable GetDataByLastUpdated(DateTime? last_updated, Guid? language_id)
        {
            return GetDataBy<xx_DsGeneral.UnitsDataTable>(Where.LastUpdated + Where.Equal("language_id"), "@last_updated", last_updated, "@language_id", language_id);
        }
    }

    public class ReportTranslationsTableAdapter : xx_SqlTransactionTableAdapterBase
    {
        public ReportTranslationsTableAdapter() { InitAdapter("dbo.xx_ReportTranslations", new xx_DsGeneral.ReportTranslationsDataTable()); }

        public int Fill(xx_DsGeneral.ReportTranslationsDataTable dataTable, string report, string field, Guid? language_id)
        {
            return FillBy(dataTable, Where.Equal("report", "field", "language_id"), "@report", report, "@field", field, "@language_id", language_id);
        }

        public xx_DsGeneral.ReportTranslationsDataTable GetData(string report, string field, Guid? language_id)
        {
            return GetDataBy<xx_DsGeneral.ReportTranslationsDataTable>(Where.Equal("report", "field", "language_id"), "@report", report, "@field", field, "@language_id", language_id);
        }
    }

    public class DescriptionsTableAdapter : xx_SqlTransactionTableAdapterBase
    {
        public DescriptionsTableAdapter() { InitAdapter("dbo.xx_Descriptions", new xx_DsGeneral.DescriptionsDataTable()); }

        public int FillByLanguageId(xx_DsGeneral.DescriptionsDataTable dataTable, Guid? LanguageID)
        {
            return FillBy(dataTable, Where.Equal("LanguageID"), "@LanguageID", LanguageID);
        }

        public xx_DsGeneral.DescriptionsDataTable GetDataByLanguageId(Guid? LanguageID)
        {
            return GetDataBy<xx_DsGeneral.DescriptionsDataTable>(Where.Equal("LanguageID"), "@LanguageID", LanguageID);
        }

        public int FillBySearch(xx_DsGeneral.DescriptionsDataTable dataTable, Guid? number, Guid? LanguageID)
        {
            return FillBy(dataTable, Where.Equal("number", "LanguageID"), "@number", number, "@LanguageID", LanguageID);
        }

        public xx_DsGeneral.DescriptionsDataTable GetDataBySearch(Guid? number, Guid? LanguageID)
        {
            return GetDataBy<xx_DsGeneral.DescriptionsDataTable>(Where.Equal("number", "LanguageID"), "@number", number, "@LanguageID", LanguageID);
        }
    }

    public class StatisticsTableAdapter : xx_SqlTransactionTableAdapterBase
    {
        public StatisticsTableAdapter() { InitAdapter("dbo.xx_Statistics", new xx_DsGeneral.StatisticsDataTable()); }

        public int Fill(xx_DsGeneral.StatisticsDataTable dataTable)
        {
            return FillBy(dataTable, null);
        }

        public xx_DsGeneral.StatisticsDataTable GetData()
        {
            return GetDataBy<xx_DsGeneral.StatisticsDataTable>(null);
        }

        public int FillById(xx_DsGeneral.StatisticsDataTable dataTable, Guid? id)
        {
            return FillBy(dataTable, "[id] = @id", "@id", id);
        }

        public xx_DsGeneral.StatisticsDataTable GetDataById(Guid? id)
        {
            return GetDataBy<xx_DsGeneral.StatisticsDataTable>("[id] = @id", "@id", id);
        }

        public int FillByCode(xx_DsGeneral.StatisticsDataTable dataTable, string code)
        {
            return FillBy(dataTable, "[code] = @code", "@code", code);
        }

        public xx_DsGeneral.StatisticsDataTable GetDataByCode(string code)
        {
            return GetDataBy<xx_DsGeneral.StatisticsDataTable>("[code] = @code", "@code", code);
        }
    }

    public class StatisticsQuerySetsTableAdapter : xx_SqlTransactionTableAdapterBase
    {
        public StatisticsQuerySetsTableAdapter() { InitAdapter("dbo.xx_StatisticsQuerySets", new xx_DsGeneral.StatisticsQuerySetsDataTable()); }

        private const string NEXT_SCHEDULE = "[statistics_id] = @statistics_id AND [next_schedule] <= GETDATE()";

        public int FillById(xx_DsGeneral.StatisticsQuerySetsDataTable dataTable, Guid? id)
        {
            return FillBy(dataTable, "[id] = @id", "@id", id);
        }

        public xx_DsGeneral.StatisticsQuerySetsDataTable GetDataById(Guid? id)
        {
            return GetDataBy<xx_DsGeneral.StatisticsQuerySetsDataTable>("[id] = @id", "@id", id);
        }

        public int FillByNextSchedule(xx_DsGeneral.StatisticsQuerySetsDataTable dataTable, Guid? statistics_id)
        {
            return FillBy(dataTable, NEXT_SCHEDULE, "@statistics_id", statistics_id);
        }

        public xx_DsGeneral.StatisticsQuerySetsDataTable GetDataByNextSchedule(Guid? statistics_id)
        {
            return GetDataBy<xx_DsGeneral.StatisticsQuerySetsDataTable>(NEXT_SCHEDULE, "@statistics_id", statistics_id);
        }

        public int FillByStatisticsId(xx_DsGeneral.StatisticsQuerySetsDataTable dataTable, Guid? statistics_id)
        {
            return FillBy(dataTable, "[statistics_id] = @statistics_id", "@statistics_id", statistics_id);
        }

        public xx_DsGeneral.StatisticsQuerySetsDataTable GetDataByStatisticsId(Guid? statistics_id)
        {
            return GetDataBy<xx_DsGeneral.StatisticsQuerySetsDataTable>("[statistics_id] = @statistics_id", "@statistics_id", statistics_id);
        }
    }

    public class StatisticsQuerySetParametersTableAdapter : xx_SqlTransactionTableAdapterBase
    {
        public StatisticsQuerySetParametersTableAdapter() { InitAdapter("dbo.xx_StatisticsQuerySetParameters", new xx_DsGeneral.StatisticsQuerySetParametersDataTable()); }

        public int FillById(xx_DsGeneral.StatisticsQuerySetParametersDataTable dataTable, Guid? id)
        {
            return FillBy(dataTable, "[id] = @id", "@id", id);
        }

        public xx_DsGeneral.StatisticsQuerySetParametersDataTable GetDataById(Guid? id)
        {
            return GetDataBy<xx_DsGeneral.StatisticsQuerySetParametersDataTable>("[id] = @id", "@id", id);
        }

        public int FillByStatisticsQuerySetsId(xx_DsGeneral.StatisticsQuerySetParametersDataTable dataTable, Guid? statistics_query_sets_id)
        {
            return FillBy(dataTable, "[statistics_query_sets_id] = @statistics_query_sets_id", "@statistics_query_sets_id", statistics_query_sets_id);
        }

        public xx_DsGeneral.StatisticsQuerySetParametersDataTable GetDataByStatisticsQuerySetsId(Guid? statistics_query_sets_id)
        {
            return GetDataBy<xx_DsGeneral.StatisticsQuerySetParametersDataTable>("[statistics_query_sets_id] = @statistics_query_sets_id", "@statistics_query_sets_id", statistics_query_sets_id);
        }
    }
}
