/*
 * Restricts an interactive Revit pick to Floor elements: every other element is rejected, and
 * every reference (sub-element) pick is refused.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace ZenriRel.Revit
{
    public class BeamSystemAndFloorFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem)
        {
            return elem is Floor ;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            return false;
        }

    }
}
