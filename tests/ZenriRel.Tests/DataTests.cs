using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melrorio;
using melrorio.DataAccess;
using Xunit;

namespace ZenriRel.Tests
{
    public class DataTests
    {
        enum Shape { Round = 1, Square = 2 }

        [Fact]
        public void DbConvertTurnsDbValuesIntoTypedValuesAndFilters()
        {
            Assert.Null(xx_DbConvert.ToNullableInt(DBNull.Value));
            Assert.Null(xx_DbConvert.ToNullableInt(5L));
            Assert.Equal(7, xx_DbConvert.ToInt(DBNull.Value, 7));
            Assert.Equal("", xx_DbConvert.ToString(DBNull.Value));
            Assert.Null(xx_DbConvert.ToNullableDateTime(DBNull.Value));
            Assert.Equal(DBNull.Value, xx_DbConvert.ToDbNullObject<int>(null));

            DataTable shapes = xx_DbConvert.EnumToDataTable(typeof(Shape));
            Assert.Equal(new object[] { "Square", 2 }, shapes.Rows[1].ItemArray.Take(2));

            DataTable dates = new DataTable();
            dates.Columns.Add("d", typeof(DateTime));
            DateTime early = new DateTime(2020, 5, 1, 10, 0, 0, 5);
            dates.Rows.Add(early);
            dates.Rows.Add(early.AddMilliseconds(495));
            dates.Rows.Add(DBNull.Value);
            Assert.Same(dates.Rows[0], dates.Select(xx_DbConvert.ToEqualSelectExpression("d", early)).Single());
            Assert.Same(dates.Rows[2], dates.Select(xx_DbConvert.ToEqualSelectExpression("d", DBNull.Value)).Single());
        }

        static xx_DataTable Orders()
        {
            xx_DataTable orders = new xx_DataTable("orders");
            orders.Columns.Add("customer", typeof(string));
            orders.Columns.Add("item", typeof(string));
            orders.Columns.Add("amount", typeof(int));
            orders.Rows.Add("ann", "nail", 3);
            orders.Rows.Add("bob", "bolt", 4);
            orders.Rows.Add("ann", "bolt", 5);
            return orders;
        }

        [Fact]
        public void DataTableGroupsAndJoins()
        {
            xx_DataTable orders = Orders();
            Dictionary<string, string> expressions = new Dictionary<string, string> { { "total", "SUM(amount)" }, { "label", "xx_concat([customer],'-',[item])" } };
            xx_DataTable grouped = orders.GroupBy(null, "customer", expressions, orders.Columns["customer"]);
            Assert.Equal(2, grouped.Rows.Count);
            Assert.Equal(new object[] { "ann", 8, "ann-nail" }, new object[] { grouped.Rows[0]["customer"], Convert.ToInt32(grouped.Rows[0]["total"]), grouped.Rows[0]["label"] });
            Assert.Equal(new[] { "ann", "bob" }, orders.Distinct(orders.Columns["customer"]).SelectColumnValues<string>("customer", null, "customer"));
            Assert.Equal(3, Convert.ToInt32(orders.ComputeEx("xx_sumif(amount, item = 'nail')", "customer = 'ann'")));
            Assert.Empty((object[])orders.ComputeEx("xx_array([item])", "customer = 'nobody'"));

            xx_DataTable customers = new xx_DataTable("customers");
            customers.Columns.Add("customer", typeof(string));
            customers.Columns.Add("city", typeof(string));
            customers.Rows.Add("ann", "Oslo");
            xx_JoinableDataTable left = new xx_JoinableDataTable(orders, null);
            left.LeftJoin(customers, null, "customer", "customer");
            Assert.Equal(new[] { "Oslo", null, "Oslo" }, left.Select(null, "amount").Select(r => r["city"] as string).ToArray());
            xx_JoinableDataTable inner = new xx_JoinableDataTable(orders, null);
            inner.InnerJoin(customers, "c", "customer", "customer");
            Assert.Equal(new[] { "Oslo", "Oslo" }, inner.Select().Select(r => (string)r["c_city"]).ToArray());
            Assert.Throws<ArgumentException>(() => inner.LeftJoin(customers, null, "nope", "customer"));
        }

