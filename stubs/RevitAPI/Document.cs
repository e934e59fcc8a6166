// Stand-in for Revit: the document and what it keeps (views, location, transactions, bindings, DWG export options).
// The document holds the elements the host model put in and those the code creates; it has no undo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.DB
{
	public class Document
	{
		private int m_nextId = 1;
		internal Transaction m_transaction;
		internal readonly List<Element> Elements = new List<Element>();

		internal Document(Application application, string pathName, bool isFamily)
		{
			Application = application;
			PathName = pathName;
			Title = System.IO.Path.GetFileName(pathName);
			IsFamilyDocument = isFamily;
			ActiveView = new View { Name = "Plan" };
			ActiveProjectLocation = new ProjectLocation { Name = "Internal" };
			Settings = new Settings();
			ParameterBindings = new BindingMap(this);
		}

		public Application Application { get; }
		public string Title { get; internal set; }
		public string PathName { get; internal set; }
		public bool IsFamilyDocument { get; }
		public View ActiveView { get; }
		public ProjectLocation ActiveProjectLocation { get; }
		public Settings Settings { get; }
		public BindingMap ParameterBindings { get; }

		public Element GetElement(ElementId id) => Elements.FirstOrDefault(e => e.Id == id);

		/// <summary>Deletes the element and the parts and divisions made from it.</summary>
		public ICollection<ElementId> Delete(ElementId elementId)
		{
			Modify();
			List<ElementId> deleted = new List<ElementId>();
			Element e = GetElement(elementId);
			if (e == null)
				throw new ArgumentException("The element does not exist in the document.", nameof(elementId));
			Elements.Remove(e);
			deleted.Add(elementId);
			foreach (Element child in Elements.Where(c => (c as Part)?.m_source == elementId || (c as PartMaker)?.m_sources.Contains(elementId) == true).ToList())
				if (Elements.Contains(child))
					deleted.AddRange(Delete(child.Id));
			return deleted;
		}

		public void Regenerate() { }

		/// <summary>No DWG writer here: nothing is exported.</summary>
		public bool Export(string folder, string name, ICollection<ElementId> views, DWGExportOptions options) => false;

		/// <summary>Loads a family file (written like a host model) as a family and its types.</summary>
		public bool LoadFamily(string filename)
		{
			Modify();
			Document fam = ModelFile.Read(filename, Application, true);
			Family family = Add(new Family { Name = System.IO.Path.GetFileNameWithoutExtension(filename), m_fileName = filename });
			List<FamilySymbol> symbols = fam.Elements.OfType<FamilySymbol>().ToList();
			if (symbols.Count == 0)
				symbols.Add(new FamilySymbol { Name = family.Name });
			foreach (FamilySymbol s in symbols)
				Add(new FamilySymbol { Name = s.Name, Family = family });
			return true;
		}

		public Document EditFamily(Family loadedFamily)
		{
			if (m_transaction != null)
				throw new InvalidOperationException("EditFamily cannot be called while a transaction is open.");
			return ModelFile.Read(loadedFamily.m_fileName, Application, true);
		}

		internal T Add<T>(T element, int id = 0) where T : Element
		{
			if (id > 0 && GetElement(new ElementId(id)) != null)
				throw new ArgumentException("The id " + id + " is in use.");
			element.Id = new ElementId(id > 0 ? id : m_nextId);
			m_nextId = Math.Max(m_nextId, element.Id.IntegerValue + 1);
			element.Document = this;
			Elements.Add(element);
			return element;
		}

		internal void Modify()
		{
			if (m_transaction == null)
				throw new ModificationOutsideTransactionException();
		}
	}

	public enum PartsVisibility { ShowPartsOnly, ShowOriginalOnly, ShowPartsAndOriginal }

	public class View : Element
	{
		private PartsVisibility m_partsVisibility = PartsVisibility.ShowPartsAndOriginal;

		public PartsVisibility PartsVisibility
		{
			get { return m_partsVisibility; }
			set { Document.Modify(); m_partsVisibility = value; }
		}
	}

	public class ProjectPosition
	{
		public ProjectPosition(double eastWest, double northSouth, double elevation, double angle)
		{
			EastWest = eastWest; NorthSouth = northSouth; Elevation = elevation; Angle = angle;
		}

		public double EastWest { get; }
		public double NorthSouth { get; }
		public double Elevation { get; }
		public double Angle { get; }
	}

	public class ProjectLocation : Element
	{
		/// <summary>The shared position of the project's origin (from the host model).</summary>
		internal ProjectPosition m_position = new ProjectPosition(0, 0, 0, 0);

		/// <summary>The shared coordinates and angle of a point of the project.</summary>
		public ProjectPosition GetProjectPosition(XYZ point)
		{
			XYZ p = Transform.CreateRotationAtPoint(XYZ.BasisZ, m_position.Angle, XYZ.Zero).OfPoint(point);
			return new ProjectPosition(m_position.EastWest + p.X, m_position.NorthSouth + p.Y, m_position.Elevation + p.Z, m_position.Angle);
		}
	}

	public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed }

	public class Transaction : IDisposable
	{
		private readonly Document m_document;

		public Transaction(Document document, string name)
		{
			m_document = document;
			Name = name;
		}

		public string Name { get; }

		public TransactionStatus Start()
		{
			if (m_document.m_transaction != null)
				throw new InvalidOperationException("Starting a new transaction is not permitted: '" + m_document.m_transaction.Name + "' is open.");
			m_document.m_transaction = this;
			return TransactionStatus.Started;
		}

		public TransactionStatus Commit()
		{
			if (m_document.m_transaction != this)
				throw new InvalidOperationException("The transaction has not been started.");
			m_document.m_transaction = null;
			return TransactionStatus.Committed;
		}

		public void Dispose()
		{
			if (m_document.m_transaction == this)
				m_document.m_transaction = null;
		}
	}

	public abstract class ElementFilter
	{
		internal abstract bool Passes(Element element);
	}

	public class ElementClassFilter : ElementFilter
	{
		private readonly Type m_type;

		public ElementClassFilter(Type type) { m_type = type; }

		internal override bool Passes(Element element) => m_type.IsInstanceOfType(element);
	}

	public class FilteredElementCollector : IEnumerable<Element>
	{
		private readonly Document m_document;
		private readonly List<ElementFilter> m_filters = new List<ElementFilter>();

		public FilteredElementCollector(Document document) { m_document = document; }

		public FilteredElementCollector WherePasses(ElementFilter filter)
		{
			m_filters.Add(filter);
			return this;
		}

		public IList<Element> ToElements() => this.ToList();
		public IEnumerator<Element> GetEnumerator() => m_document.Elements.Where(e => m_filters.All(f => f.Passes(e))).ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public enum BuiltInCategory { OST_Floors = -2000032, OST_Parts = -2002000 }

	public class Category
	{
		internal Category(BuiltInCategory category)
		{
			Id = new ElementId((int)category);
			Name = category.ToString().Substring(4);
		}

		public ElementId Id { get; }
		public string Name { get; }
	}

	public class Settings
	{
		public Categories Categories { get; } = new Categories();
	}

	public class Categories
	{
		private readonly Dictionary<BuiltInCategory, Category> m_categories = new Dictionary<BuiltInCategory, Category>();

		public Category get_Item(BuiltInCategory category)
		{
			if (!m_categories.ContainsKey(category))
				m_categories[category] = new Category(category);
			return m_categories[category];
		}
	}

	public class CategorySet : IEnumerable
	{
		private readonly List<Category> m_categories = new List<Category>();

		public bool Insert(Category category)
		{
			if (m_categories.Any(c => c.Id == category.Id))
				return false;
			m_categories.Add(category);
			return true;
		}

		public bool Contains(Category category) => category != null && m_categories.Any(c => c.Id == category.Id);
		public IEnumerator GetEnumerator() => m_categories.GetEnumerator();
	}

	public abstract class Binding { }

	public abstract class ElementBinding : Binding
	{
		protected ElementBinding(CategorySet categories) { Categories = categories; }

		public CategorySet Categories { get; }
	}

	public class InstanceBinding : ElementBinding
	{
		public InstanceBinding(CategorySet categories) : base(categories) { }
	}

	public class BindingMap
	{
		private readonly Document m_document;
		private readonly Dictionary<string, Binding> m_bindings = new Dictionary<string, Binding>();

		internal BindingMap(Document document) { m_document = document; }

		/// <summary>Binds the parameter to the categories: each of their elements gets it as a shared parameter.</summary>
		public bool Insert(Definition key, Binding item)
		{
			m_document.Modify();
			if (m_bindings.ContainsKey(key.Name))
				return false;
			m_bindings[key.Name] = item;
			foreach (Element e in m_document.Elements.Where(e => ((ElementBinding)item).Categories.Contains(e.Category)))
				if (!e.Parameters.Any(p => p.Definition.Name == key.Name))
					e.Parameters.Add(new Parameter(e, key, true));
			return true;
		}
	}

	public enum SolidGeometry { Polymesh, ACIS }
	public enum ACADVersion { R2007, R2010, R2013, R2018 }
	public enum ExportUnit { Default, Inch, Foot, Millimeter, Centimeter, Meter }
	public enum PropOverrideMode { ByEntity, ByLayer, NewLayer }
	public enum LineScaling { ViewScale, ModelSpace, PaperSpace }

	public class DWGExportOptions
	{
		public bool ExportingAreas { get; set; }
		public SolidGeometry ExportOfSolids { get; set; }
		public ACADVersion FileVersion { get; set; }
		public ExportUnit TargetUnit { get; set; }
		public bool SharedCoords { get; set; }
		public PropOverrideMode PropOverrides { get; set; }
		public bool MergedViews { get; set; }
		public LineScaling LineScaling { get; set; }
	}
}
