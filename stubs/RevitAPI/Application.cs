// Stand-in for Revit: the application (Autodesk.Revit.ApplicationServices) and its object factory (Autodesk.Revit.Creation).
using System.IO;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
	public class Application
	{
		public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();
		public string SharedParametersFilename { get; set; } = "";

		/// <summary>The shared parameter file that SharedParametersFilename names, or null when there is none.</summary>
		public DefinitionFile OpenSharedParameterFile()
		{
			return File.Exists(SharedParametersFilename) ? new DefinitionFile(SharedParametersFilename) : null;
		}

		/// <summary>Opens a host model file (see ModelFile for its format).</summary>
		public Document OpenDocumentFile(string modelPathName) => ModelFile.Read(modelPathName, this, false);
	}
}

namespace Autodesk.Revit.Creation
{
	public class Application
	{
		public Options NewGeometryOptions() => new Options();
		public InstanceBinding NewInstanceBinding(CategorySet categorySet) => new InstanceBinding(categorySet);
	}
}
