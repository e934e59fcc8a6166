// Stand-in for Revit as a host program: reads a model file into the Revit API stand-in's document, loads
// ZenriRel.Revit.dll (from beside this program, as Revit loads an add-in), runs Ribbon.OnStartup or a command's
// Execute, answers the dialogs with the answers given after the model file (see Answers) and prints the result
// and the document's state. Besides the model items (see the stand-in's ModelFile) the model file holds the user's
// selection:  preselect <id> ...  (selected before the command)   pick <id> ...  (picked at the next PickObjects;
// one line each, none left is a cancel).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
	public class Host
	{
		public Host(string modelFile)
		{
			Document = new Application().OpenDocumentFile(modelFile);
			UIDocument ui = new UIDocument(Document);
			foreach (string[] f in File.ReadAllLines(modelFile).Select(l => l.Split('#')[0].Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).Where(f => f.Length > 0 && (f[0] == "preselect" || f[0] == "pick")))
			{
				List<ElementId> ids = f.Skip(1).Select(s => new ElementId(int.Parse(s, CultureInfo.InvariantCulture))).ToList();
				if (f[0] == "preselect")
					ui.Selection.SetElementIds(ids);
				else
					ui.Selection.Picks.Add(ids);
			}
			CommandData = new ExternalCommandData(new UIApplication(ui));
		}

		public Document Document { get; }
		public ExternalCommandData CommandData { get; }
		public Answers Answers { get; } = new Answers();

		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("usage: RevitHost <class> <model file> [<answer to the next dialog> ...]");
				return 2;
			}
			Host host = new Host(args[1]);
			host.Answers.AddRange(args.Skip(2));
			Type type = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZenriRel.Revit.dll")).GetType(args[0], true);
			Result result;
			if (typeof(IExternalApplication).IsAssignableFrom(type))
			{
				UIControlledApplication application = new UIControlledApplication();
				IExternalApplication app = (IExternalApplication)Activator.CreateInstance(type);
				result = host.Answers.Run(Console.Out, () => app.OnStartup(application));
				Console.WriteLine("OnStartup: " + result);
				foreach (string tab in application.TabNames)
					foreach (RibbonPanel panel in application.GetRibbonPanels(tab))
						foreach (PushButton b in panel.GetItems().OfType<PushButton>())
							Console.WriteLine("{0} / {1}: button '{2}' runs {3}", tab, panel.Name, b.ItemText.Replace("\n", " "), b.ClassName);
				app.OnShutdown(application);
			}
			else
			{
				string message;
				result = host.Execute((IExternalCommand)Activator.CreateInstance(type), out message, Console.Out);
				Console.WriteLine("Result: {0}{1}", result, string.IsNullOrEmpty(message) ? "" : ", message: " + message);
				host.PrintState(Console.Out);
			}
			return result == Result.Succeeded ? 0 : 1;
		}

		/// <summary>Runs the command on the document, answering its dialogs.</summary>
		public Result Execute(IExternalCommand command, out string message, TextWriter log)
		{
			string m = "";
			Result result = Answers.Run(log, () => command.Execute(CommandData, ref m, new ElementSet()));
			message = m;
			return result;
		}

		public void PrintState(TextWriter o)
		{
			o.WriteLine("Document '{0}', view parts visibility {1}", Document.Title, Document.ActiveView.PartsVisibility);
			foreach (Floor f in Of<Floor>())
			{
				o.WriteLine("Floor {0} on {1}, type {2}, {3} loops", f.Id, Document.GetElement(f.LevelId).Name, f.FloorType.Name, Face(f).EdgeLoops.Size);
				foreach (Parameter p in f.Parameters)
					o.WriteLine("  {0} = {1}{2}", p.Definition.Name, Value(p), p.IsShared ? " (shared)" : "");
			}
			foreach (Part p in Of<Part>())
			{
				double area = Face(p).EdgeLoops.Select((loop, i) => (i == 0 ? 1 : -1) * Area(loop)).Sum() * 304.8 * 304.8 / 1e6;
				o.WriteLine("Part {0} of {1}: {2:0.###} m2, {3:0.#} mm thick{4}", p.Id, p.GetSourceElementIds().First(), area,
					((Solid)p.get_Geometry(new Options()).First()).Volume * Math.Pow(304.8, 3) / 1e6 / area, p.Excluded ? ", excluded" : "");
			}
			foreach (PartMaker m in Of<PartMaker>())
			{
				PartMakerMethodToDivideVolumes method = PartUtils.GetPartMakerMethodToDivideVolumeFW(m);
				ElementId sketchPlaneId;
				IList<Curve> curves = method.GetSplittingCurves(out sketchPlaneId);
				Element profile = Document.GetElement(method.ProfileType);
				o.WriteLine("Division {0} of parts {1}: {2} curves on sketch plane {3}, profile {4}, gap {5:0.#} mm, {6}", m.Id, string.Join(",", m.GetSourceElementIds()), curves.Count,
					sketchPlaneId, profile == null ? "none" : "'" + profile.Name + "'", method.DivisionGap * 304.8, method.ProfileMatch);
				foreach (Curve c in curves)
					o.WriteLine("  {0} - {1} mm", Mm(c.GetEndPoint(0)), Mm(c.GetEndPoint(1)));
			}
			foreach (Family fam in Of<Family>())
				o.WriteLine("Family '{0}', types {1}", fam.Name, string.Join(", ", fam.GetFamilySymbolIds().Select(id => "'" + Document.GetElement(id).Name + "'")));
		}

		private IEnumerable<T> Of<T>() where T : Element => new FilteredElementCollector(Document).WherePasses(new ElementClassFilter(typeof(T))).Cast<T>();

		private static Face Face(Element e) => ((Solid)e.get_Geometry(new Options()).First()).Faces[0];

		private static double Area(EdgeArray loop) => Math.Abs(loop.Select(e => e.Tessellate()).Sum(t => t[0].X * t[1].Y - t[1].X * t[0].Y)) / 2;

		private static string Mm(XYZ p) => (p * 304.8).ToString();

		private static string Value(Parameter p)
		{
			switch (p.Definition.ParameterType)
			{
				case ParameterType.Length: return (p.AsDouble() * 304.8).ToString("0.###", CultureInfo.InvariantCulture) + " mm";
				case ParameterType.Angle: return (p.AsDouble() * 180 / Math.PI).ToString("0.###", CultureInfo.InvariantCulture) + " deg";
				default: return p.StorageType == StorageType.String ? p.AsString() : p.StorageType == StorageType.Integer ? p.AsInteger().ToString() : p.AsDouble().ToString(CultureInfo.InvariantCulture);
			}
		}
	}
}
