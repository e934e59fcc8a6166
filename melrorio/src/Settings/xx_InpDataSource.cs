/*
 * Describes a settings source built on xx_IniDataSource, shown with a black bullet icon and the
 * label "Factory settings (inp)". It always reports itself as read-only.
 */
using System.Drawing;


namespace melrorio.Settings
{
    public class xx_InpDataSource : xx_IniDataSource
    {
        public xx_InpDataSource(string fileName) : base(fileName)
        {
        }

        /// <summary>
        /// Both constructors hand their arguments straight to the base class, since this type adds
        /// no state of its own.
        /// </summary>
        public xx_InpDataSource(xx_IniDataSource parent, string fileName) : base(parent, fileName)
        {
        }

        public override System.Drawing.Image Image
        {
            get
            {
                return xx_Translate.Images.BulletBlack16x16;
            }
        }

        public override string DisplayName
        {
            get
            {
                return "Factory settings (inp)";
            }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }
    }
}
