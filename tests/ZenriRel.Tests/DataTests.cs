using System;
using System.Data;
using System.Linq;
using melrorio;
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
    }
}
