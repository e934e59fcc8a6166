/*
 * Binds every definition in the "AutoFloor" group of a shared parameter file to the document as
 * instance project parameters on Floors. The method points the application at the file, opens it,
 * and for each group with that exact name inserts the group's definitions into the document's
 * parameter bindings inside one transaction. Any exception is reported in a message box and not
 * rethrown.
 */
using System;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;

namespace ZenriRel.Revit
{
    public class ParameterUtilities
    {
        public static void CreateProjectParameters(Autodesk.Revit.ApplicationServices.Application app, Autodesk.Revit.DB.Document doc)
        {
            CategorySet catSet = new CategorySet();
            Category category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Floors);
            catSet.Insert(category);
            // One binding object is reused for every definition, so all of them get the same
            // Floors-only instance scope.
            InstanceBinding instBinding = app.Create.NewInstanceBinding(catSet);

            
            try
            {
                string filename = Utilities.GetFileName("RevitFloorParams.txt");
                // OpenSharedParameterFile reads whichever file this application-wide property
                // names, so it must be set first; it is not restored afterwards.
                app.SharedParametersFilename = filename;
                DefinitionFile defFile = app.OpenSharedParameterFile();

                // Foreach DefinitionGroup in the group
                foreach (DefinitionGroup group in defFile.Groups)
                {
                    if (group.Name == "AutoFloor")
                    {
                        // The binding map can only be changed inside an open transaction, which is
                        // started only when a matching group is found.
                        using (Transaction t = new Transaction(doc, "Adding Project Parameters"))
                        {
                            t.Start();
                            BindingMap map = doc.ParameterBindings;

                            // Foreach Definition in Definitiongroup
                            foreach (Definition def in group.Definitions)
                            {
                                map.Insert(def, instBinding);
                            }
                            t.Commit();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Callers cannot tell from the method whether any parameters were added, because
                // failures end here.
                MessageBox.Show("Error while creating project parameters.\nException message: " + e.Message);
            }
        }

    }
}
