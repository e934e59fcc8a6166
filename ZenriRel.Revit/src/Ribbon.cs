/*
 * Revit add-in entry point. On startup it installs an assembly resolver, refreshes the tool's INI
 * settings from the user's .inp file, and builds a ribbon panel with four command buttons. The
 * resolver stays registered from OnStartup until OnShutdown and is consulted whenever the runtime
 * fails to find an assembly. For names containing melrorio or albelix it searches several install
 * folders and loads the highest product version it finds. Panel creation reuses an existing Export
 * panel when one is found; otherwise it creates the PriteVo tab and panel as needed. Any startup
 * exception is shown in a message box and reported to Revit as a failure.
 */
using System;
using System.IO;
using System.Windows.Interop;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Windows.Media;
using PushButton = Autodesk.Revit.UI.PushButton;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Reflection;
using melrorio.Settings.Legacy;
using System.Drawing;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using RibbonItem = Autodesk.Revit.UI.RibbonItem;

namespace ZenriRel.Revit
{
    /// <summary>
    /// Revit calls OnStartup once when it loads this external application and OnShutdown when it
    /// closes it; the resolver hooked in the first is unhooked in the second.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Ribbon : IExternalApplication
    {
        public Result OnStartup(UIControlledApplication application)
        {
            // Hooked before any other startup work. The handler runs only when the runtime cannot
            // locate an assembly on its own.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            try
            {
                // update the ini file according to the user settings file (.inp)
                string itsToolsIniFile = CreateFloorPartsCmd.IZENRIRELREVITINI;
                // The INI name from CreateFloorPartsCmd is resolved against this assembly's folder
                // by Utilities.GetFileName.
                xx_IniEdit itsToolsIniSettings = new xx_IniEdit(Utilities.GetFileName(itsToolsIniFile));
                itsToolsIniSettings.FlushBuffer();
                // The user file sits beside the INI with the same base name and an inp extension,
                // so X.ini in the add-in folder pairs with X.inp there.
                string itsToolsUserIniFile = System.IO.Path.ChangeExtension(Utilities.GetFileName(itsToolsIniFile), "inp");
                // If the INI cannot be opened, the update is skipped silently and the ribbon is
                // still built.
                if (itsToolsIniSettings.Open())
                {
                    itsToolsIniSettings.Update(itsToolsUserIniFile);
                    itsToolsIniSettings.Close();
                }

                // Runs after the settings update, so the ribbon is built only when that step did
                // not throw.
                CreateZenriRelRibbonPanel(application);
   
                return Result.Succeeded;
            }
            catch (Exception e)
            {
                // Any exception from the settings update or from ribbon creation lands here. The
                // full exception text is shown to the user, and Failed tells Revit the add-in did
                // not start correctly.
                MessageBox.Show(e.ToString(), @"ZenriRel Ribbon");
                return Result.Failed;
            }
        }

        /// <summary>
        /// Finds or creates the Export panel and adds four buttons in this order: Generate Slabs,
        /// Export Slabs, Support request, About ZenriRel.
        /// </summary>
        private void CreateZenriRelRibbonPanel(UIControlledApplication application)
        {
            string tabName = "PriteVo";
            string panelName = "Export";

            // Search existing ribbon panel with the same name
            RibbonPanel ribbonExportPanel = null;
            List<RibbonPanel> panelList = new List<RibbonPanel>();
            try
            {
                // GetRibbonPanels throws when the named tab does not exist yet; the exception is
                // caught so panelList stays empty.
                panelList = application.GetRibbonPanels(tabName);
            }
            catch (Exception)
            { 
                // no nothing
            }

            // When the PriteVo tab yields no panels, the search falls back to the panels of the
            // default add-ins tab. An Export panel there is then reused instead of a new one being
            // created in PriteVo.
            if (panelList.Count < 1)
            {
                panelList = application.GetRibbonPanels();
            }

            foreach (RibbonPanel panel in panelList)
            {
                // Matching is by exact panel name, and the first hit wins.
                if (panel.Name == panelName)
                {
                    ribbonExportPanel = panel;
                    break;
                }
            }

            // Create the ribbon panel if necessaey
            if (ribbonExportPanel == null)
            {
                try
                {
                    // Fails when the PriteVo tab does not exist yet. The catch creates the tab and
                    // retries once, and a second failure propagates to the handler in OnStartup.
                    ribbonExportPanel = application.CreateRibbonPanel(tabName, panelName);
                }
                catch (Exception)
                {
                    // Create Ribbon tab in case of non existed tab name
                    application.CreateRibbonTab(tabName);
                    ribbonExportPanel = application.CreateRibbonPanel(tabName, panelName);
                }
            }

            // Now, create our two buttons and put them in the panel
            PushButtonData buttonData1 = new PushButtonData(
              "ZenriRel Generate Button",
              "Generate Slabs",
              typeof(Ribbon).Assembly.Location,
              "ZenriRel.Revit.CreateFloorPartsCmd");
            // Each PushButtonData names this assembly's file and the full class name Revit
            // instantiates when the button is pressed; the first string is the button's internal
            // name.
            PushButtonData buttonData2 = new PushButtonData(
              "ZenriRel Export Button",
              "Export Slabs",
              typeof(Ribbon).Assembly.Location,
              "ZenriRel.Revit.Command");
#pragma warning disable IDE0017 // Simplify object initialization
            // AddItem returns the base RibbonItem, so the result is cast to PushButton to reach
            // LargeImage below.
            PushButton b1 = ribbonExportPanel.AddItem(buttonData1) as PushButton;
            PushButton b2 = ribbonExportPanel.AddItem(buttonData2) as PushButton;
#pragma warning restore IDE0017 // Simplify object initialization

            // The PNG icons are looked up in the same folder as this assembly. FromFile throws if
            // either is missing, which aborts startup through the catch in OnStartup.
            string moduleFullFileName = Assembly.GetExecutingAssembly().Location;

            Image image2 = System.Drawing.Image.FromFile(Path.Combine(Path.GetDirectoryName(moduleFullFileName), "ExportToAutoFloor.32.png"));
            var bimage2 = new BitmapImage();
            {
                bimage2.BeginInit();
                // The loaded image is re-encoded to PNG in memory so BitmapImage can decode it
                // from a stream.
                MemoryStream ms2 = new MemoryStream();
                image2.Save(ms2, ImageFormat.Png);
                // Save leaves the stream positioned at its end. Rewinding is needed, or
                // BitmapImage would find no data to read.
                ms2.Seek(0, System.IO.SeekOrigin.Begin);
                bimage2.StreamSource = ms2;
                // EndInit decodes the source assigned between BeginInit and EndInit, so
                // StreamSource must be set before this call.
                bimage2.EndInit();
            }
            b2.LargeImage = bimage2;

            // Same file-to-BitmapImage conversion as above, for the Generate Slabs button.
            Image image1 = System.Drawing.Image.FromFile(Path.Combine(Path.GetDirectoryName(moduleFullFileName), "GenerateSlabs.png"));
            var bimage1 = new BitmapImage();
            {
                bimage1.BeginInit();
                MemoryStream ms1 = new MemoryStream();
                image1.Save(ms1, ImageFormat.Png);
                ms1.Seek(0, System.IO.SeekOrigin.Begin);
                bimage1.StreamSource = ms1;
                bimage1.EndInit();
            }
            b1.LargeImage = bimage1;

            // Support button
            var supportButtonPushbutton = new PushButtonData(
              "Support Button",
              "Support\nrequest",
              typeof(Ribbon).Assembly.Location,
              "ZenriRel.Revit.SupportRequest");
            // The support and about icons come from icon objects in melrorio.xx_Translate rather
            // than from files. Their native handles are converted to WPF bitmap sources.
            PushButton supportButton = ribbonExportPanel.AddItem(supportButtonPushbutton) as PushButton;
            // Only the top-left 32 by 32 pixels of the icon are taken for the large button image.
            System.Windows.Int32Rect supportButtonRect = new System.Windows.Int32Rect(0, 0, 32, 32);
            System.Windows.Media.Imaging.BitmapSource supportButtonSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(melrorio.xx_Translate.IconSupportRequest.Handle, supportButtonRect, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            supportButton.LargeImage = supportButtonSource;

            // About button
            var aboutCommandButton = new PushButtonData(
               "About Button",
               "About\nZenriRel",
               typeof(Ribbon).Assembly.Location,
               "ZenriRel.Revit.About");
            // Added last, so About follows the other three buttons in the panel.
            PushButton aboutButton = ribbonExportPanel.AddItem(aboutCommandButton) as PushButton;
            System.Windows.Int32Rect aboutButtonRect = new System.Windows.Int32Rect(0, 0, 32, 32);
            System.Windows.Media.Imaging.BitmapSource aboutButtonSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(melrorio.xx_Translate.IconTs.Handle, aboutButtonRect, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            aboutButton.LargeImage = aboutButtonSource;

        }
        public Result OnShutdown(UIControlledApplication application)
        {
            // Unhooks the resolver registered in OnStartup so it is not called after the add-in
            // shuts down.
            AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            return Result.Succeeded;
        }
        /// <summary>
        /// Joins file to the directory holding this assembly; the resolver uses it to look next to
        /// the add-in.
        /// </summary>
        private string GetFileName(string file)
        {
            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), file);
        }

        /// <summary>
        /// Handles a failed assembly lookup. For a requested name containing melrorio or albelix,
        /// but not resources (which excludes satellite resource assemblies), it gathers every
        /// matching dll from six locations and loads the one with the highest product version. It
        /// then prefers an already loaded assembly whose full name matches exactly. Returning null
        /// lets the runtime report the load failure.
        /// </summary>
        private System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly ReturnAssembly = null;
            // The outer loop tries each base name in turn; on a match i is forced to 99, so no
            // later name is tried.
            for (int i = 0; i < 2; i++)
            {
                string assemblyName = "";
                switch (i)
                {
                    case 0:
                        assemblyName = "melrorio";
                        break;
                    case 1:
                        assemblyName = "albelix";
                        break;
                    default:
                        assemblyName = "xlp_gener";
                        break;
                }

                // A substring test on the full display name, such as "melrorio, Version=...,
                // Culture=neutral, PublicKeyToken=...".
                if (args.Name.Contains(assemblyName) && !args.Name.Contains("resources"))
                {
                    i = 99;
                    assemblyName = assemblyName + ".dll";

                    // found only records that the list gained at least one file; the list itself
                    // drives the version choice.
                    bool found = false;
                    Version mostUpToDateAssemblyVersion = new Version(0, 0, 0, 0);
                    string mostUpToDateAssemblyFileName = "";
                    List<string> assemblyFileList = new List<string>();

                    // j runs from 1 to 6, one switch case per search location, in this order. The
                    // order also settles ties in version, because the first file with the highest
                    // version is kept.
                    for (int j = 1; j < 7; j++)
                    {
                        switch (j)
                        {
                            case 1:
                                // The system drive root (C:\ when the system directory is
                                // C:\Windows\System32) is combined with iTs\melreTia if that
                                // folder exists, otherwise with Ts\melreTia.
                                string systemDirectoryDriveName = Path.GetPathRoot(Environment.SystemDirectory);
                                string file1 = Path.Combine(Directory.Exists(systemDirectoryDriveName + @"iTs\melreTia\") ? systemDirectoryDriveName + @"iTs\melreTia\" : systemDirectoryDriveName + @"Ts\melreTia\", assemblyName);
                                if ((!String.IsNullOrEmpty(file1)) && File.Exists(file1))
                                {
                                    found = true;
                                    // Duplicates are skipped, so a path reached from several
                                    // locations is compared only once.
                                    if (!assemblyFileList.Contains(file1)) assemblyFileList.Add(file1);
                                }
                                break;

                            case 2:
                                string file2 = GetFileName(assemblyName);
                                if ((!String.IsNullOrEmpty(file2)) && File.Exists(file2))
                                {
                                    found = true;
                                    if (!assemblyFileList.Contains(file2)) assemblyFileList.Add(file2);
                                }
                                break;

                            case 3:
                                // A melreTia subfolder beside this assembly.
                                string file3 = GetFileName(@"melreTia\" + assemblyName);
                                if ((!String.IsNullOrEmpty(file3)) && File.Exists(file3))
                                {
                                    found = true;
                                    if (!assemblyFileList.Contains(file3)) assemblyFileList.Add(file3);
                                }
                                break;

                            case 4:
                                // Each directory of the Path environment variable is tried; an
                                // empty entry yields the bare file name, which File.Exists checks
                                // against the current directory.
                                string[] pathDirectories = Environment.GetEnvironmentVariable("Path").Split(';');
                                foreach (string currentPath in pathDirectories)
                                {
                                    string file4 = System.IO.Path.Combine(currentPath, assemblyName);
                                    if ((!String.IsNullOrEmpty(file4)) && File.Exists(file4))
                                    {
                                        found = true;
                                        if (!assemblyFileList.Contains(file4)) assemblyFileList.Add(file4);
                                    }
                                }
                                break;
                            case 5:
                                {
                                    // Search in All User folder for ApplicationPlugInFolder
                                    var searchAppPlugsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Autodesk\ApplicationPlugins\");
                                    if (Directory.Exists(searchAppPlugsPath))
                                    {
                                        // The search is recursive, so a copy in any plug-in bundle
                                        // below this folder is a candidate.
                                        foreach (string currentFoundFile in Directory.GetFiles(searchAppPlugsPath, assemblyName, SearchOption.AllDirectories))
                                        {
                                            if (!String.IsNullOrEmpty(currentFoundFile) && File.Exists(currentFoundFile))
                                            {
                                                found = true;
                                                if (!assemblyFileList.Contains(currentFoundFile)) assemblyFileList.Add(currentFoundFile);
                                            }
                                        }
                                    }
                                }
                                break;

                            case 6:
                                // Search in pelvoVan folder for ApplicationPlugInFolder
                                var searchpelvoVanPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"pelvoVan\");
                                {
                                    if (Directory.Exists(searchpelvoVanPath))
                                    {
                                        // Also recursive, over the whole pelvoVan tree under the
                                        // common application data folder.
                                        foreach (string currentFoundFile in Directory.GetFiles(searchpelvoVanPath, assemblyName, SearchOption.AllDirectories))
                                        {
                                            if (!String.IsNullOrEmpty(currentFoundFile) && File.Exists(currentFoundFile))
                                            {
                                                found = true;
                                                if (!assemblyFileList.Contains(currentFoundFile)) assemblyFileList.Add(currentFoundFile);
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    if (found)
                    {
                        // Search the most up-to-date assembly:
                        foreach (string currentFile in assemblyFileList)
                        {
                            Version currentVersion = new Version(System.Diagnostics.FileVersionInfo.GetVersionInfo(currentFile).ProductVersion);
                            if (currentVersion > mostUpToDateAssemblyVersion)
                            {
                                mostUpToDateAssemblyVersion = currentVersion;
                                mostUpToDateAssemblyFileName = currentFile;
                            }

                        }

                        // LoadFrom loads the chosen file, but its result is kept only if no exact
                        // match is found among the loaded assemblies below.
                        ReturnAssembly = Assembly.LoadFrom(mostUpToDateAssemblyFileName);
                    }
                }
            }

            // Runs for every request, including names the search above ignored. An assembly
            // already in the AppDomain with exactly the requested full name is returned and
            // overrides any file loaded above.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.FullName.Equals(args.Name))
                {
                    ReturnAssembly = assembly;
                    break;
                }
            }

            return ReturnAssembly;
        }
    }
}
