// Stand-in for Revit: reads a host model (or a family file, written the same way) into a document.
// One item a line, lengths in mm, angles in degrees, '#' starts a comment; other keywords are the host's:
//   title <name>                         path <file>
//   position <east-west> <north-south> <elevation> <angle>
//   level <id> <elevation> <name>
//   floortype <id> <name>                then per layer, top down:  layer <width> [core] [structural]
//   floor <id> <level id> <floortype id> <span angle> <mark>
//     outline x,y x,y ...                opening x,y x,y ...      shared <name> <TEXT|LENGTH|ANGLE|INTEGER> <value>
//   symbol <name>                        line x,y[,z] x,y[,z]     (family files: a type, a model line)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.DB
{
	internal static class ModelFile
	{
		private const double MM = 304.8;

		internal static Document Read(string fileName, Application application, bool isFamily)
		{
			Document doc = new Document(application, fileName, isFamily);
			Category floors = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Floors);
			FloorType floorType = null;
			Floor floor = null;
			int n = 0;
			foreach (string raw in File.ReadAllLines(fileName))
			{
				n++;
				string line = raw.Split('#')[0].Trim();
				string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length == 0)
					continue;
				Func<int, string> rest = i => string.Join(" ", f.Skip(i));
				try
				{
					switch (f[0])
					{
						case "title": doc.Title = rest(1); break;
						case "path": doc.PathName = rest(1); break;
						case "position":
							doc.ActiveProjectLocation.m_position = new ProjectPosition(Num(f[1]) / MM, Num(f[2]) / MM, Num(f[3]) / MM, Num(f[4]) * Math.PI / 180);
							break;
						case "level": doc.Add(new Level { Elevation = Num(f[2]) / MM, Name = rest(3) }, Int(f[1])); break;
						case "floortype": floorType = doc.Add(new FloorType { Name = rest(2) }, Int(f[1])); break;
						case "layer":
							CompoundStructure cs = floorType.m_structure;
							if (f.Contains("structural"))
								cs.StructuralMaterialIndex = cs.LayerCount;
							cs.m_widths.Add(Num(f[1]) / MM);
							cs.m_core.Add(f.Contains("core"));
							break;
						case "floor":
							Level level = (Level)doc.GetElement(new ElementId(Int(f[2])));
							floor = doc.Add(new Floor { LevelId = level.Id, FloorType = (FloorType)doc.GetElement(new ElementId(Int(f[3]))), SpanDirectionAngle = Num(f[4]) * Math.PI / 180, Name = "Floor", Category = floors }, Int(f[1]));
							floor.m_top = level.Elevation;
							floor.m_bottom = level.Elevation - floor.FloorType.GetCompoundStructure().m_widths.Sum();
							floor.m_loops = new List<List<XYZ>>();
							Parameter mark = new Parameter(floor, new Definition("Mark", "TEXT"), false);
							mark.Init(rest(5));
							floor.Parameters.Add(mark);
							break;
						case "outline":
						case "opening":
							floor.m_loops.Add(f.Skip(1).Select(Point).ToList());
							break;
						case "shared":
							Parameter p = new Parameter(floor, new Definition(f[1], f[2]), true);
							if (p.StorageType == StorageType.String)
								p.Init(rest(3));
							else if (p.StorageType == StorageType.Integer)
								p.Init(Int(f[3]));
							else
								p.Init(p.Definition.ParameterType == ParameterType.Angle ? Num(f[3]) * Math.PI / 180 : Num(f[3]) / MM);
							floor.Parameters.Add(p);
							break;
						case "symbol": doc.Add(new FamilySymbol { Name = rest(1) }); break;
						case "line": doc.Add(new CurveElement { GeometryCurve = Line.CreateBound(Point(f[1]), Point(f[2])), Name = "Model line" }); break;
					}
				}
				catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is NullReferenceException || e is InvalidCastException || e is ArgumentException)
				{
					throw new InvalidDataException(fileName + "(" + n + "): cannot read '" + line + "'", e);
				}
			}
			doc.Add(doc.ActiveView);
			doc.Add(doc.ActiveProjectLocation);
			return doc;
		}

		private static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);
		private static int Int(string s) => int.Parse(s, CultureInfo.InvariantCulture);

		private static XYZ Point(string s)
		{
			double[] c = s.Split(',').Select(Num).ToArray();
			return new XYZ(c[0] / MM, c[1] / MM, c.Length > 2 ? c[2] / MM : 0);
		}
	}
}
