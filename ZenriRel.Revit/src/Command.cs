/*
 * Exports selected Revit floors, and optionally other floors treated as screed, to a layout-plan
 * XML file, and writes a DWG of the active view beside it. Execute takes floors from the
 * preselection or a pick, asks for screed elements and a target file, and reads export settings
 * from the add-in's INI file. It then fills an ILayoutplan with project data, one area per floor
 * and one area per screed element. Each area's outline and holes come from GetContoursFromFloor,
 * which splits the floor's first face into an outer loop and recesses by polygon area. Points are
 * converted from Revit's internal feet to millimetres and, when shared coordinates are enabled,
 * are first moved through the project-location transform.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using melrorio;
using melrorio.Settings.Legacy;
using melrorio.Xml;
using albelix.Xml;
using Floor = Autodesk.Revit.DB.Floor;

namespace ZenriRel.Revit
{
    /// <summary>
    /// With manual transaction mode Revit opens no transaction for this command, so any change to
    /// the document must start its own.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class Command : IExternalCommand
    {

        /// <summary>
        /// Distance tolerance in internal feet; two tessellated points closer than this count as
        /// the same point when contours are joined or cleaned.
        /// </summary>
        private static double EPSILON = 0.000001;
        /// <summary>
        /// Millimetres per foot. Revit returns lengths and coordinates in feet, and every length or
        /// coordinate written to the XML is scaled by this.
        /// </summary>
        private static double FEETTOMM = 304.8;

        /// <summary>
        /// The whole export runs inside one outer try: any exception is shown in a message box,
        /// copied to message and reported as Failed. When Utilities.preCommand returns false
        /// nothing is done and the command still reports Succeeded, as it also does when no floors
        /// are chosen or the save dialog is cancelled.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            try
            {
                if (Utilities.preCommand())
                {

                    // get visibility parts temporar
                    PartsVisibility visible = commandData.Application.ActiveUIDocument.Document.ActiveView.PartsVisibility;
                    // The view's current parts setting is kept in visible, and the view is
                    // switched to show original elements only. The finally block below restores it
                    // whether the export finishes, is cancelled or throws.
                    Utilities.SetPartsVisibility(commandData, PartsVisibility.ShowOriginalOnly);
                    try
                    {
                    // get preselection
                    List<Element> collection = new List<Element>();
                    // Preselected elements are kept only if they are Floor instances; anything
                    // else in the selection is dropped without notice.
                    foreach (ElementId id in commandData.Application.ActiveUIDocument.Selection.GetElementIds())
                    {
                        Element e = commandData.Application.ActiveUIDocument.Document.GetElement(id);
                        if (e != null)
                        {
                            if (e is Floor)
                            {
                                collection.Add(e);
                            }
                        }
                    }
                    // The user is asked to pick only when the preselection holds no floor.
                    // Cancelling this pick is not caught here, so the exception reaches the outer
                    // catch and the command ends as Failed.
                    if (collection.Count == 0)
                    {
                        IList<Reference> selectedObjects = commandData.Application.ActiveUIDocument.Selection.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.Element, new BeamSystemAndFloorFilter(), "Please select Floors to export.");
                        if (selectedObjects.Count > 0)
                        {
                            foreach (Reference re in selectedObjects)
                            {
                                Element e = commandData.Application.ActiveUIDocument.Document.GetElement(re.ElementId);
                                if (e != null)
                                {
                                    // Picked elements are filtered to Floor again, so only floors
                                    // are exported, whatever the selection filter admits.
                                    if (e is Floor)
                                    {
                                        collection.Add(e);
                                    }
                                }
                            }
                        }
                    }
                    List<Element> screedCollection = new List<Element>();
                    TaskDialog td = new TaskDialog("Screed");
                    td.MainInstruction = "Do you want to select other floor elements as screed?";
                    td.CommonButtons = TaskDialogCommonButtons.No | TaskDialogCommonButtons.Yes;
                    td.DefaultButton = TaskDialogResult.No;
                    // Screed is optional: answering No leaves screedCollection empty, and no
                    // screed floor entry is written.
                    if (td.Show() == TaskDialogResult.Yes)
                    {
                        Selection sel = commandData.Application.ActiveUIDocument.Selection;
                        // Any exception from the screed pick, cancelling included, is swallowed.
                        // The export then goes on with the screed elements gathered before the
                        // exception.
                        try
                        {
                            IList<Reference> selectedObjects = sel.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.Element, new BeamSystemAndFloorFilter(), "Please select screed elements to export.");
                            if (selectedObjects.Count > 0)
                            {
                                foreach (Reference re in selectedObjects)
                                {
                                    Element e = commandData.Application.ActiveUIDocument.Document.GetElement(re.ElementId);
                                    if (e != null)
                                    {
                                        if (e is Floor)
                                        {
                                            screedCollection.Add(e);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex) { }
                    }
                    // With no floors there is nothing to export, and the save dialog is never
                    // shown.
                    if (collection.Count > 0)
                    {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.AddExtension = true;
                        sfd.DefaultExt = "xml";
                        // The default file name is the document title with .rvt replaced by .xml.
                        // A title without .rvt is kept as it is, and AddExtension supplies the
                        // extension.
                        sfd.FileName = commandData.Application.ActiveUIDocument.Document.Title.Replace(".rvt", ".xml");
                        sfd.Filter = "Xml files (*.xml)|*.xml|All files (*.*)|*.*";
                        sfd.FilterIndex = 0;
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            // These defaults apply when the INI file cannot be opened or lacks a
                            // key: shared coordinates on, and an empty version, so the Layoutplan
                            // keeps its own version string.
                            bool sharedCoordinates = true;
                            string version = "";
                            xx_IniEdit iniDoc = new xx_IniEdit(Utilities.GetFileName(CreateFloorPartsCmd.IZENRIRELREVITINI));
                            iniDoc.FlushBuffer();
                            if (iniDoc.Open())
                            {
                                version = iniDoc.GetString("[XmlExport]Version", true);
                                bool? useSharedCoordinates = iniDoc.GetBool("[XmlExport]UseSharedCoordinates", false);
                                // A missing UseSharedCoordinates entry yields null, which keeps
                                // the default of true.
                                if (useSharedCoordinates.HasValue) sharedCoordinates = useSharedCoordinates.Value;
                                iniDoc.Close();
                            }
                            ILayoutplan xml = null;
                            xml = Activator.CreateInstance(typeof(Layoutplan)) as ILayoutplan;
                            if (!String.IsNullOrEmpty(version))
                            {
                                xml.VersionString = version;
                            }
                            xml.AddProjectData("Revit project", commandData.View.Document.ActiveProjectLocation.Document.PathName);
                            // The project-location transform maps internal coordinates to shared
                            // ones, and origin and north are taken from it whatever the
                            // shared-coordinates setting. Example: an offset of 1000 ft east, none
                            // north or up, and no rotation give an origin of 304800;0;0 and a
                            // north of 0;1;0.
                            Transform trans = GetProjectLocationTransform(commandData.Application.ActiveUIDocument.Document);
                            XYZ projectOrigin = trans.OfPoint(XYZ.Zero);
                            XYZ projectNorth = trans.OfVector(XYZ.BasisY);
                            // Origin components are scaled to millimetres, but north is a
                            // direction and stays unscaled. XmlConvert writes each number
                            // culture-independently, and the parts are joined by semicolons.
                            string p_Origin = XmlConvert.ToString(projectOrigin.X * FEETTOMM) + ";" + XmlConvert.ToString(projectOrigin.Y * FEETTOMM) + ";" + XmlConvert.ToString(projectOrigin.Z * FEETTOMM);
                            string p_North = XmlConvert.ToString(projectNorth.X) + ";" + XmlConvert.ToString(projectNorth.Y) + ";" + XmlConvert.ToString(projectNorth.Z);
                            xml.AddProjectData("Project Origin", p_Origin);
                            xml.AddProjectData("Project North", p_North);
                            List<ElementId> selectedView = new List<ElementId>();
                            selectedView.Add(commandData.Application.ActiveUIDocument.Document.ActiveView.Id);
                            // The active view is exported as a DWG in millimetres with the same
                            // shared-coordinates choice as the XML points, so both files use one
                            // coordinate system.
                            DWGExportOptions dwgOptions = new DWGExportOptions();
                            dwgOptions.ExportingAreas = false;
                            dwgOptions.ExportOfSolids = SolidGeometry.ACIS;
                            dwgOptions.FileVersion = ACADVersion.R2010;
                            dwgOptions.TargetUnit = ExportUnit.Millimeter;
                            dwgOptions.SharedCoords = sharedCoordinates;
                            dwgOptions.PropOverrides = PropOverrideMode.ByEntity;
                            dwgOptions.MergedViews = false;
                            dwgOptions.LineScaling = LineScaling.ModelSpace;
                            // The DWG goes into the folder chosen for the XML and is named after
                            // the document title.
                            string path = Path.GetDirectoryName(sfd.FileName);
                            string fileName = commandData.Application.ActiveUIDocument.Document.Title.Replace(".rvt", ".dwg");
                            // Appends .dwg when the title had no .rvt to replace, so Office
                            // becomes Office.dwg. Titles of four characters or fewer are left
                            // unchanged.
                            if (fileName.Length > 4 && fileName.Substring(fileName.Length - 4, 4) != ".dwg") fileName += ".dwg";
                            // The DWG path is recorded as Revit XRef project data only when Export
                            // reports success.
                            if (commandData.Application.ActiveUIDocument.Document.Export(path, fileName, selectedView, dwgOptions))
                            {
                                string xrefPath = Path.Combine(path, fileName);
                                xml.AddProjectData("Revit XRef", xrefPath);
                            }
                            // All selected floors become areas of this one floor entry. Its Name
                            // is set from each floor's level in turn, so it ends up with the level
                            // of the last floor that has one.
                            IFloor floor = xml.AddFloor("Floor", "Revit Floor");
                            foreach (Element element in collection)
                            {
                                Floor f = element as Floor;
                                if (f != null)
                                {
                                    Element level = commandData.Application.ActiveUIDocument.Document.GetElement(f.LevelId);
                                    if (level != null)
                                    {
                                        Level l = level as Level;
                                        if (l != null)
                                        {
                                            floor.Name = l.Name;
                                        }
                                    }
                                    // The area is keyed by the element's Mark parameter. If
                                    // several parameters are named Mark the last one wins, and
                                    // with none the key stays empty.
                                    string areaMark = "";
                                    foreach (Parameter param in element.Parameters)
                                    {
                                        if (param.Definition.Name == "Mark")
                                        {
                                            areaMark = param.AsString();
                                        }
                                    }
                                    IArea area = floor.AddArea(areaMark, "Revit Area");
                                    foreach (Parameter param in f.Parameters)
                                    {
                                        // Only shared parameters with these exact names are read.
                                        // Non-shared parameters of the same name are ignored, and
                                        // other names change nothing.
                                        if (param.IsShared)
                                        {
                                            switch (param.Definition.Name)
                                            {
                                                case "FloorType":
                                                    area.Type = param.AsString();
                                                    break;
                                                case "Thickness":
                                                    // Thickness and Width are lengths in feet and are
                                                    // stored in millimetres; FloorType is copied as
                                                    // text.
                                                    area.FloorThickness = param.AsDouble() * FEETTOMM;
                                                    break;
                                                case "Width":
                                                    area.SlabWidth = param.AsDouble() * FEETTOMM;
                                                    break;
                                                // The Angle parameter, in radians, turns the X axis
                                                // about the origin to give the layout direction.
                                                // With shared coordinates both ends of that unit
                                                // vector are transformed and then subtracted, so the
                                                // project translation cancels and only the project
                                                // rotation is added. Example: an angle of π/2 with
                                                // no project rotation gives the direction 0, 1, 0.
                                                case "Angle":
                                                    Transform rotate = Transform.CreateRotationAtPoint(XYZ.BasisZ, param.AsDouble(), XYZ.Zero);
                                                    XYZ firstPoint = XYZ.Zero;
                                                    XYZ secondPoint = rotate.OfPoint(XYZ.BasisX);
                                                    if (sharedCoordinates)
                                                    {
                                                        secondPoint = TransformToSharedCoordinates(secondPoint, commandData.Application.ActiveUIDocument.Document);
                                                        firstPoint = TransformToSharedCoordinates(XYZ.Zero, commandData.Application.ActiveUIDocument.Document);
                                                    }
                                                    area.SetDirection(secondPoint.X - firstPoint.X, secondPoint.Y - firstPoint.Y, 0.0);
                                                    break;
                                                case "LayoutSide":
                                                    // Integer codes 0 to 3 pick the layout side; any
                                                    // other value leaves the area's side as it was.
                                                    switch (param.AsInteger())
                                                    {
                                                        case 0: // kLayoutSideLeftToRight
                                                            area.SetLayoutSideLeftToRight();
                                                            break;
                                                        case 1: // kLayoutSideRightToLeft
                                                            area.SetLayoutSideRightToLeft();
                                                            break;
                                                        case 2: // kLayoutSideMiddle
                                                            area.SetLayoutSideMiddle();
                                                            break;
                                                        case 3: // kLayoutSidePlateInTheMiddle
                                                            area.SetLayoutSideMiddlePlate();
                                                            break;
                                                    }
                                                    break;
                                            }

                                        }
                                    }
                                    // The outer loop fills buitenContour and each hole becomes one
                                    // list in sparingen. A floor with no usable solid yields
                                    // neither, and its area gets no points.
                                    List<XYZ> buitenContour = new List<XYZ>();
                                    List<List<XYZ>> sparingen = new List<List<XYZ>>();
                                    if (f != null)
                                    {
                                        GetContoursFromFloor(f, out buitenContour, out sparingen);
                                    }
                                    if (buitenContour.Count > 0)
                                    {
                                        foreach (XYZ p in buitenContour)
                                        {
                                            XYZ p2 = p;
                                            if (sharedCoordinates)
                                            {
                                                p2 = TransformToSharedCoordinates(p, commandData.Application.ActiveUIDocument.Document);
                                            }
                                            // Each point is moved to shared coordinates when that
                                            // setting is on, then every component, height
                                            // included, is scaled to millimetres.
                                            area.AddContourPoint(p2.X * FEETTOMM, p2.Y * FEETTOMM, p2.Z * FEETTOMM);
                                        }
                                    }
                                    // Each hole becomes a Recess with its points in loop order,
                                    // converted the same way as the outer contour.
                                    foreach (List<XYZ> ps in sparingen)
                                    {
                                        Recess sparing = new Recess();
                                        foreach (XYZ p in ps)
                                        {
                                            XYZ p2 = p;
                                            if (sharedCoordinates)
                                            {
                                                p2 = TransformToSharedCoordinates(p, commandData.Application.ActiveUIDocument.Document);
                                            }
                                            sparing.AddPoint(p2.X * FEETTOMM, p2.Y * FEETTOMM, p2.Z * FEETTOMM);
                                        }
                                        area.Recesses.Add(sparing);
                                    }
                                }
                            }
                            // Screed elements go into a separate floor entry and get only a Mark,
                            // a thickness and contours; their shared parameters are not read.
                            if (screedCollection.Count > 0)
                            {
                                IFloor floorScreed = xml.AddFloor("Screed", "Screed Toppings");
                                foreach (Element element in screedCollection)
                                {
                                    Floor f = element as Floor;
                                    string areaMark = "";
                                    foreach (Parameter param in element.Parameters)
                                    {
                                        if (param.Definition.Name == "Mark")
                                        {
                                            areaMark = param.AsString();
                                        }
                                    }
                                    IArea areaScreed = floorScreed.AddArea(areaMark, "Screed Area");
                                    // Unlike the main floors, whose thickness comes from a shared
                                    // parameter, screed thickness is taken from the floor type's
                                    // layers and is already in millimetres.
                                    double floorCoreThickness = GetFloorCoreThickness(f);
                                    areaScreed.FloorThickness = floorCoreThickness;
                                    List<XYZ> buitenContour = new List<XYZ>();
                                    List<List<XYZ>> sparingen = new List<List<XYZ>>();
                                    if (f != null)
                                    {
                                        GetContoursFromFloor(f, out buitenContour, out sparingen);
                                    }
                                    if (buitenContour.Count > 0)
                                    {
                                        foreach (XYZ p in buitenContour)
                                        {
                                            XYZ p2 = p;
                                            if (sharedCoordinates)
                                            {
                                                p2 = TransformToSharedCoordinates(p, commandData.Application.ActiveUIDocument.Document);
                                            }
                                            areaScreed.AddContourPoint(p2.X * FEETTOMM, p2.Y * FEETTOMM, p2.Z * FEETTOMM);
                                        }
                                    }
                                    foreach (List<XYZ> ps in sparingen)
                                    {
                                        Recess sparing = new Recess();
                                        foreach (XYZ p in ps)
                                        {
                                            XYZ p2 = p;
                                            if (sharedCoordinates)
                                            {
                                                p2 = TransformToSharedCoordinates(p, commandData.Application.ActiveUIDocument.Document);
                                            }
                                            sparing.AddPoint(p2.X * FEETTOMM, p2.Y * FEETTOMM, p2.Z * FEETTOMM);
                                        }
                                        areaScreed.Recesses.Add(sparing);
                                    }
                                }
                            }
                            // The XML is written only after all floors and screed have been added.
                            // An exception before this point leaves no XML file, although the DWG
                            // may already exist.
                            xml.Write(sfd.FileName);
                            Utilities.SetPartsVisibility(commandData, visible);
                        }
                    }
                    }
                    finally
                    {
                        // Runs on every path out of the inner try, including cancelled picks and
                        // failed exports, so the view gets back its earlier parts setting.
                        Utilities.SetPartsVisibility(commandData, visible);
                    }
                }
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                MessageBox.Show(ex.Message);
                return Result.Failed;
            }
        }
        /// <summary>
        /// Splits a beam system's profile into an outer contour and holes by walking its curves in
        /// order and joining their tessellated points. A run of connected curves is closed off when
        /// the next curve starts more than EPSILON from the last collected point, or at the last
        /// curve, whose points are added to the run first. Points are appended as tessellated, so
        /// shared corners appear twice: four connected lines yield one outer contour of eight
        /// points.
        /// </summary>
        public void GetContoursFromBeamSystem(BeamSystem bs, out List<XYZ> buitenContour, out List<List<XYZ>> sparingen)
        {
            int numCurves = bs.Profile.Size;
            int c = 0;
            List<XYZ> contour = new List<XYZ>();
            buitenContour = new List<XYZ>();
            sparingen = new List<List<XYZ>>();
            foreach (Curve curve in bs.Profile)
            {
                List<XYZ> tp = curve.Tessellate() as List<XYZ>;
                if (tp.Count > 0)
                {
                    XYZ start = tp[0];
                    bool lastIteration = (c == numCurves - 1);
                    if (lastIteration || (contour.Count > 0 && start.DistanceTo(contour[contour.Count - 1]) > EPSILON))
                    {
                        // A run closed before the last curve is outer only when IsOn returns true
                        // for the next curve's start, and several outer runs are appended into one
                        // list. On the last curve the run is outer only if no outer contour was
                        // found yet; otherwise it becomes a hole.
                        bool isBuitenContour = (buitenContour.Count == 0);
                        if (lastIteration)
                        {
                            foreach (XYZ p in tp)
                            {
                                contour.Add(p);
                            }
                        }
                        else
                        {
                            xx_GePolygon polCont = new xx_GePolygon();
                            foreach (XYZ p in contour)
                            {
                                polCont.AddPolyPoint(new xx_GePoint3d(p.X, p.Y, p.Z));
                            }
                            isBuitenContour = polCont.IsOn(new xx_GePoint3d(start.X, start.Y, start.Z));
                        }
                        if (isBuitenContour)
                        {
                            foreach (XYZ p in contour)
                            {
                                buitenContour.Add(p);
                            }
                        }
                        else
                        {
                            List<XYZ> sparing = new List<XYZ>();
                            foreach (XYZ p in contour)
                            {
                                sparing.Add(p);
                            }
                            sparingen.Add(sparing);
                        }
                        // The run is cleared before the current curve's points start the next one.
                        contour.Clear();
                    }
                    foreach (XYZ p in tp)
                    {
                        contour.Add(p);
                    }
                }
                c++;
            }
        }

        /// <summary>
        /// Returns the floor type's structural thickness in millimetres. This is the width of the
        /// structural-material layer when its index is in range and the width is non-zero,
        /// otherwise the sum of all core layers. Example: no structural layer and core layers of
        /// 0.5 ft and 0.25 ft give 0.75 ft, which is 228.6 mm. A type without a compound structure
        /// gives 0.
        /// </summary>
        public static double GetFloorCoreThickness(Floor f)
        {
            double result = 0;
            CompoundStructure cs = f.FloorType.GetCompoundStructure();
            if (cs != null)
            {
                int structIndex = cs.StructuralMaterialIndex;
                if (structIndex >= 0 && structIndex < cs.LayerCount)
                {
                    result = cs.GetLayerWidth(structIndex);
                }
                if (result == 0)
                {
                    for (int i = 0; i < cs.LayerCount; i++)
                    {
                        if (cs.IsCoreLayer(i))
                        {
                            result += cs.GetLayerWidth(i);
                        }
                    }
                }
            }
            return result * FEETTOMM;
        }

        /// <summary>
        /// Reads the floor's geometry, takes the first face of each solid, and turns every edge
        /// loop of that face into a polygon. The loop with the largest xx_GePolygon area becomes
        /// buitenContour, and all other loops become sparingen. The outputs are reset for each
        /// solid, so with several solids only the last one's loops are returned, and with none both
        /// stay empty.
        /// </summary>
        public static void GetContoursFromFloor(Floor f, out List<XYZ> buitenContour, out List<List<XYZ>> sparingen)
        {
            buitenContour = new List<XYZ>();
            sparingen = new List<List<XYZ>>();
            Options opt = f.Document.Application.Create.NewGeometryOptions();
            GeometryElement ge = f.get_Geometry(opt);
            foreach (GeometryObject go in ge)
            {
                Solid solid = go as Solid;
                if (solid != null)
                {
                    Face fc = solid.Faces[0];
                    int numFaces = fc.EdgeLoops.Size;
                    int c = 0;
                    List<XYZ> loop = new List<XYZ>();
                    List<xx_GePolygon> listPoly = new List<xx_GePolygon>();
                    int indexBuitenContour = -1;
                    double areaMax = 0;
                    buitenContour = new List<XYZ>();
                    sparingen = new List<List<XYZ>>();
                    foreach (EdgeArray ea in fc.EdgeLoops)
                    {
                        List<XYZ> contour = new List<XYZ>();
                        foreach (Edge edge in ea)
                        {
                            List<XYZ> tp = edge.Tessellate() as List<XYZ>;
                            foreach (XYZ point in tp)
                            {
                                // Neighbouring edges share end points, so a point within EPSILON
                                // of the previous one is dropped and each corner is kept once.
                                // Example: edges (0,0)-(1,0) and (1,0)-(1,1) give three points,
                                // not four.
                                if (contour.Count == 0 || contour.Last().DistanceTo(point) > EPSILON)
                                {
                                    contour.Add(point);
                                }
                            }
                        }
                        if (contour.Count > 0)
                        {
                            xx_GePolygon polCont = new xx_GePolygon();
                            foreach (XYZ p in contour)
                            {
                                polCont.AddPolyPoint(new xx_GePoint3d(p.X, p.Y, p.Z));
                            }
                            listPoly.Add(polCont);
                            double area = polCont.Area();
                            // Only an area above zero can win, and the first of several equal
                            // largest areas is kept. If no loop has a positive area,
                            // indexBuitenContour stays -1 and the solid adds no contour or holes.
                            if (area > areaMax)
                            {
                                areaMax = area;
                                indexBuitenContour = listPoly.Count - 1;
                            }
                        }
                        c++;
                    }
                    if (indexBuitenContour > -1)
                    {
                        for (int i = 0; i < listPoly.Count; i++)
                        {
                            if (i == indexBuitenContour)
                            {
                                foreach (xx_GePoint3d p in listPoly[i])
                                {
                                    buitenContour.Add(new XYZ(p.X, p.Y, p.Z));
                                }
                            }
                            else
                            {
                                List<XYZ> sparing = new List<XYZ>();
                                foreach (xx_GePoint3d p in listPoly[i])
                                {
                                    sparing.Add(new XYZ(p.X, p.Y, p.Z));
                                }
                                sparingen.Add(sparing);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a point from Revit's internal coordinates into shared coordinates, rebuilding the
        /// project-location transform on each call.
        /// </summary>
        public XYZ TransformToSharedCoordinates(XYZ p, Document doc)
        {
            Transform projectLocationTransform = GetProjectLocationTransform(doc);
            return projectLocationTransform.OfPoint(p);
        }

        /// <summary>
        /// Builds the internal-to-shared transform from the active project location's position at
        /// the internal origin. It rotates about Z by the position's angle around the origin, then
        /// translates by the east-west, north-south and elevation offsets. Multiply applies the
        /// right-hand transform first, so points are rotated and then shifted. Example: angle π/2
        /// and offset 10, 0, 0 send the point 1, 0, 0 to 10, 1, 0.
        /// </summary>
        private Transform GetProjectLocationTransform(Document doc)
        {
            ProjectPosition projectPosition = doc.ActiveProjectLocation.GetProjectPosition(XYZ.Zero);

            Transform translation = Transform.CreateTranslation(new XYZ(
                projectPosition.EastWest,
                projectPosition.NorthSouth,
                projectPosition.Elevation));
            Transform rotation = Transform.CreateRotationAtPoint(
                XYZ.BasisZ, projectPosition.Angle, XYZ.Zero);

            return translation.Multiply(rotation);
        }
    }
}
