/*
 * Subclass of xx_GiViewport that adds nothing; it only calls the base constructor.
 */
using System.Windows.Forms;

using melrorio;

namespace ZenriRel.Revit
{
    public class ContourViewport : xx_GiViewport
    {       
        public ContourViewport()
            : base()
        {
        }
    }
}