        [Fact]
        public void TypedRowsAreValidatedAddedChangedAndReadBack()
        {
            xx_DsGeneral ds = new xx_DsGeneral();
            xx_DsGeneral.ResourcesDataTable resources = (xx_DsGeneral.ResourcesDataTable)ds.Tables["Resources"];
            xx_DsGeneral.ResourcesRow row = resources.NewResourcesRow();
            Assert.True(row.HasErrors);
            row.name = "Hello";
            row.language = "";
            row.description = "Hello";
            Assert.False(row.HasErrors);
            resources.AddResourcesRow(row);
            xx_DsGeneral.ResourcesRow german = resources.NewResourcesRow();
            german.name = "Hello";
            german.language = "de";
            german.description = "Hallo";
            resources.AddResourcesRow(german);
            ds.AcceptChanges();
            german.description = "Guten Tag";

            Assert.Equal(new[] { "Hello" }, resources.UniqueNames);
            Assert.Equal(2, resources.GetResourcesByName("Hello").Length);
            xx_DsGeneral.ResourcesRow[] changed = (xx_DsGeneral.ResourcesRow[])resources.Select(null, null, DataViewRowState.ModifiedCurrent);
            Assert.Equal("Guten Tag", changed.Single().description);
            Assert.Equal("Hallo", ds.GetChanges().Tables["Resources"].Rows[0]["description", DataRowVersion.Original]);

            xx_DsGeneral.UnitsRow unit = (xx_DsGeneral.UnitsRow)ds.Units.NewRow();
            unit["name"] = "mm";
            Assert.NotEqual(Guid.Empty, (Guid)unit["id"]);
            xx_DsGeneral.ResourcesDataTable shortTexts = new xx_DsGeneral.ResourcesDataTable();
            shortTexts.descriptionColumn.MaxLength = 3;
            xx_DsGeneral.ResourcesRow tooLong = shortTexts.NewResourcesRow();
            tooLong.description = "Tschüss";
            Assert.NotEmpty(tooLong.GetColumnError(shortTexts.descriptionColumn));
        }

        [Fact]
        public void DalGeneralReadsAndWritesLanXFilesWithoutAServer()
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "*Egreet=Hello\r\n#Dgreet=Hallo\r\n#Fgreet=Salut\r\n");
            Dictionary<string, string> codes = new Dictionary<string, string> { { "E", "" }, { "D", "de" } };
            xx_DsGeneral.ResourcesDataTable resources = new xx_DsGeneral.ResourcesDataTable();
            xx_DalGeneral dal = new xx_DalGeneral("");
            dal.LoadByLanXFile(resources, file, codes);
            Assert.Equal(2, resources.Rows.Count);
            Assert.Equal("Hallo", resources.GetResourcesByName("greet").Single(r => r.language == "de").description);
            resources.GetResourcesByName("greet").Single(r => r.language == "").description = "Hi";
            dal.WriteLanXFile(resources, file, codes);
            Assert.Equal("*Egreet=Hi\r\n#Dgreet=Hallo\r\n", System.IO.File.ReadAllText(file));
            System.IO.File.Delete(file);
        }

        [Fact]
        public void CachedDataMergesUpdatedRowsIntoItsTables()
        {
            xx_CachedData cached = new xx_CachedData();
            xx_DsGeneral.UnitsDataTable units = cached.DsGeneral.Units;
            Guid id = Guid.NewGuid();
            units.Rows.Add(id, Guid.NewGuid(), "mm", "length.mm", Guid.Empty, new DateTime(2020, 1, 1));
            units.AcceptChanges();
            DataTable updated = units.Clone();
            updated.Rows.Add(id, units.Rows[0]["unit_group_id"], "millimetre", "length.mm", Guid.Empty, new DateTime(2021, 1, 1));
            updated.Rows.Add(Guid.NewGuid(), Guid.NewGuid(), "m", "length.m", Guid.Empty, new DateTime(2021, 1, 1));
            xx_CachedData.InvokeMerge(units, updated);
            Assert.Equal(2, units.Rows.Count);
            Assert.Equal("millimetre", units.Rows.Find(id)["name"]);
            Assert.Null(units.GetChanges());
            Assert.Throws<ArgumentException>(() => cached.UpdateTable("nope"));
        }
    }
}
