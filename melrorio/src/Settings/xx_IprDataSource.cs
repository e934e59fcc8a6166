/*
 * Describes a settings source built on xx_IniDataSource, shown with a red tag icon and the label
 * "Project settings (ipr)". Unlike the inp source, it does not override ReadOnly, so the base
 * class decides whether it is writable.
 */
using System.Drawing;


namespace melrorio.Settings
{
    public class xx_IprDataSource : xx_IniDataSource
    {
        public xx_IprDataSource(string iprFileName) : base(iprFileName)
        {
        }

        public xx_IprDataSource(xx_IniDataSource parent, string fileName) : base(parent, fileName)
        {
        }

        public override System.Drawing.Image Image
        {
            get
            {
                return xx_Translate.Images.TagRed16x16;
            }
        }

        public override string DisplayName
        {
            get
            {
                return "Project settings (ipr)";
            }
        }
    }
}
