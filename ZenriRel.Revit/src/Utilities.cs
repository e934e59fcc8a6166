/*
 * Shared helpers for the floor commands: family lookup and loading in a Revit document, reading
 * profile curves from a family, point transforms, spacing positions along a range, plane
 * projection and toggling parts visibility in the active view. A second group reads manufacturer
 * catalog INI files. SearchForCatalogsPath locates the catalogs folder, and
 * GetManufacturerINIFileName builds catalogs\manufacturer\manufacturer.INI from it. Each catalog
 * reader opens that file, looks up a key in the section named type-thickness-width and closes it
 * again. Every catalog reader repeats the folder search and falls back to a default ("", true or
 * 0) when the INI cannot be opened.
 */
using System;
using System.Collections;
using Autodesk.Revit.DB;
using System.IO;
using System.Reflection;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Exceptions;
using System.Drawing;
using DrawingImage = System.Drawing.Image;
using ZenriRel.Resource;
using melrorio.Settings.Legacy;
using System.Collections.Generic;
using System.Linq;
using DialogResult = System.Windows.Forms.DialogResult;

namespace ZenriRel.Revit
{
    public class Utilities
    {
        public const int KeyCode = 124;

        public static bool preCommand()
        {
            return true;
        }

        /// <summary>
        /// Scans every Family element of the document and returns the last one whose Name equals
        /// familyName exactly (case-sensitive), or null when none matches.
        /// </summary>
        public static Family GetFamilyFromDocument(Document doc, string familyName)
        {
            Family family = null;

            FilteredElementCollector familyCollector = new FilteredElementCollector(doc);
            ElementClassFilter familyFilter = new ElementClassFilter(typeof(Family));
            familyCollector.WherePasses(familyFilter);

            IList<Element> familyCollection = familyCollector.ToElements();

            foreach (Element e in familyCollection)
            {
                Family potentialFamily = e as Family;
                if (null != potentialFamily)
                    if (potentialFamily.Name == familyName) family = potentialFamily;
            }
            return family;
        }


        /// <summary>
        /// familyName is a full path to a family file, not a name. The family is looked up by the
        /// file's base name (C:\Fam\Profile.rfa looks for Profile) and loaded from the file only
        /// when absent. Returns null when the file does not exist or loading produced no family
        /// with that name. LoadFamily modifies the document, so the caller needs an open
        /// transaction.
        /// </summary>
        public static Family GetOrLoadFamily(Document doc, string familyName)
        {
            Family family = null;

            string familyFullName = familyName;
            if (File.Exists(familyFullName))
            {
                string justFamilyName = Path.GetFileNameWithoutExtension(familyFullName);
                family = GetFamilyFromDocument(doc, justFamilyName);

                if (null == family)
                {
                    // The bool result of LoadFamily is not used; success is judged by the second
                    // lookup.
                    doc.LoadFamily(familyFullName);
                    family = GetFamilyFromDocument(doc, justFamilyName);
                }
            }

            return family;
        }

