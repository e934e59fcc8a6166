using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using albelix.Xml;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitHost;
using Xunit;
using ZenriRel.Revit;
using Floor = Autodesk.Revit.DB.Floor;
using LayoutSide = ZenriRel.Revit.CreateFloorPartsCmd.LayoutSide;

namespace ZenriRel.Tests
{
    [CollectionDefinition("Revit", DisableParallelization = true)]
    [Collection("Revit")]
    public class RevitTests
    {
        private static Host Model(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "title House.rvt", "level 1 3000 Level 1", "floortype 10 HC 200", "layer 200 core structural" }.Concat(lines));
            return new Host(file);
        }

        [Fact]
        public void ExportSlabsWritesTheFloorsAsLayoutplan()
        {
            string xml = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            Host host = Model("position 304.8 609.6 0 0",
                "floor 100 1 10 0 F1", "outline 0,0 6000,0 6000,4800 0,4800", "opening 1000,1000 2200,1000 2200,2200 1000,2200",
                "shared FloorType TEXT HC", "shared Thickness LENGTH 200", "shared Width LENGTH 1200", "shared LayoutSide INTEGER 2",
                "floor 101 1 10 0 F2", "outline 6000,0 9000,0 9000,4800 6000,4800", "preselect 100 101");
            host.Answers.AddRange(new[] { "No", "Save " + xml });
            string message;
            Assert.Equal(Result.Succeeded, host.Execute(new Command(), out message, TextWriter.Null));

            Layoutplan plan = Layoutplan.Read(xml, null);
            Assert.Equal("304.8;609.6;0", plan.GetProjectData("Project Origin").Value);
            IFloor floor = plan.GetFloor("Level 1");
            IArea f1 = floor.GetArea("F1");
            Assert.Equal("HC", f1.Type);
            Assert.Equal(200, f1.FloorThickness, 6);
            Assert.Equal(1200, f1.SlabWidth, 6);
            Assert.Equal(1200 * 1200, Math.Abs(f1.Recesses.Single().Contour.GetSignedArea()), 3);
            Assert.Empty(floor.GetArea("F2").Recesses);
            Assert.Null(plan.GetFloor("Screed"));
        }

        [Fact]
        public void ExportSlabsCancelledKeepsThePartsVisibility()
        {
            Host host = Model("floor 100 1 10 0 F1", "outline 0,0 6000,0 6000,4800 0,4800", "preselect 100");
            host.Answers.Add("No");
            string message;
            host.Execute(new Command(), out message, TextWriter.Null);
            Assert.Equal(PartsVisibility.ShowPartsAndOriginal, host.Document.ActiveView.PartsVisibility);
        }

        [Fact]
        public void ContoursTakeTheLargestLoopAsOuterContour()
        {
            Host host = Model("floor 100 1 10 0 F1", "opening 1000,1000 2000,1000 2000,2000", "outline 0,0 6000,0 6000,4800 0,4800");
            List<XYZ> outer;
            List<List<XYZ>> recesses;
            Command.GetContoursFromFloor((Floor)host.Document.GetElement(new ElementId(100)), out outer, out recesses);
            Assert.Equal(6000, outer.Max(p => p.X) * 304.8, 6);
            Assert.Equal(2000, recesses.Single().Max(p => p.X) * 304.8, 6);
        }

        [Fact]
        public void DivideDistancesFollowTheLayoutSide()
        {
            Assert.Equal(new[] { 0.0, 3, 6, 9 }, Utilities.CalculateDivideDistances(0, 10, 3, LayoutSide.kLeftToRight));
            Assert.Equal(new[] { -2.0, 1, 4, 7, 10 }, Utilities.CalculateDivideDistances(0, 10, 3, LayoutSide.kRightToLeft));
            Assert.Equal(new[] { -1.0, 2, 5, 8, 11 }, Utilities.CalculateDivideDistances(0, 10, 3, LayoutSide.kMiddle));
            Assert.Equal(new[] { -2.5, 0.5, 3.5, 6.5, 9.5, 12.5 }, Utilities.CalculateDivideDistances(0, 10, 3, LayoutSide.kMiddlePlate));
            Assert.Empty(Utilities.CalculateDivideDistances(0, 10, 0, LayoutSide.kMiddle));
        }

        [Fact]
        public void GenerateSlabsDividesTheFloorAndKeepsTheChoices()
        {
            Host host = Model("floor 100 1 10 90 F1", "outline 0,0 6000,0 6000,3600 0,3600", "preselect 100");
            host.Answers.Add("OK SelectedManufacturer=Acme SelectedType=HC SelectedThickness=200 SelectedWidth=1200 SelectedDirection=kMiddle");
            string message;
            Assert.Equal(Result.Succeeded, host.Execute(new CreateFloorPartsCmd(), out message, TextWriter.Null));

            Dictionary<string, Parameter> p = host.Document.GetElement(new ElementId(100)).Parameters.ToDictionary(x => x.Definition.Name);
            Assert.Equal("Acme", p["Manufacturer"].AsString());
            Assert.Equal("HC", p["FloorType"].AsString());
            Assert.Equal(1200, p["Width"].AsDouble() * 304.8, 6);
            Assert.Equal(200, p["Thickness"].AsDouble() * 304.8, 6);
            Assert.Equal((int)LayoutSide.kMiddle, p["LayoutSide"].AsInteger());
            Assert.Equal(Math.PI, p["Angle"].AsDouble(), 6);

            PartMaker first = new FilteredElementCollector(host.Document).WherePasses(new ElementClassFilter(typeof(PartMaker))).Cast<PartMaker>().First();
            ElementId sketchPlane;
            IList<Curve> curves = PartUtils.GetPartMakerMethodToDivideVolumeFW(first).GetSplittingCurves(out sketchPlane);
            Assert.Equal(Utilities.CalculateDivideDistances(0, 6000 / 304.8, 1200 / 304.8, LayoutSide.kMiddle).Select(x => Math.Round(x * 304.8, 6)),
                curves.Select(c => Math.Round(c.GetEndPoint(0).X * 304.8, 6)));
            Assert.Equal(6, PartUtils.GetAssociatedParts(host.Document, first.GetSourceElementIds().Single(), true, false).Count);
        }

        [Fact]
        public void GenerateSlabsWithoutSideSectionFamilyKeepsTheChoices()
        {
            string catalog = Path.Combine(Utilities.SearchForCatalogsPath(), "NoSide");
            Directory.CreateDirectory(catalog);
            File.WriteAllText(Path.Combine(catalog, "NoSide.INI"), "[HC-200-1200]\nChannelSectionFamily=HC200-channel.rfa\n");
            try
            {
                Host host = Model("floor 100 1 10 90 F1", "outline 0,0 6000,0 6000,3600 0,3600", "preselect 100");
                host.Answers.AddRange(new[] { "OK SelectedManufacturer=NoSide SelectedType=HC SelectedThickness=200 SelectedWidth=1200", "OK" });
                string message;
                Assert.Equal(Result.Succeeded, host.Execute(new CreateFloorPartsCmd(), out message, TextWriter.Null));
                Assert.Equal("NoSide", host.Document.GetElement(new ElementId(100)).Parameters.Cast<Parameter>().Single(x => x.Definition.Name == "Manufacturer").AsString());
            }
            finally
            {
                Directory.Delete(catalog, true);
            }
        }

        [Fact]
        public void CatalogKeysAndTheirDefaults()
        {
            Assert.EndsWith(Path.Combine("Acme", "Families", "HC200-side.rfa"), Utilities.GetProfileFamilyName("Acme", "HC", "200", "1200"));
            Assert.True(string.IsNullOrEmpty(Utilities.GetProfileFamilyName("Acme", "HC", "300", "1200")));
            Assert.True(Utilities.GetChannelExclude("Acme", "HC", "200", "1200"));
            Assert.False(Utilities.GetChannelExclude("Acme", "HC", "265", "1200"));
            Assert.True(Utilities.GetChannelExclude("Acme", "HC", "300", "1200"));
            Assert.Equal(2400, Utilities.GetCrossChannelSectionInterdistance("Acme", "HC", "200", "1200"));
            Assert.Equal(0, Utilities.GetCrossChannelSectionInterdistance("Acme", "HC", "265", "1200"));
        }
    }
}
