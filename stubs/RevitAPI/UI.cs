// Stand-in for Revit's user interface API (RevitAPIUI: Autodesk.Revit.UI, .UI.Selection) and the exceptions
// it throws (Autodesk.Revit.Exceptions). The ribbon keeps the tabs, panels and buttons an add-in creates; the
// selection gives the host's pre-selection and, per PickObjects, the next elements the host lists as picked;
// a task dialog asks with a WinForms message box.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.Exceptions
{
	public class OperationCanceledException : Exception
	{
		public OperationCanceledException(string message) : base(message) { }
	}

	public class ModificationOutsideTransactionException : Exception
	{
		public ModificationOutsideTransactionException() : base("Attempt to modify the model outside of transaction.") { }
	}
}

namespace Autodesk.Revit.UI
{
	public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

	public interface IExternalCommand
	{
		Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
	}

	public interface IExternalApplication
	{
		Result OnStartup(UIControlledApplication application);
		Result OnShutdown(UIControlledApplication application);
	}

	public class ExternalCommandData
	{
		public ExternalCommandData(UIApplication application)
		{
			Application = application;
			View = application.ActiveUIDocument.Document.ActiveView;
		}

		public UIApplication Application { get; }
		public Autodesk.Revit.DB.View View { get; }
	}

	public class UIApplication
	{
		public UIApplication(UIDocument activeUIDocument) { ActiveUIDocument = activeUIDocument; }

		public UIDocument ActiveUIDocument { get; }
		public Autodesk.Revit.ApplicationServices.Application Application => ActiveUIDocument.Document.Application;
	}

	public class UIDocument
	{
		public UIDocument(Document document)
		{
			Document = document;
			Selection = new Selection.Selection(document);
		}

		public Document Document { get; }
		public Selection.Selection Selection { get; }
	}

	public class UIControlledApplication
	{
		private readonly Dictionary<string, List<RibbonPanel>> m_tabs = new Dictionary<string, List<RibbonPanel>>();
		private readonly List<RibbonPanel> m_addInsPanels = new List<RibbonPanel>();

		/// <summary>The tabs the add-ins created (for the host).</summary>
		public IEnumerable<string> TabNames => m_tabs.Keys;

		public List<RibbonPanel> GetRibbonPanels() => new List<RibbonPanel>(m_addInsPanels);

		public List<RibbonPanel> GetRibbonPanels(string tabName)
		{
			if (!m_tabs.ContainsKey(tabName))
				throw new ArgumentException("The tab '" + tabName + "' does not exist.");
			return new List<RibbonPanel>(m_tabs[tabName]);
		}

		public void CreateRibbonTab(string tabName)
		{
			if (m_tabs.ContainsKey(tabName))
				throw new ArgumentException("The tab '" + tabName + "' exists already.");
			m_tabs[tabName] = new List<RibbonPanel>();
		}

		public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
		{
			List<RibbonPanel> panels = GetRibbonPanels(tabName);
			if (panels.Any(p => p.Name == panelName))
				throw new ArgumentException("The panel '" + panelName + "' exists already.");
			RibbonPanel panel = new RibbonPanel(panelName);
			m_tabs[tabName].Add(panel);
			return panel;
		}
	}

	public class RibbonPanel
	{
		private readonly List<RibbonItem> m_items = new List<RibbonItem>();

		internal RibbonPanel(string name) { Name = name; }

		public string Name { get; }

		public RibbonItem AddItem(PushButtonData itemData)
		{
			if (m_items.Any(i => i.Name == itemData.Name))
				throw new ArgumentException("The panel holds an item named '" + itemData.Name + "' already.");
			PushButton button = new PushButton(itemData);
			m_items.Add(button);
			return button;
		}

		public IList<RibbonItem> GetItems() => new List<RibbonItem>(m_items);
	}

