/*
 * Revit external command that shows the add-in's about dialog. It builds xx_About from the running
 * assembly and shows it modally, then reports success to Revit without touching the document.
 */
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using melrorio;

namespace ZenriRel.Revit
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.NoCommandData)]

    public class About : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();

            if (executingAssembly != null)
            {
                xx_About frm = new xx_About(executingAssembly);
                frm.ShowDialog();
            }

            return Result.Succeeded;
        }
    }
}
