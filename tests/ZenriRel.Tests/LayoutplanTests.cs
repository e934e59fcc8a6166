using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using albelix.Xml;
using melrorio.Xml;
using Xunit;

namespace ZenriRel.Tests
{
    public class LayoutplanTests
    {
        private const string NS = "http://www.layoutplan.example/schemas/zenrirel";

        [Fact]
        public void ExportedSlabsReadBackTheSame()
        {
            string file = Path.GetTempFileName(), again = Path.GetTempFileName();
            ILayoutplan xml = Activator.CreateInstance(typeof(Layoutplan)) as ILayoutplan;
            xml.AddProjectData("Revit project", @"C:\p\house.rvt");
            xml.AddProjectData("Project North", "0;1;0");
            IFloor floor = xml.AddFloor("Floor", "Revit Floor");
            floor.Name = "Level 1";
            IArea area = floor.AddArea("A1", "Revit Area");
            area.Type = "VL200";
            area.FloorThickness = 200.5;
            area.SetDirection(0.5, 0.866, 0.0);
            area.SetLayoutSideMiddlePlate();
            area.AddContourPoint(0, 0, 0);
            area.AddContourPoint(6000, 0, 0);
            area.AddContourPoint(6000, 4000.25, 0);
            Recess recess = new Recess();
            recess.AddPoint(100, 100, 0);
            recess.AddPoint(300, 100, 0);
            recess.AddPoint(300, 200, 0);
            area.Recesses.Add(recess);
            floor.AddArea("A2", "Revit Area");
            SlabDefinition slab = new SlabDefinition();
            slab.Recesses.Add(recess);
            slab.Concrete = "C30";
            ((Floor)floor).Definitions.Add(slab);
            xml.Write(file);

            XElement root = XDocument.Load(file).Root;
            Assert.Equal(XName.Get("layoutplan", NS), root.Name);
            Assert.Equal("3.3.0.0", (string)root.Attribute("version"));
            XElement recessContour = root.Element(XName.Get("floors", NS)).Element(XName.Get("floor", NS))
                .Element(XName.Get("area", NS)).Element(XName.Get("recesses", NS)).Element(XName.Get("recess", NS)).Element(XName.Get("contour", NS));
            Assert.Equal(3, recessContour.Elements(XName.Get("point", NS)).Count());

            Layoutplan read = Layoutplan.Read(file, null);
            Assert.Equal(@"C:\p\house.rvt", read.GetProjectData("Revit project").Value);
            IArea readArea = read.GetFloor("Level 1").GetArea("A1");
            Assert.Equal(200.5, readArea.FloorThickness);
            Assert.Equal(0.866, readArea.GetDirection().Y);
            Assert.Single(read.GetFloor("Level 1").GetArea("A1").Recesses);
            Assert.NotNull(read.GetFloor("Level 1").GetArea("A2"));
            SlabDefinition readSlab = read.GetDefinitions<SlabDefinition>().Single();
            Assert.Single(readSlab.Recesses);
            Assert.Equal("C30", readSlab.Concrete);
            read.Write(again);
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(again));
        }

        [Fact]
        public void VersionsAreChecked()
        {
            Layoutplan plan = new Layoutplan();
            string message;
            Assert.False(plan.CheckMinimalVersion(99, 0, 0, 0, out message));
            Assert.Contains("99.0.0.0", message);
            Assert.True(plan.CheckMinimalVersion(0, 0, 0, 0, out message));
            Assert.Throws<xx_XmlException>(() => plan.VersionString = "2.0.0.0");

            plan.VersionString = "1.12.0.0";
            plan.SetUnits("mm", "m2", "m3", "kg", "kN/m2");
            string file = Path.GetTempFileName();
            plan.Write(file);
            Assert.Null(XDocument.Load(file).Root.Element(XName.Get("units", NS)));
            Assert.Equal(new Version(1, 12, 0, 0), Layoutplan.Read(file, null).Version);

            File.WriteAllText(file, "<layoutplan xmlns=\"" + NS + "\" version=\"0.9.0.0\"/>");
            Assert.Throws<xx_XmlException>(() => Layoutplan.Read(file, null));
        }

        [Fact]
        public void CargoGroupsChainedPilesAndContoursDropPointsByCoordinates()
        {
            Cargo cargo = new Cargo();
            foreach (int x in new[] { 2200, 0, 1100 })
            {
                Pile pile = (Pile)cargo.AddPile(x);
                pile.Length = 1000;
                pile.Width = 1000;
                pile.Interdistance = 200;
                pile.SetLocation(x, 0, 0);
            }
            Assert.Equal(new[] { 0, 1100, 2200 }, cargo.GetGroupedPiles(PileGroupMethod.Neighbor).Single().Value.Select(p => p.PileNo));

            Contour contour = new Contour();
            contour.AddPoint(1, 2, 3);
            contour.AddPoint(4, 5, 6);
            contour.RemovePoint(new Point3d(1, 2, 3));
            Assert.Equal(4, contour.GetPointAt(0).X);
            Assert.Equal(1, contour.GetCount());
        }

        [Fact]
        public void ReadingRefusesOtherRootsAndNamespaces()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<plan xmlns=\"" + NS + "\" version=\"3.3.0.0\"/>");
            Assert.Throws<xx_XmlException>(() => Layoutplan.Read(file, null));
            File.WriteAllText(file, "<layoutplan xmlns=\"http://other.example/ns\" version=\"3.3.0.0\"/>");
            Assert.Throws<xx_XmlException>(() => Layoutplan.Read(file, null));
        }
    }
}
