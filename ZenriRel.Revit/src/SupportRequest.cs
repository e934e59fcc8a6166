/*
 * Revit command that opens a support-request form for this add-in and attaches the add-in's INI
 * settings file. The form is shown non-modally, so the command returns success to Revit while the
 * form stays open.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using melrorio;

namespace ZenriRel.Revit
{
    /// <summary>
    ///  New instance of the external command to open a support request form
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.NoCommandData)]
    public class SupportRequest : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            FileVersionInfo projectVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            string version = "";
            if (projectVersionInfo != null)
            {
                version = projectVersionInfo.FileVersion;
            }
            
            // Resolves the same INI file that the XML export reads its settings from, so that file
            // travels with the request.
            string pathName = Utilities.GetFileName(ZenriRel.Revit.CreateFloorPartsCmd.IZENRIRELREVITINI);
            // The form gets a one-element array holding a new SupportNotifications, which supplies
            // the name, contact address and version.
            melrorio.SupportNotifications.xx_NewSupportNotification frm = new melrorio.SupportNotifications.xx_NewSupportNotification(new melrorio.SupportNotifications.xx_ISupportNotificationApplication[] { new SupportNotifications() });
            frm.AddAttachment(pathName);
            frm.Show();
            
            return Result.Succeeded;
        }
    }
}
