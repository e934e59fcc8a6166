/*
 * Reads the "Language" entry from the ini file on each access to Translate and sets the current
 * thread's UI culture before returning one shared Translate instance. If the ini file does not
 * open, the culture is left unchanged.
 */
using System;
using System.Text;
using System.Globalization;
using System.Threading;

using ZenriRel.Resource;
using melrorio.Settings.Legacy;

namespace ZenriRel.Revit
{
    public class Resource
    {
        /// <summary>
        /// Created once and shared by every caller; the getter always returns this same object.
        /// </summary>
        private static Translate m_Translate = new Translate();

        public static Translate Translate
        {
            get
            {
                m_Translate.SetLanguage();
                CultureInfo cultureInfo = null;
                xx_IniEdit Ini = new xx_IniEdit(Utilities.GetFileName(CreateFloorPartsCmd.IZENRIRELREVITINI));
                Ini.FlushBuffer();
                if (Ini.Open())
                {
                    string language = Ini.GetString("Language", true);
                    Ini.Close();

                    // One-letter codes map to culture names, for example "F" becomes "fr"; any
                    // other value, such as "de", is passed to CultureInfo unchanged.
                    switch (language)
                    {
                        case "N":
                            language = "nl";
                            break;
                        case "F":
                            language = "fr";
                            break;
                        case "E":
                            language = "en";
                            break;
                    }

                    try
                    {
                        cultureInfo = new CultureInfo(language);
                    }
                    catch (Exception)
                    {
                        cultureInfo = new CultureInfo("en"); // if the language is missing or unknown, use default english resources
                    }
                    // Only the calling thread's UI culture changes, so other threads keep their
                    // culture.
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;
                }
                return m_Translate;
            }
        }
    }
}
