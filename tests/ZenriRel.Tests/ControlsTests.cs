using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using albelix.UI;
using albelix.Xml;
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

        public class Delivery
        {
            public string Note { get; set; }
            public int? Count { get; set; }
        }

        private static DataTable Slabs()
        {
            DataTable table = new DataTable("slabs");
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("width", typeof(double));
            table.Rows.Add("P-01", 1.2);
            table.Rows.Add("P-02", 1.2);
            table.Rows.Add("P-03", 0.6);
            table.Rows.Add("Q-01", 1.2);
            return table;
        }

        private static void Pump(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void GridSortsSortableBindingListRowsAndSearchesAColumn()
        {
            using (Form form = new Form())
            {
                xx_DataGridView grid = new xx_DataGridView();
                form.Controls.Add(grid);
                xx_SortableBindingList<Slab> slabs = new xx_SortableBindingList<Slab>(new List<Slab>
                {
                    new Slab { Name = "B", Length = 2.5 }, new Slab { Name = "A", Length = 7 }, new Slab { Name = "C", Length = 1 }
                });
                grid.DataSource = slabs;
                form.Show();
                grid.Sort(grid.Columns["Length"], ListSortDirection.Descending);
                Assert.Equal("A", grid.Rows[0].Cells["Name"].Value);
                Assert.Equal("C", grid.Rows[2].Cells["Name"].Value);
                grid.Sort(grid.Columns["Name"], ListSortDirection.Ascending);
                Assert.Equal(new[] { "A", "B", "C" }, new[] { slabs[0].Name, slabs[1].Name, slabs[2].Name });

                xx_DataGridViewSearch search = new xx_DataGridViewSearch(grid, grid.Columns["Name"].Index);
                search.Controls[0].Text = "c";
                Assert.Equal(2, grid.CurrentCell.RowIndex);
                Assert.Equal(2, search.Find(0));
                search.Controls[0].Text = "x";
                Assert.Equal(-1, search.Find(0));
            }
        }

        [Fact]
        public void GridExportsItsRowsAsCsvWithQuotedTextAndEmptyNumbers()
        {
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                form.Controls.Add(grid);
                grid.DataSource = new List<Delivery> { new Delivery { Note = "say \"hi\"" }, new Delivery { Note = "b", Count = 2 } };
                form.Show();
                string file = System.IO.Path.GetTempFileName();
                xx_ExportInfo export = new xx_ExportInfo { DataGridView = grid, FileName = file, Delimiter = ";", OpenAfterExport = false };
                export.ExportToFile();

                string[] lines = System.IO.File.ReadAllLines(file);
                Assert.Equal(3, lines.Length);
                Assert.EndsWith(";\"say \"\"hi\"\"\";;", lines[1]);
                Assert.EndsWith(";b;2;", lines[2]);
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void BaseFormFiltersOnABoundFieldAndFindsTheNextMatch()
        {
            using (xx_MainMenu main = new xx_MainMenu())
            using (xx_BaseForm form = new xx_BaseForm())
            {
                BindingSource source = new BindingSource(Slabs(), null);
                form.ActiveBindingSource = source;
                TextBox name = new TextBox();
                name.DataBindings.Add("Text", source, "name");
                form.Controls.Add(name);
                form.MdiParent = main;
                form.Show();

                Assert.Equal("name", xx_FindDialog.GetField(name));
                form.Paste(new DataGridView(), new DataObject("x"));
                xx_FindDialog find = new xx_FindDialog(form, "name");
                Assert.Equal(1, find.FindNext("p-0"));
                Assert.Equal(2, find.FindNext("p-0"));
                Assert.Equal(0, find.FindNext("p-0"));
                Assert.Equal(-1, find.FindNext("Z"));

                form.SetFilter(name, "O'Neil");
                Assert.Equal("name = 'O''Neil'", source.Filter);
                Assert.Empty(source);
                form.CancelFilter();
                Assert.Null(source.Filter);
                form.SetFilter(name, "P-02");
                Assert.Single(source);
                Assert.Equal(1, xx_BaseForm.FindInBindingSource(new BindingSource(Slabs(), null), "name", "P-02"));
                Assert.Equal(-1, xx_BaseForm.FindInBindingSource(new BindingSource(Slabs(), null), "length", "P-02"));
                form.ActiveControl = name;
                form.SortDescending();
                Assert.Equal("name DESC", source.Sort);
            }
        }

        [Fact]
        public void DataFilterBoxReportsTypedTextAfterTheDelayOrOnReturn()
        {
            BindingSource source = new BindingSource(Slabs(), null);
            using (Form form = new Form())
            {
                xx_DataFilterBox box = new xx_DataFilterBox();
                TextBox name = new TextBox();
                CheckBox wide = new CheckBox();
                form.Controls.Add(box);
                box.Controls.Add(name);
                box.Controls.Add(wide);
                List<Control> changed = new List<Control>();
                box.FieldChanged += delegate (object sender, xx_FieldChangedEventArgs e)
                {
                    changed.Add(e.Control);
                    source.Filter = string.Format("name LIKE '{0}*'{1}", name.Text, wide.Checked ? " AND width > 1" : "");
                };
                form.Show();

                name.Text = "P-0";
                Assert.Empty(changed);
                Pump(() => changed.Count > 0, 3000);
                Assert.Equal(new Control[] { name }, changed);
                Assert.Equal(3, source.Count);

                wide.Checked = true;
                Assert.Same(wide, changed[1]);
                Assert.Equal(2, source.Count);

                name.Text = "Q";
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.Equal(3, changed.Count);
                Assert.Single(source);

                box.SuspendFieldChanged = true;
                name.Text = "P";
                Pump(() => false, 1300);
                Assert.Equal(3, changed.Count);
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

        [Fact]
        public void BrushDialogLinksOnlyADraggedImageFile()
        {
            string image = System.IO.Path.GetTempFileName();
            new System.Drawing.Bitmap(1, 1).Save(image, System.Drawing.Imaging.ImageFormat.Png);
            using (Form dialog = (Form)new xx_InteropWrapper(false).CreateBrushEditDialog())
            {
                MethodInfo dragOver = dialog.GetType().GetMethod("brushPreview_DragOver", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string file in new[] { image, "/no/such/brush.png" })
                {
                    DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                    dragOver.Invoke(dialog, new object[] { dialog, e });
                    Assert.Equal(file == image ? DragDropEffects.Link : DragDropEffects.None, e.Effect);
                }
            }
            System.IO.File.Delete(image);
        }

        [Fact]
        public void LayoutPlanTreeShowsFloorsAndTheirSlabDefinitions()
        {
            Layoutplan plan = new Layoutplan();
            IFloor floor = plan.AddFloor("Level 1", "Revit Floor");
            SlabDefinition slab = new SlabDefinition();
            slab.Id = "S1";
            slab.Type = "VL200";
            slab.Height = 200;
            slab.WorkingWidth = 1200;
            ((Floor)floor).Definitions.Add(slab);
            plan.AddFloor("Level 2", null);
            using (Form form = new Form())
            {
                LayoutPlanTreeView tree = new LayoutPlanTreeView();
                form.Controls.Add(tree);
                Assert.True(tree.AddLayoutPlan(plan, "plan.xml"));
                TreeNode root = tree.Nodes[0];
                Assert.Same(plan, tree.GetLayoutplan(root));
                TreeNode floors = root.Nodes[1];
                Assert.Equal(new[] { "Level 1", "Level 2" }, new[] { floors.Nodes[0].Text, floors.Nodes[1].Text });
                Assert.Same(floor, tree.GetFloor(floors.Nodes[0]));
                Assert.Equal("S1 (VL200, 200, 1200)", floors.Nodes[0].Nodes[0].Text);
                Assert.Same(slab, tree.GetSlabDefinition(floors.Nodes[0].Nodes[0]));
                Assert.True(tree.CloseLayoutPlan(plan));
                Assert.Empty(tree.Nodes);
            }
        }
    }
}