        /// <summary>
        /// Opens the profile's family as a separate family document through EditFamily. Returns the
        /// geometry curve of every CurveElement in it, in that family's own coordinates and in
        /// collector order.
        /// </summary>
        public static List<Curve> GetCurvesFromProfile(FamilySymbol profileFamilySymbol)
        {
            List<Curve> ret = new List<Curve>();

            FilteredElementCollector curveCollector = new FilteredElementCollector(profileFamilySymbol.Document.EditFamily(profileFamilySymbol.Family));
            ElementClassFilter curveFilter = new ElementClassFilter(typeof(CurveElement));
            curveCollector.WherePasses(curveFilter);

            IList<Element> curveCollection = curveCollector.ToElements();

            foreach (Element e in curveCollection)
            {
                CurveElement potentialCurveElement = e as CurveElement;
                if (null != potentialCurveElement)
                {
                    ret.Add(potentialCurveElement.GeometryCurve);
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps each point through trans into a new list in the same order; the input list is left
        /// untouched.
        /// </summary>
        public static List<XYZ> GetTransformedPoints(List<XYZ> points, Transform trans)
        {
            List<XYZ> ret = new List<XYZ>();

            foreach (XYZ point in points)
            {
                ret.Add(trans.OfPoint(point));
            }

            return ret;
        }

        /// <summary>
        /// Returns sorted cut positions spaced interdist apart across minX to maxX, starting from
        /// the side given by direction; an interdist of 0 yields an empty list. Each loop bound
        /// accepts a value within SMALLEPSILON past the end, so float drift in the repeated
        /// additions does not drop the last position. Except in left-to-right, one extra position
        /// is added one step beyond the range on each side the spacing does not start from.
        /// </summary>
        public static List<double> CalculateDivideDistances(double minX, double maxX, double interdist, CreateFloorPartsCmd.LayoutSide direction)
        {
            List<double> retVal = new List<double>();
            if (interdist != 0)
            {
                if (direction == CreateFloorPartsCmd.LayoutSide.kLeftToRight)
                {
                    // Left to right from minX: 0 to 10 with step 3 gives 0, 3, 6, 9, and no extra
                    // position is added beyond 9.
                    for (double j = minX; j <= maxX || Math.Abs(maxX - j) < CreateFloorPartsCmd.SMALLEPSILON; j = j + interdist)
                    {
                        retVal.Add(j);
                    }
                }
                else if (direction == CreateFloorPartsCmd.LayoutSide.kRightToLeft)
                {
                    for (double j = maxX; j >= minX || Math.Abs(minX - j) < CreateFloorPartsCmd.SMALLEPSILON; j = j - interdist)
                    {
                        retVal.Add(j);
                    }
                    // Right to left from maxX: 0 to 10 with step 3 gives 10, 7, 4, 1, sorted to 1,
                    // 4, 7, 10, then -2 is prepended one step before the first.
                    retVal.Sort();
                    retVal.Insert(0, retVal[0] - interdist);

                }
                else if (direction == CreateFloorPartsCmd.LayoutSide.kMiddle)
                {
                    // Centred on a position at the midpoint: 0 to 10 with step 3 gives 5, 8 upward
                    // and 2 downward, sorted to 2, 5, 8, then -1 and 11 are added at the ends.
                    double middle = (maxX + minX) * 0.5;
                    for (double j = middle; j <= maxX || Math.Abs(maxX - j) < CreateFloorPartsCmd.SMALLEPSILON; j = j + interdist)
                    {
                        retVal.Add(j);
                    }
                    for (double j = middle - interdist; j >= minX || Math.Abs(minX - j) < CreateFloorPartsCmd.SMALLEPSILON; j = j - interdist)
                    {
                        retVal.Add(j);
                    }
                    retVal.Sort();
                    retVal.Insert(0, retVal[0] - interdist);
                    retVal.Add(retVal[retVal.Count - 1] + interdist);
                }
                else if (direction == CreateFloorPartsCmd.LayoutSide.kMiddlePlate)
                {
                    // Centred on a plate at the midpoint, so positions sit half a step either side
                    // of it. 0 to 10 with step 3 gives 6.5, 9.5 and 3.5, 0.5, sorted to 0.5, 3.5,
                    // 6.5, 9.5, then -2.5 and 12.5 are added.
                    double middle = (maxX + minX) * 0.5;
                    for (double j = middle + interdist * 0.5; j <= maxX || Math.Abs(maxX - j) < CreateFloorPartsCmd.SMALLEPSILON; j = j + interdist)
                    {
                        retVal.Add(j);
                    }
                    for (double j = middle - interdist * 0.5; j >= minX || Math.Abs(minX - j) < CreateFloorPartsCmd.SMALLEPSILON; j = j - interdist)
                    {
                        retVal.Add(j);
                    }
                    retVal.Sort();
                    retVal.Insert(0, retVal[0] - interdist);
                    retVal.Add(retVal[retVal.Count - 1] + interdist);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Joins file to the directory holding this assembly, the same resolution Ribbon uses.
        /// </summary>
        public static string GetFileName(string file)
        {
           return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), file);
        }

        public static string GetProfileFamilyName(string manufacturer, string type, string thickness, string width)
        {
            string returnValue = "";
            string manufacturerInifileName = GetManufacturerINIFileName(manufacturer);
            xx_IniEdit manufacturerInifile = new xx_IniEdit(manufacturerInifileName);
            if (manufacturerInifile.Open())
            {
                var section = (type + "-" + thickness + "-" + width);
                returnValue = manufacturerInifile.GetString("[" + section + "]SideSectionFamily",true);
                if (!string.IsNullOrEmpty(returnValue))
                {
                    string xlpParametersSubdirectory = "";
                    Dictionary<string, string> familyDirs = manufacturerInifile.GetWcString("[Catalog/*]FamilyDir", false);
                    if (familyDirs.Count > 0)
                    {
                        // use the first key (only)
                        xlpParametersSubdirectory = familyDirs.Values.ToList()[0];
                    }

                    // Path.Combine drops earlier parts when a later one is rooted, so an absolute
                    // value in the INI is used as is.
                    returnValue = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(manufacturerInifileName), xlpParametersSubdirectory, returnValue);
                }
                manufacturerInifile.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Same lookup and path building as GetProfileFamilyName, for the ChannelSectionFamily key.
        /// </summary>
        public static string GetChannelFamilyName(string manufacturer, string type, string thickness, string width)
        {
            string retVal = "";
            string manufacturerInifileName = GetManufacturerINIFileName(manufacturer);
            xx_IniEdit manufacturerInifile = new xx_IniEdit(manufacturerInifileName);
            if (manufacturerInifile.Open())
            {
                var section = (type + "-" + thickness + "-" + width);
                retVal = manufacturerInifile.GetString("[" + section + "]ChannelSectionFamily",true);
                if (!string.IsNullOrEmpty(retVal))
                {
                    string xlpParametersSubdirectory = "";
                    Dictionary<string, string> familyDirs = manufacturerInifile.GetWcString("[Catalog/*]FamilyDir", false);
                    if (familyDirs.Count > 0)
                    {
                        // use the first key (only)
                        xlpParametersSubdirectory = familyDirs.Values.ToList()[0];
                    }

                    retVal = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(manufacturerInifileName), xlpParametersSubdirectory, retVal);
                }
                manufacturerInifile.Close();
            }
            return retVal;
        }

        /// <summary>
        /// Reads ExcludeChannels from the type-thickness-width section; defaults to true when the
        /// INI cannot be opened or GetBool returns null.
        /// </summary>
        public static bool GetChannelExclude(string manufacturer, string type, string thickness, string width)
        {
            bool retVal = true;
            xx_IniEdit manufacturerInifile = new xx_IniEdit(GetManufacturerINIFileName(manufacturer));
            if (manufacturerInifile.Open())
            {
                var section = (type + "-" + thickness + "-" + width);
                bool? excludeChannels = manufacturerInifile.GetBool("[" + section + "]ExcludeChannels", false);
                // The file is closed before the value is checked, so it is closed on both
                // outcomes.
                manufacturerInifile.Close();
                if (excludeChannels != null)
                {
                    retVal = (bool)excludeChannels;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Same path building as GetProfileFamilyName for the CrossChannelSection key, except that
        /// false is passed as the second argument to GetString.
        /// </summary>
        public static string GetCrossChannelSectionFamilyName(string manufacturer, string type, string thickness, string width)
        {
            string returnValue = "";
            string manufacturerInifileName = GetManufacturerINIFileName(manufacturer);
            xx_IniEdit manufacturerInifile = new xx_IniEdit(manufacturerInifileName);
            if (manufacturerInifile.Open())
            {
                var section = (type + "-" + thickness + "-" + width);
                returnValue = manufacturerInifile.GetString("[" + section + "]CrossChannelSection", false);
                if (!string.IsNullOrEmpty(returnValue))
                {
                    string xlpParametersSubdirectory = "";
                    Dictionary<string, string> familyDirs = manufacturerInifile.GetWcString("[Catalog/*]FamilyDir", false);
                    if (familyDirs.Count > 0)
                    {
                        // use the first key (only)
                        xlpParametersSubdirectory = familyDirs.Values.ToList()[0];
                    }

                    returnValue = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(manufacturerInifileName), xlpParametersSubdirectory, returnValue);
                }
                manufacturerInifile.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Reads CrossChannelSectionInterdistance and returns 0 when it is missing or the INI
        /// cannot be opened; CalculateDivideDistances returns an empty list for an interdist of 0.
        /// </summary>
        public static double GetCrossChannelSectionInterdistance(string manufacturer, string type, string thickness, string width)
        {
            double retVal = 0;
            xx_IniEdit manufacturerInifile = new xx_IniEdit(GetManufacturerINIFileName(manufacturer));
            if (manufacturerInifile.Open())
            {
                var section = (type + "-" + thickness + "-" + width);
                double? crossInterDistance = manufacturerInifile.GetDouble("[" + section + "]CrossChannelSectionInterdistance", false);
                manufacturerInifile.Close();
                if (crossInterDistance != null)
                {
                    retVal = (double)crossInterDistance;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Lists the subfolders of the catalogs folder that contain an INI named after the folder,
        /// so catalogs\X\X.INI yields X. The list is empty when no catalogs folder is found.
        /// </summary>
        public static List<string> GetManufacturers()
        {
            List<string> manufacturerList = new List<string>();
            string catalogsPath = Utilities.SearchForCatalogsPath();

            if (!string.IsNullOrEmpty(catalogsPath))
            {
                foreach (var dirName in Directory.GetDirectories(catalogsPath, "*", SearchOption.TopDirectoryOnly))
                {
                    if (Directory.Exists(dirName))
                    {
                        string manufacturerName = Path.GetFileName(dirName);
                        if (File.Exists(Path.Combine(dirName, manufacturerName + ".INI")))
                        {
                            manufacturerList.Add(manufacturerName);
                        }
                    }
                }
            }
            return manufacturerList;
        }

        /// <summary>
        /// Returns the first catalogs folder that exists. It tries CATALOGSDIR beside this
        /// assembly, then under C:/iTs/melreTia/ (or C:/Ts/melreTia/ when that folder is absent),
        /// then under each Path directory in order. Returns "" when none exists, and it searches
        /// the file system again on every call.
        /// </summary>
        public static string SearchForCatalogsPath()
        {
            string retVal = "";

            string file = GetFileName(CreateFloorPartsCmd.CATALOGSDIR);
            if (Directory.Exists(file))
                retVal = file;
            else
            {
                // Unlike the resolver in Ribbon, this fallback is fixed to drive C rather than the
                // system drive.
                file = Path.Combine((Directory.Exists("C:/iTs/melreTia/") ? "C:/iTs/melreTia/" : "C:/Ts/melreTia/"), CreateFloorPartsCmd.CATALOGSDIR);
                if (Directory.Exists(file))
                    retVal = file;
                else
                {
                    string[] pathDirectories = Environment.GetEnvironmentVariable("Path").Split(';');
                    foreach (string currentPath in pathDirectories)
                    {
                        file = System.IO.Path.Combine(currentPath, CreateFloorPartsCmd.CATALOGSDIR);
                        if (Directory.Exists(file))
                        {
                            retVal = file;
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds catalogs\manufacturer\manufacturer.INI without checking that the file exists;
        /// returns "" when no catalogs folder is found.
        /// </summary>
        public static string GetManufacturerINIFileName(string manufacturer)
        {
            string retVal = "";
            string searchCatalogs = SearchForCatalogsPath();

            if (!string.IsNullOrEmpty(searchCatalogs))
            {
                retVal = Path.Combine(
                                    searchCatalogs,
                                    manufacturer,
                                    manufacturer + ".INI");
            }
            return retVal;
        }

        /// <summary>
        /// Dot product of the plane normal with the vector from the plane origin to p: positive on
        /// the side the normal points to and 0 on the plane. It is a true distance when the normal
        /// has unit length.
        /// </summary>
        public static double SignedDistanceTo(Plane plane, XYZ p)
        {
            var v = p - plane.Origin;
            return plane.Normal.DotProduct(v);
        }

        /// <summary>
        /// Orthogonal projection that moves p back along the normal by its signed distance; for the
        /// plane z = 0 with normal (0,0,1), (1,2,5) maps to (1,2,0).
        /// </summary>
        public static XYZ ProjectOnto(Plane plane, XYZ p)
        {
            var d = -SignedDistanceTo(plane, p);
            return p + d * plane.Normal;
        }

        /// <summary>
        /// Projects p onto the plane along direction by intersecting the line p + k*(-direction)
        /// with it, where k = N·(origin - p) / N·(-direction). For the plane z = 0, normal (0,0,1),
        /// p (1,1,5) and direction (0,0,1): N·(-direction) = -1, N·(origin - p) = -5, k = 5, result
        /// (1,1,0). The sign of direction does not change the result. A direction parallel to the
        /// plane makes the denominator 0, and XYZ.Zero is returned.
        /// </summary>
        public static XYZ ProjectOnto(Plane plane, XYZ p, XYZ direction)
        {
            var projectedPoint = XYZ.Zero;
            var q1 = p;
            var q2 = -direction;  // opposite normal
            var N = plane.Normal;
            var V0 = plane.Origin;
            var nDotU = q2.DotProduct(N);
            if (nDotU != 0)
            {
                var w = V0 - q1;
                var nDotW = w.DotProduct(N);
                var k = nDotW / nDotU;
                projectedPoint = p + k * q2;
            }
            return projectedPoint;
        }


        /// <summary>
        /// Sets the active view's PartsVisibility in its own transaction named Show Original. Any
        /// exception is caught, so a failure is not reported to the caller, and the transaction is
        /// disposed in every case.
        /// </summary>
        public static void SetPartsVisibility(ExternalCommandData commandData, PartsVisibility partsVisibility)
        {

            Transaction t = new Transaction(commandData.Application.ActiveUIDocument.Document, "Show Original");

            try
            {
                t.Start();


                commandData.Application.ActiveUIDocument.Document.ActiveView.PartsVisibility = partsVisibility;

                t.Commit();
            }
            catch (Exception)
            {
            }
            finally
            {
                t.Dispose();
            }
        }
    }
}
