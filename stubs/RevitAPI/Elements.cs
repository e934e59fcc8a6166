// Stand-in for Revit: elements, parameters, families and the shared parameter file (Autodesk.Revit.DB).
// Every element holds what the host model (or the code) put in; lengths are in feet, angles in radians.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public class ElementId
	{
		public ElementId(int id) { IntegerValue = id; }

		public int IntegerValue { get; }
		public static ElementId InvalidElementId => new ElementId(-1);

		public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;
		public override int GetHashCode() => IntegerValue;
		public override string ToString() => IntegerValue.ToString();
		public static bool operator ==(ElementId a, ElementId b) => ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
		public static bool operator !=(ElementId a, ElementId b) => !(a == b);
	}

	public class ElementSet { }

	public class Reference
	{
		public Reference(Element element) { ElementId = element.Id; }

		public ElementId ElementId { get; }
	}

	public class Element
	{
		internal List<List<XYZ>> m_loops;
		internal double m_bottom, m_top;

		public Document Document { get; internal set; }
		public ElementId Id { get; internal set; }
		public virtual string Name { get; set; }
		public Category Category { get; internal set; }
		public ParameterSet Parameters { get; } = new ParameterSet();

		/// <summary>The element's solid, when it has one (floors and parts).</summary>
		public GeometryElement get_Geometry(Options options)
		{
			GeometryElement ge = new GeometryElement();
			if (m_loops != null && m_loops.Count > 0)
				ge.m_objects.Add(new Solid(m_loops, m_bottom, m_top));
			return ge;
		}
	}

	public class ParameterSet : List<Parameter> { }

	public enum StorageType { None, Integer, Double, String, ElementId }

	public enum ParameterType { Invalid, Text, Integer, Number, Length, Angle, YesNo }

	public class Definition
	{
		/// <summary>A parameter of the data type the shared parameter file names (TEXT, LENGTH, ANGLE, INTEGER, ...).</summary>
		internal Definition(string name, string dataType)
		{
			Name = name;
			ParameterType type;
			ParameterType = Enum.TryParse(dataType.Replace("_", ""), true, out type) ? type : ParameterType.Number;
		}

		public string Name { get; }
		public ParameterType ParameterType { get; }
	}

	public class Parameter
	{
		private readonly Element m_owner;
		private object m_value;

		internal Parameter(Element owner, Definition definition, bool shared)
		{
			m_owner = owner;
			Definition = definition;
			IsShared = shared;
			switch (definition.ParameterType)
			{
				case ParameterType.Text: StorageType = StorageType.String; break;
				case ParameterType.Integer: case ParameterType.YesNo: StorageType = StorageType.Integer; m_value = 0; break;
				default: StorageType = StorageType.Double; m_value = 0.0; break;
			}
		}

		public Definition Definition { get; }
		public bool IsShared { get; }
		public StorageType StorageType { get; }

		public string AsString() => m_value as string;
		public double AsDouble() => m_value is double d ? d : 0;
		public int AsInteger() => m_value is int i ? i : 0;

		public bool Set(string value) => Set(StorageType.String, value);
		public bool Set(double value) => Set(StorageType.Double, value);
		public bool Set(int value) => Set(StorageType.Integer, value);

		private bool Set(StorageType type, object value)
		{
			m_owner.Document?.Modify();
			if (type != StorageType)
				return false;
			m_value = value;
			return true;
		}

		internal void Init(object value) { m_value = value; }
	}

	public class Level : Element
	{
		public double Elevation { get; internal set; }
	}

	public class CompoundStructure
	{
		internal readonly List<double> m_widths = new List<double>();
		internal readonly List<bool> m_core = new List<bool>();

		public int LayerCount => m_widths.Count;
		public int StructuralMaterialIndex { get; internal set; } = -1;
		public double GetLayerWidth(int layerIdx) => m_widths[layerIdx];
		public bool IsCoreLayer(int layerIdx) => m_core[layerIdx];
	}

	public class FloorType : Element
	{
		internal CompoundStructure m_structure = new CompoundStructure();

		public CompoundStructure GetCompoundStructure() => m_structure;
	}

	public class Floor : Element
	{
		public ElementId LevelId { get; internal set; }
		public FloorType FloorType { get; internal set; }
		public double SpanDirectionAngle { get; internal set; }
	}

	public class BeamSystem : Element
	{
		public CurveArray Profile { get; } = new CurveArray();
	}

	public class CurveElement : Element
	{
		public Curve GeometryCurve { get; internal set; }
	}

	public class SketchPlane : Element
	{
		internal Plane m_plane;

		public static SketchPlane Create(Document document, Plane plane)
		{
			return document.Add(new SketchPlane { m_plane = plane, Name = "Sketch plane" });
		}

		public Plane GetPlane() => m_plane;
	}

	public class Family : Element
	{
		internal string m_fileName;

		public ISet<ElementId> GetFamilySymbolIds()
		{
			return new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.Family == this).Select(s => s.Id));
		}
	}

	public class FamilySymbol : Element
	{
		public Family Family { get; internal set; }
	}

	public class DefinitionFile
	{
		/// <summary>Reads a shared parameter file: tab separated GROUP (id, name) and PARAM (guid, name, datatype, category, group id) lines.</summary>
		internal DefinitionFile(string fileName)
		{
			Filename = fileName;
			foreach (string[] f in File.ReadAllLines(fileName).Select(l => l.Split('\t')))
			{
				if (f[0] == "GROUP" && f.Length > 2)
					Groups.Add(new DefinitionGroup(f[1], f[2]));
				else if (f[0] == "PARAM" && f.Length > 5)
					Groups.First(g => g.m_id == f[5]).Definitions.Add(new Definition(f[2], f[3]));
			}
		}

		public string Filename { get; }
		public DefinitionGroups Groups { get; } = new DefinitionGroups();
	}

	public class DefinitionGroups : List<DefinitionGroup> { }

	public class Definitions : List<Definition> { }

	public class DefinitionGroup
	{
		internal readonly string m_id;

		internal DefinitionGroup(string id, string name) { m_id = id; Name = name; }

		public string Name { get; }
		public Definitions Definitions { get; } = new Definitions();
	}
}
