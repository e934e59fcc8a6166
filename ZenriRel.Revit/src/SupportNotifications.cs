/*
 * Describes this add-in to the support-notification library: a fixed contact address, a fixed
 * product name, and a version read at call time from the running assembly's file.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using melrorio.SupportNotifications;

namespace ZenriRel.Revit
{
    public class SupportNotifications : xx_ISupportNotificationApplication
    {
        public string  Email
        {
            get
            {
                return "support@vendor.example";
            }
        }

        public string Name
        {
            get
            {
                return "ZenriRel.Revit";
            }
        }

        public string Version
        {
            get
            {
                // Empty when no executing assembly is found; otherwise the file version resource
                // of the DLL on disk, not the assembly version.
                string version = string.Empty;
                Assembly assem = Assembly.GetExecutingAssembly();
                if (assem != null)
                {
                    version = FileVersionInfo.GetVersionInfo(assem.Location).FileVersion;
                }
                return version;

            }
        }
    }
}
