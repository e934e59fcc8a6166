using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using melrorio;
using melrorio.Components;
using Xunit;

namespace ZenriRel.Tests
{
    public class ControlsTests
    {
        public class Slab
        {
            public string Name { get; set; }
            public double Length { get; set; }
        }

        [Fact]
        public void GridSortsSortableBindingListRowsByClickedColumn()
        {
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                form.Controls.Add(grid);
                xx_SortableBindingList<Slab> slabs = new xx_SortableBindingList<Slab>(new System.Collections.Generic.List<Slab>
                {
                    new Slab { Name = "B", Length = 2.5 }, new Slab { Name = "A", Length = 7 }, new Slab { Name = "C", Length = 1 }
                });
                grid.DataSource = slabs;
                form.Show();
                grid.Sort(grid.Columns["Length"], System.ComponentModel.ListSortDirection.Descending);
                Assert.Equal("A", grid.Rows[0].Cells["Name"].Value);
                Assert.Equal("C", grid.Rows[2].Cells["Name"].Value);
                grid.Sort(grid.Columns["Name"], System.ComponentModel.ListSortDirection.Ascending);
                Assert.Equal(new[] { "A", "B", "C" }, new[] { slabs[0].Name, slabs[1].Name, slabs[2].Name });
                Assert.Equal("A", grid.Rows[0].Cells["Name"].Value);
            }
        }

        [Fact]
        public void UnitTextBoxShowsModelValueInDisplayUnitAndParsesTypedText()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            using (Form form = new Form())
            {
                xx_UnitTextBox box = new xx_UnitTextBox();
                form.Controls.Add(box);
                xx_UnitConversionBinding mm = new xx_UnitConversionBinding("Text", null, "");
                mm.ConversionFactorToUI = 1000;
                box.Unit = mm;
                box.Value = 2.5;
                TextBox input = (TextBox)box.Controls[0].Controls[0];
                Assert.Equal("2500", input.Text);
                input.Text = "1250";
                Assert.Equal(1.25, (double)box.Value, 6);
                xx_UnitConversionBinding cm = new xx_UnitConversionBinding("Text", null, "");
                cm.ConversionFactorToUI = 100;
                box.Unit = cm;
                Assert.Equal("125", input.Text);
                input.Text = "";
                Assert.Null(box.Value);
            }
        }
    }
}