	public class PushButtonData
	{
		public PushButtonData(string name, string text, string assemblyName, string className)
		{
			Name = name; Text = text; AssemblyName = assemblyName; ClassName = className;
		}

		public string Name { get; }
		public string Text { get; }
		public string AssemblyName { get; }
		public string ClassName { get; }
	}

	public abstract class RibbonItem
	{
		public string Name { get; protected set; }
		public string ItemText { get; protected set; }
	}

	public class PushButton : RibbonItem
	{
		private object m_largeImage;

		internal PushButton(PushButtonData data)
		{
			Name = data.Name; ItemText = data.Text; AssemblyName = data.AssemblyName; ClassName = data.ClassName;
		}

		public string AssemblyName { get; }
		public string ClassName { get; }

		public System.Windows.Media.ImageSource LargeImage
		{
			get { return (System.Windows.Media.ImageSource)m_largeImage; }
			set { m_largeImage = value; }
		}
	}

	[Flags]
	public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }

	public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8 }

	public class TaskDialog
	{
		public TaskDialog(string title) { Title = title; }

		public string Title { get; }
		public string MainInstruction { get; set; }
		public TaskDialogCommonButtons CommonButtons { get; set; } = TaskDialogCommonButtons.Ok;
		public TaskDialogResult DefaultButton { get; set; }

		public TaskDialogResult Show()
		{
			bool yesNo = CommonButtons.HasFlag(TaskDialogCommonButtons.Yes) || CommonButtons.HasFlag(TaskDialogCommonButtons.No);
			bool cancel = CommonButtons.HasFlag(TaskDialogCommonButtons.Cancel);
			MessageBoxButtons buttons = yesNo ? (cancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo) : (cancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK);
			List<TaskDialogResult> order = yesNo ? new List<TaskDialogResult> { TaskDialogResult.Yes, TaskDialogResult.No, TaskDialogResult.Cancel } : new List<TaskDialogResult> { TaskDialogResult.Ok, TaskDialogResult.Cancel };
			MessageBoxDefaultButton defaultButton = (MessageBoxDefaultButton)(Math.Max(0, order.IndexOf(DefaultButton)) * 0x100);
			switch (MessageBox.Show(MainInstruction, Title, buttons, MessageBoxIcon.None, defaultButton))
			{
				case DialogResult.Yes: return TaskDialogResult.Yes;
				case DialogResult.No: return TaskDialogResult.No;
				case DialogResult.OK: return TaskDialogResult.Ok;
				case DialogResult.Cancel: return TaskDialogResult.Cancel;
				default: return TaskDialogResult.None;
			}
		}
	}
}

namespace Autodesk.Revit.UI.Selection
{
	public enum ObjectType { Nothing, Element, PointOnElement, Edge, Face }

	public interface ISelectionFilter
	{
		bool AllowElement(Element elem);
		bool AllowReference(Reference reference, XYZ position);
	}

	public class Selection
	{
		private readonly Document m_document;
		private List<ElementId> m_ids = new List<ElementId>();

		internal Selection(Document document) { m_document = document; }

		/// <summary>What the user picks at each PickObjects, in turn (set by the host).</summary>
		public List<List<ElementId>> Picks { get; } = new List<List<ElementId>>();

		public ICollection<ElementId> GetElementIds() => new List<ElementId>(m_ids);
		public void SetElementIds(ICollection<ElementId> elementIds) { m_ids = new List<ElementId>(elementIds); }

		/// <summary>The next elements the host lists as picked that pass the filter; none is a cancel.</summary>
		public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
		{
			List<ElementId> picked = Picks.FirstOrDefault() ?? new List<ElementId>();
			if (Picks.Count > 0)
				Picks.RemoveAt(0);
			List<Reference> refs = picked.Select(m_document.GetElement).Where(e => e != null && selectionFilter.AllowElement(e)).Select(e => new Reference(e)).ToList();
			if (refs.Count == 0)
				throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
			return refs;
		}
	}
}
