/*
 * Adds parts to selected Revit floors and cuts them into slab strips. Execute gathers floors from
 * the current selection or from an interactive pick and hands them to CreateFloorParts, which
 * works on one floor at a time. For each floor a RevitFloorContourUi dialog collects manufacturer,
 * type, width, thickness, layout side and direction; it is seeded with the previous floor's
 * answers and, when there are several floors, with the other floors' outlines. The contour is
 * moved into a local frame whose Y axis follows the chosen direction, and lines spaced across its
 * X extent divide the structural part into strips. The strips are then cut by channel profiles,
 * optionally excluded, and cut again by cross-section lines, after which the choices are written
 * to the floor's shared parameters, each stage in its own transaction.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
#endregion

namespace ZenriRel.Revit
{
  /// <summary>
  /// Add Parts to Floors
  /// </summary>
  [Transaction(TransactionMode.Manual)]
  [Journaling(JournalingMode.NoCommandData)]
  public class CreateFloorPartsCmd : IExternalCommand
  {
    public const string IZENRIRELREVITAPPNAME = "ZenriRel.Revit";

    public static string IZENRIRELREVITINI = "ZenriRel.Revit.ini";
    public static string CATALOGSDIR = "Catalogs";

    // Constants
    public static double FEETTOMM = 304.8;           // Number of mm in 1 foot
    public static double SMALLEPSILON = 0.000001;    // Small value used to compare equalty

    //===========================================================================================================
    //===========================================================================================================
    public enum LayoutSide
    {
      /// <summary>
      /// The numeric values matter: CreateFloorParts writes the chosen member as an int into the
      /// floor's shared LayoutSide parameter, so kLeftToRight is stored as 0 and kMiddlePlate as 3.
      /// </summary>
      kLeftToRight = 0,
      kRightToLeft = 1,
      kMiddle      = 2,
      kMiddlePlate = 3
    }
    //===========================================================================================================
    //===========================================================================================================
    //===========================================================================================================
    //===========================================================================================================
    /// <summary>
    /// Implement this method as an external command for Revit.
    /// </summary>
    /// <param name="commandData">An object that is passed to the external application 
    /// which contains data related to the command, 
    /// such as the application object and active view.</param>
    /// <param name="message">A message that can be set by the external application 
    /// which will be displayed if a failure or cancellation is returned by 
    /// the external command.</param>
    /// <param name="elements">A set of elements to which the external application 
    /// can add elements that are to be highlighted in case of failure or cancellation.</param>
    /// <returns>Return the status of the external command. 
    /// A result of Succeeded means that the API external method functioned as expected. 
    /// Cancelled can be used to signify that the user cancelled the external operation 
    /// at some point. Failure should be returned if the application is unable to proceed with
    /// the operation.</returns>
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      // Never changed below, so the command reports Succeeded even when the user cancels the pick
      // or the dialog.
      Result result = Result.Succeeded;
      // Nothing at all is done unless Utilities.preCommand returns true.
      if (Utilities.preCommand())
      {
        Document doc = commandData.Application.ActiveUIDocument.Document;

        // Elements in the current selection that are not Floor instances are dropped, so a mixed
        // selection still yields just its floors.
        List<Element> floors = new List<Element>();
        foreach (ElementId id in commandData.Application.ActiveUIDocument.Selection.GetElementIds())
        {
          Element element = commandData.Application.ActiveUIDocument.Document.GetElement(id);
          if (element != null)
          {
            Floor floor = element as Floor;
            if (floor != null)
              floors.Add(floor);     // Floor is already selected
          }
        }

        // Only when the existing selection holds no floor is the user asked to pick. Parts
        // visibility is first switched to show original elements only, so the floors themselves
        // are displayed rather than their parts.
        if (floors.Count == 0)
        {
          Utilities.SetPartsVisibility(commandData, PartsVisibility.ShowOriginalOnly);
          Selection sel = commandData.Application.ActiveUIDocument.Selection;
          IList<Reference> pickedRefs = null;
          // PickObjects throws when the user cancels the pick; the exception is swallowed,
          // pickedRefs stays null and the command ends quietly without touching the model.
          try
          {
            pickedRefs = sel.PickObjects(ObjectType.Element, new BeamSystemAndFloorFilter(), "Please select Floors to genereate Concrete Slabs.");
          }
          catch (System.Exception)
          {
             // OK, canceled
          }
          if (pickedRefs != null  &&  pickedRefs.Count > 0)
          {
            foreach (Reference reference in pickedRefs)
            {
              Element element = doc.GetElement(reference.ElementId);
              if (element != null)
              {
                Floor floor = element as Floor;
                if (floor != null)
                  floors.Add(floor);       // Floor is already selected
              }
            }
          }
        }

        // With no floor selected or picked, CreateFloorParts is never called.
        if (floors.Count > 0)
          CreateFloorParts(floors, commandData);
      }

      return result;
    }
    //===========================================================================================================
    //===========================================================================================================
    //===========================================================================================================
    //===========================================================================================================
    /// <summary>
    /// Ask for the slab layout of each floor and split the floor into parts,
    /// channels and cross sections accordingly.
    /// </summary>
    /// <param name="floors">Floors.</param>
    /// <param name="commandData">Command data.</param>
    public void CreateFloorParts(List<Element> floors, ExternalCommandData commandData)
    {
      // Project parameters are created at most once per command run, and only after the first
      // floor whose dialog is accepted, so cancelling on the first floor adds nothing to the
      // project.
      bool alreadyCreatedProjectParameter = false;

      // These four values carry the last accepted dialog answers from one floor to the next so the
      // dialog opens pre-filled; only the manufacturer is also persisted in the ini file.
      string oldType = "";
      string oldMan  = "";
      string oldWidth = "";
      string oldThickness = "";

      // The ini file is read once before the loop for LastManufacturer; a missing or empty value
      // becomes an empty string.
      melrorio.Settings.Legacy.xx_IniEdit ini = new melrorio.Settings.Legacy.xx_IniEdit(Utilities.GetFileName(IZENRIRELREVITINI));
      ini.FlushBuffer();
      if (ini.Open())
      {
        oldMan = ini.GetString("LastManufacturer", false);
        if (string.IsNullOrEmpty(oldMan))
          oldMan = "";

        ini.Close();
      }

      Document doc = commandData.Application.ActiveUIDocument.Document;
      // Floors are processed in list order; cancelling the dialog for any floor breaks out of the
      // loop, so the floors after it are skipped.
      for (int i = 0; i < floors.Count; i++)
      {
        Floor floor = floors[i] as Floor;
        if (floor != null)
        {
          List<XYZ> contour = new List<XYZ>();
          List<List<XYZ>> recesses = new List<List<XYZ>>();
          double coreThickness = Command.GetFloorCoreThickness(floor);
          Command.GetContoursFromFloor(floor, out contour, out recesses);
          double angle = floor.SpanDirectionAngle;

          RevitFloorContourUi frmRevitFloorContour = new RevitFloorContourUi();
          frmRevitFloorContour.Contour = contour;
          frmRevitFloorContour.Recesses = recesses;
          frmRevitFloorContour.SelectedManufacturer = oldMan;
          frmRevitFloorContour.SelectedType = oldType;
          frmRevitFloorContour.SelectedThickness = oldThickness;
          frmRevitFloorContour.SelectedWidth = oldWidth;
          // With more than one floor, every other floor's outer contour and each of its recesses
          // are appended as separate entries to one flat OtherContours list shown with the current
          // floor.
          if (floors.Count > 1)
          {
            if (frmRevitFloorContour.OtherContours == null)
              frmRevitFloorContour.OtherContours = new List<List<XYZ>>();

            for (int j = 0; j < floors.Count; j++)
            {
              if (j != i)
              {
                List<XYZ> otherContour = new List<XYZ>();
                List<List<XYZ>> otherRecesses = new List<List<XYZ>>();
                Floor otherFloor = floors[j] as Floor;
                if (otherFloor != null)
                {
                  Command.GetContoursFromFloor(otherFloor, out otherContour, out otherRecesses);
                  frmRevitFloorContour.OtherContours.Add(otherContour);
                  foreach (List<XYZ> otherRecess in otherRecesses)
                    frmRevitFloorContour.OtherContours.Add(otherRecess);
                }
              }
            }
          }
          // The dialog's direction is the floor's span direction turned by a quarter turn; for
          // example a span angle of 0 opens the dialog at PI/2 radians.
          frmRevitFloorContour.DirectionAngle = Math.PI / 2.0 + angle;
          frmRevitFloorContour.SelectedDirection = LayoutSide.kLeftToRight;
          frmRevitFloorContour.FloorCoreThickness = coreThickness;
          // Any result other than OK leads to the else branch, which breaks the floor loop.
          if (frmRevitFloorContour.ShowDialog() == DialogResult.OK)
          {
            if (!alreadyCreatedProjectParameter)
            {
              ParameterUtilities.CreateProjectParameters(commandData.Application.Application, doc);
              alreadyCreatedProjectParameter = true;
            }

            // The minimum width is in millimetres, 300 by default, and is re-read from the ini
            // MinWidth key for every accepted floor; it is used below to leave out channels near
            // the contour's ends.
            double minWidth = 300;
            if (ini.Open())
            {
              double? inimin = ini.GetDouble("MinWidth", true);
              ini.Close();
              if (inimin != null)
                minWidth = (double)inimin;
            }
            LayoutSide selDir = frmRevitFloorContour.SelectedDirection;
            double dirAngle = frmRevitFloorContour.DirectionAngle;
            oldType = frmRevitFloorContour.SelectedType;
            // The ini file is rewritten only when the chosen manufacturer differs from the
            // remembered one.
            if (oldMan != frmRevitFloorContour.SelectedManufacturer)
            {
              oldMan = frmRevitFloorContour.SelectedManufacturer;
              if (ini.Open())
              {
                ini.WriteString("LastManufacturer", oldMan);
                ini.Close();
              }
            }
            oldWidth = frmRevitFloorContour.SelectedWidth;
            oldThickness = frmRevitFloorContour.SelectedThickness;

            // Width and thickness come from the dialog as strings in millimetres and are converted
            // to feet, the model's internal length unit, where they are used.
            double width = 1200;
            double thickness = 0;
            double.TryParse(oldWidth, out width);
            double.TryParse(oldThickness, out thickness);

            // Create a plane on the first point of the base curve. Use this point as the origin of the plane.
            Plane geomPlane = Plane.CreateByNormalAndOrigin(XYZ.BasisZ, contour[0]);

            // Get points
            XYZ p1 = XYZ.Zero;
            XYZ p2 = XYZ.Zero;
            XYZ p3 = XYZ.Zero;
            // Three points define the floor's plane: p1 is the first contour point, p2 the next
            // entry that is not the same object as p1, and p3 the first later point whose
            // direction from p2 is not almost equal to the p1 to p2 direction, so the three are
            // not lined up in that direction.
            if (contour.Count > 2)
            {
              p1 = contour[0];
              int j = 1;
              bool done = false;
              for (; j < contour.Count && !done; j++)
                if (!ReferenceEquals(contour[j], p1))
                {
                  p2 = contour[j];
                  done = true;
                }

              // The second loop goes on from the index where the first stopped, so p3 is always
              // taken after p2 in the contour.
              XYZ xVec = p2 - p1;
              xVec = xVec.Normalize();

              done = false;
              for (; j < contour.Count && !done; j++)
              {
                XYZ yVec = contour[j] - p2;
                yVec = yVec.Normalize();
                if (!yVec.IsZeroLength() && !yVec.IsAlmostEqualTo(xVec, 0.0001))
                {
                  p3 = contour[j];
                  done = true;
                }
              }
            }
            // This plane replaces the horizontal one made above, so a sloped floor gets its true
            // plane and normal.
            geomPlane = Plane.CreateByThreePoints(p1, p2, p3);

            // The layout direction is the Y axis rotated about Z by dirAngle; for dirAngle = PI/2
            // this gives (-1, 0, 0).
            XYZ rot = Transform.CreateRotationAtPoint(XYZ.BasisZ, dirAngle, XYZ.Zero).OfVector(XYZ.BasisY).Normalize();
            XYZ projectedOrigin = XYZ.Zero;
            XYZ other = XYZ.Zero + rot;
            // Both ends of the direction vector are projected along -Z onto the floor plane, so
            // the resulting rot lies in that plane and follows its slope while keeping the same
            // plan direction.
            projectedOrigin = Utilities.ProjectOnto(geomPlane, projectedOrigin, -XYZ.BasisZ);
            other = Utilities.ProjectOnto(geomPlane, other, -XYZ.BasisZ);
            rot = (other - projectedOrigin).Normalize();

            // Local frame at the first contour point: Y runs along the layout direction, Z points
            // opposite the plane normal, and X = rot × (-normal) is perpendicular to both, so
            // strips laid out along X run parallel to Y.
            Transform tUcs = Transform.Identity;
            tUcs.BasisZ = -geomPlane.Normal;
            tUcs.BasisY = rot;
            tUcs.BasisX = rot.CrossProduct(-geomPlane.Normal);
            tUcs.Origin = contour[0];

            // The contour is mapped into the local frame through the inverse transform so that its
            // extents can be read as plain X and Y ranges.
            List<XYZ> pts = Utilities.GetTransformedPoints(contour, tUcs.Inverse);
            // Bounding box of the contour in local coordinates; the division positions below lie
            // along X and the cross-section positions along Y.
            double minX = double.MaxValue;
            double maxX = double.MinValue;
            double minY = double.MaxValue;
            double maxY = double.MinValue;
            foreach (XYZ p in pts)
            {
              if (p.X > maxX)
              {
                maxX = p.X;
              }
              if (p.X < minX)
              {
                minX = p.X;
              }
              if (p.Y > maxY)
              {
                maxY = p.Y;
              }
              if (p.Y < minY)
              {
                minY = p.Y;
              }
            }

            List<Curve> divCurves = new List<Curve>();
            // Division lines overshoot the contour by its full Y height on each side so they cut
            // right through it; with minY = 0 and maxY = 10 they run from -10 to 20.
            double maxLeft = minY - Math.Abs(maxY - minY);
            double maxRight = maxY + Math.Abs(maxY - minY);
            // Spacing between strips in feet; a width of 1200 mm gives 1200 / 304.8 ≈ 3.937 feet.
            double interdistance = width / FEETTOMM;
            // The returned values are local X positions of the division lines between minX and
            // maxX, spaced by interdistance according to the chosen layout side.
            List<double> axis = Utilities.CalculateDivideDistances(minX, maxX, interdistance, selDir);
            foreach (double a in axis)
            {
              // Each line is built in local coordinates at height 0 and then mapped back into
              // model coordinates with tUcs.
              Line line = Line.CreateBound(new XYZ(a, maxLeft, 0), new XYZ(a, maxRight, 0));
              divCurves.Add(line.CreateTransformed(tUcs));
            }

            List<ElementId> floorIds = new List<ElementId>();
            floorIds.Add(floor.Id);
            bool valid = true;
            // When the floor cannot take parts, existing parts are the case handled here: the user
            // may delete them in a separate transaction, after which validity is checked again;
            // without existing parts, or after Cancel, the floor is skipped.
            if (!PartUtils.AreElementsValidForCreateParts(doc, floorIds))
            {
              valid = false;
              // floor has part
              ICollection<ElementId> parts = PartUtils.GetAssociatedParts(doc, floor.Id, true, false);
              // Only parts made directly from the floor are counted here, as the last two
              // arguments of GetAssociatedParts ask.
              if (parts.Count > 0)
              {
                if (MessageBox.Show("Floor is already split in parts.\nDelete them?"
                                    , "Warning"
                                    , MessageBoxButtons.OKCancel
                                    , MessageBoxIcon.Warning) == DialogResult.OK)
                {
                  Transaction trans = new Transaction(doc, "Delete Parts");
                  try
                  {
                    trans.Start();
                    foreach (var part in parts)
                    {
                      ElementId elemId = part;
                      if (elemId != null)
                        doc.Delete(elemId);
                    }
                    trans.Commit();
                  }
                  catch (Exception e)
                  {
                    MessageBox.Show(e.Message);
                  }
                  finally
                  {
                    trans.Dispose();
                  }

                  valid = PartUtils.AreElementsValidForCreateParts(doc, floorIds);
                }
              }
            }
            // Each remaining step runs in its own transaction; the finally block disposes only the
            // transaction last assigned to trans, and the Excluding and Cross Section transactions
            // dispose themselves through using.
            if (valid)
            {
              Transaction trans = new Transaction(doc, "Create Parts");
              try
              {
                // Regenerate runs before the commit so the new parts exist in the model when
                // GetAssociatedParts is called right after.
                trans.Start();
                PartUtils.CreateParts(doc, floorIds);
                doc.Regenerate();
                trans.Commit();

                // The floor's layer parts are reduced to the one structural layer;
                // reduceAxisMaxHeight sums the widths of the layers after that layer and is added
                // to the channel profiles' height later.
                ICollection<ElementId> parts = PartUtils.GetAssociatedParts(doc, floor.Id, true, false);
                double reduceAxisMaxHeight = 0;
                if (parts.Count > 1)
                {
                  // Remove non-structural layers from collection of parts
                  List<ElementId> layersToRemove = new List<ElementId>();
                  // Parts are matched to compound layers by counting only layers of non-zero
                  // width, with ip as the part index.
                  CompoundStructure hostComp = floor.FloorType.GetCompoundStructure();
                  int struLayIndex = hostComp.StructuralMaterialIndex;
                  // When the type has no usable structural material layer, core layers are kept
                  // instead and the height offset stops at the last core layer.
                  if (!(struLayIndex >= 0 && struLayIndex < hostComp.LayerCount && hostComp.GetLayerWidth(struLayIndex) > 0))
                  {
                    {
                      int ip = 0;
                      // Example: widths [0.05, 0.5, 0, 0.1] with core layer 1 map to parts 0, 1,
                      // 2; parts 0 and 2 are removed and the zero-width layer takes no part.
                      for (int j = 0; j < hostComp.LayerCount; j++)
                      {
                        if (hostComp.GetLayerWidth(j) > 0)
                        {
                          if (!hostComp.IsCoreLayer(j))
                          {
                            layersToRemove.Add(parts.ElementAt(ip));
                          }
                          ip++;
                        }
                      }
                      // Walks back from the last layer until the first core layer; with the widths
                      // above the offset is 0.1 + 0 = 0.1.
                      for (int j = hostComp.LayerCount - 1; j >= 0; j--)
                      {
                        if (hostComp.IsCoreLayer(j))
                          break;
                        reduceAxisMaxHeight = reduceAxisMaxHeight + hostComp.GetLayerWidth(j);
                      }
                    }
                  }
                  else
                  {
                    {
                      // Same mapping as above, but only the part of the structural material layer
                      // is kept.
                      int ip = 0;
                      for (int j = 0; j < hostComp.LayerCount; j++)
                      {
                        if (hostComp.GetLayerWidth(j) > 0)
                        {
                          if (j != struLayIndex)
                          {
                            layersToRemove.Add(parts.ElementAt(ip));
                          }
                          ip++;
                        }
                      }
                      // Sums widths from the last layer back to the structural layer, excluding
                      // it.
                      for (int j = hostComp.LayerCount - 1; j >= 0; j--)
                      {
                        if (j == struLayIndex)
                          break;
                        reduceAxisMaxHeight = reduceAxisMaxHeight + hostComp.GetLayerWidth(j);
                      }
                    }
                  }
                  foreach (ElementId pid in layersToRemove)
                  {
                    parts.Remove(pid);
                  }
                  // Whatever is left, parts is cut down to one element by removing from the front,
                  // so the last remaining entry is the one divided.
                  while (parts.Count > 1)
                  {
                      parts.Remove(parts.First());
                  }
                }

                // Covers the case of a single part, where the layer filtering above is skipped.
                if (!PartUtils.ArePartsValidForDivide(doc, parts))
                {
                  MessageBox.Show("Floor is not valid for dividing!");
                }
                else
                {
                  // No division happens when CalculateDivideDistances returned no positions.
                  if (divCurves.Count > 0)
                  {
                    //  divide floor part into parts( floors will be floorsign= floor)
                    trans = new Transaction(doc, "Divide Parts");
                    trans.Start();

                    // The sketch plane lies in the floor plane through the first contour point; it
                    // is reused for the cross-section division below.
                    Plane newGeomPlane = Plane.CreateByNormalAndOrigin(geomPlane.Normal, contour[0]);
                    SketchPlane sketchPlane = SketchPlane.Create(doc, newGeomPlane);
                    PartMaker partMaker = PartUtils.DivideParts(doc, parts, new List<ElementId>(), divCurves, sketchPlane.Id);

                    // the following is used to show profiles on side views when active view changes to a side view
                    doc.ActiveView.PartsVisibility = PartsVisibility.ShowPartsOnly;

                    // Load profile of vertical edges
                    string profName = Utilities.GetProfileFamilyName(frmRevitFloorContour.SelectedManufacturer, frmRevitFloorContour.SelectedType,
                            frmRevitFloorContour.SelectedThickness, frmRevitFloorContour.SelectedWidth);
                    // Without an edge profile family name the strip division is committed without
                    // profiles and the channel and cross-section steps are skipped, but the
                    // parameters are still saved.
                    if (string.IsNullOrEmpty(profName))
                    {
                      MessageBox.Show("Cannot find Side Section Family of type " + frmRevitFloorContour.SelectedType
                          + ", thickness = " + frmRevitFloorContour.SelectedThickness + ", width = " + frmRevitFloorContour.SelectedWidth);
                      trans.Commit();
                      trans.Dispose();
                    }
                    else
                    {
                      // The first symbol of the edge profile family becomes the division profile,
                      // centred with no gap, but only if the division method accepts it; otherwise
                      // the cuts stay straight.
                      Family profileFamily = Utilities.GetOrLoadFamily(doc, profName);

                      if (profileFamily != null)
                      {
                        PartMakerMethodToDivideVolumes method = PartUtils.GetPartMakerMethodToDivideVolumeFW(partMaker);
                        ISet<ElementId> profileTypeIds = profileFamily.GetFamilySymbolIds();
                        if (profileTypeIds.Count > 0)
                        {
                          FamilySymbol profileType = doc.GetElement(profileTypeIds.ElementAt(0)) as FamilySymbol;
                          if (profileType != null)
                          {
                            if (method.CanBeDivisionProfile(profileType.Id))
                            {
                              method.ProfileType = profileType.Id;
                              method.DivisionGap = 0;
                              method.ProfileMatch = PartEdgeConditionOrientation.Centered;
                            }
                          }
                        }
                      }

                      // Load profile for channels
                      #region // Load profile
                      string profileChannelName = Utilities.GetChannelFamilyName(frmRevitFloorContour.SelectedManufacturer, frmRevitFloorContour.SelectedType
                                  , frmRevitFloorContour.SelectedThickness, frmRevitFloorContour.SelectedWidth);
                      // Channel name, exclusion flag, cross-section family and spacing all come
                      // from Utilities for the same four dialog choices.
                      bool exclude = Utilities.GetChannelExclude(frmRevitFloorContour.SelectedManufacturer, frmRevitFloorContour.SelectedType
                          , frmRevitFloorContour.SelectedThickness, frmRevitFloorContour.SelectedWidth);
                      string csName = Utilities.GetCrossChannelSectionFamilyName(frmRevitFloorContour.SelectedManufacturer, frmRevitFloorContour.SelectedType
                                , frmRevitFloorContour.SelectedThickness, frmRevitFloorContour.SelectedWidth);
                      double csInterDistance = Utilities.GetCrossChannelSectionInterdistance(frmRevitFloorContour.SelectedManufacturer, frmRevitFloorContour.SelectedType
                                , frmRevitFloorContour.SelectedThickness, frmRevitFloorContour.SelectedWidth);
                      // The channel family is loaded inside the Divide Parts transaction, which is
                      // committed right after, so the family stays loaded even if no channel is
                      // cut.
                      Family channelFamily = Utilities.GetOrLoadFamily(doc, profileChannelName);
                      trans.Commit();

                      if (channelFamily != null)
                      {
                        ISet<ElementId> profileTypeIds = channelFamily.GetFamilySymbolIds();
                        if (profileTypeIds.Count > 0)
                        {
                          FamilySymbol profileType = doc.GetElement(profileTypeIds.ElementAt(0)) as FamilySymbol;
                          if (profileType != null)
                          {
                            // The channel cut curves are read from the first type of the channel
                            // family; an empty profile leaves the strips unchanged.
                            List<Curve> channelProfile = Utilities.GetCurvesFromProfile(profileType);
                            if (channelProfile.Count > 0)
                            {
                              // divide channel parts
                              using (IEnumerator<ElementId> iterator = parts.GetEnumerator())
                              {
                                // Only the first element of parts is used, which after the
                                // reduction above is the one structural part.
                                if (iterator.MoveNext())
                                {
                                  ElementId id = iterator.Current;
                                  // The strips just created from that part are the ones cut by
                                  // channels.
                                  ICollection<ElementId> channelParts = PartUtils.GetAssociatedParts(doc, id, true, false);
                                  if (channelParts.Count > 0 && PartUtils.ArePartsValidForDivide(doc, channelParts))
                                  {
                                    trans = new Transaction(doc, "Divide Channels");
                                    trans.Start();
                                    // The channel sketch plane has the layout direction as its
                                    // normal, matching the plane in which the profiles are placed
                                    // below.
                                    Plane axisTangent = Plane.CreateByNormalAndOrigin(rot, XYZ.Zero);
                                    SketchPlane profileSketchPlane = SketchPlane.Create(doc, axisTangent);

                                    List<Curve> channels = new List<Curve>();
                                    // Channels too near either end are left out; with minX = 0,
                                    // maxX = 10 feet and minWidth 300 mm (≈ 0.984 feet), x = 0.5
                                    // and x = 9.5 are skipped while x = 3.937 is kept.
                                    foreach (double x in axis)
                                    {
                                      // if nearest to generator  skip it
                                      if (Math.Abs(minX - x) < minWidth / FEETTOMM || (x > minX && Math.Abs(maxX - x) < minWidth / FEETTOMM))
                                        continue;
                                      // The profile is stood up in the local XZ plane at the start
                                      // of the Y range: profile X stays X, profile Y becomes local
                                      // Z, profile Z becomes -Y; the origin is lifted by
                                      // reduceAxisMaxHeight above the first contour point's local
                                      // height.
                                      Transform transform = Transform.Identity;
                                      transform.Origin = new XYZ(x, minY, pts[0].Z + reduceAxisMaxHeight);
                                      transform.BasisX = XYZ.BasisX;
                                      transform.BasisY = XYZ.BasisZ;
                                      transform.BasisZ = -XYZ.BasisY;

                                      foreach (Curve c in channelProfile)
                                      {
                                        // Each curve is placed in local coordinates first and then
                                        // mapped into model coordinates with tUcs.
                                        channels.Add(c.CreateTransformed(transform).CreateTransformed(tUcs));
                                      }
                                    }
                                    partMaker = PartUtils.DivideParts(doc, channelParts, new List<ElementId>(), channels, profileSketchPlane.Id);
                                    trans.Commit();

                                    // Exclude channels
                                    if (exclude)
                                    {
                                      // For each strip, every part it was divided into except the
                                      // first one returned is excluded.
                                      using (Transaction t = new Transaction(doc, "Excluding Channels"))
                                      {
                                        t.Start();
                                        foreach (ElementId basePartId in channelParts)
                                        {
                                          foreach (ElementId divId in System.Linq.Enumerable.Skip(PartUtils.GetAssociatedParts(doc, basePartId, true, false), 1))
                                          {
                                            Part part = doc.GetElement(divId) as Part;
                                            if (part != null)
                                              part.Excluded = true;
                                          }
                                        }
                                        t.Commit();
                                      }
                                    }

                                    // Cross section
                                    if (!(string.IsNullOrEmpty(csName)) && csInterDistance > 0.0)
                                    {
                                      // Cross-section lines run along local X at Y positions from
                                      // minY to maxY, overshooting the contour by its full X width
                                      // on both sides.
                                      List<Curve> csAxis = new List<Curve>();
                                      double csMinX = minX - Math.Abs(maxX - minX);
                                      double csMaxX = maxX + Math.Abs(maxX - minX);
                                      double csInter = csInterDistance / FEETTOMM;
                                      // Spacing in feet comes from the millimetre value; these
                                      // positions always use kLeftToRight, whatever layout side
                                      // was chosen.
                                      List<double> csDistances = Utilities.CalculateDivideDistances(minY, maxY, csInter, LayoutSide.kLeftToRight);
                                      foreach (double dist in csDistances)
                                      {
                                        Line line = Line.CreateBound(new XYZ(csMinX, dist, 0), new XYZ(csMaxX, dist, 0));
                                        csAxis.Add(line.CreateTransformed(tUcs));
                                      }
                                      if (csAxis.Count > 0)
                                      {
                                        // The pieces to cut are gathered the same way as the
                                        // excluded ones above: every part of each strip except the
                                        // first returned.
                                        List<ElementId> tosplit = new List<ElementId>();
                                        foreach (ElementId basePartId in channelParts)
                                        {
                                          foreach (ElementId id2 in System.Linq.Enumerable.Skip(PartUtils.GetAssociatedParts(doc, basePartId, true, false), 1))
                                          {
                                            if (id2 != null)
                                              tosplit.Add(id2);
                                          }
                                        }
                                        if (tosplit.Count > 0)
                                        {
                                          using (Transaction t = new Transaction(doc, "Divide Channel Cross Sections"))
                                          {
                                            t.Start();
                                            // The floor-plane sketch plane made for the strip
                                            // division is reused here.
                                            partMaker = PartUtils.DivideParts(doc, tosplit, new List<ElementId>(), csAxis, sketchPlane.Id);

                                            // Load profile from cross section
                                            Family csFamily = Utilities.GetOrLoadFamily(doc, csName);
                                            if (csFamily != null)
                                            {
                                              // As for the strip edges, the cross-section family's
                                              // first type becomes the division profile only if
                                              // accepted.
                                              PartMakerMethodToDivideVolumes meth = PartUtils.GetPartMakerMethodToDivideVolumeFW(partMaker);
                                              profileTypeIds = csFamily.GetFamilySymbolIds();
                                              if (profileTypeIds.Count > 0)
                                              {
                                                profileType = doc.GetElement(profileTypeIds.ElementAt(0)) as FamilySymbol;
                                                if (profileType != null)
                                                {
                                                  if (meth.CanBeDivisionProfile(profileType.Id))
                                                  {
                                                    meth.ProfileType = profileType.Id;
                                                    meth.DivisionGap = 0;
                                                    meth.ProfileMatch = PartEdgeConditionOrientation.Centered;
                                                  }
                                                }
                                              } 
                                            }
                                            t.Commit();
                                          }
                                        }
                                      }
                                    }
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                      #endregion
                    }
                  }

                  // Put data in parameters
                  trans = new Transaction(doc, "Save AutoFloor parameters");
                  // Only shared parameters with these exact names are written; lengths are stored
                  // in feet, the angle in radians and the layout side as its enum integer.
                  trans.Start();
                  foreach (Parameter param in floor.Parameters)
                  {
                    if (param.IsShared && param.Definition.Name == "Manufacturer")
                    {
                      param.Set(frmRevitFloorContour.SelectedManufacturer);
                    }
                    if (param.IsShared && param.Definition.Name == "FloorType")
                    {
                      param.Set(frmRevitFloorContour.SelectedType);
                    }
                    if (param.IsShared && param.Definition.Name == "Angle")
                    {
                      param.Set(dirAngle);
                    }
                    if (param.IsShared && param.Definition.Name == "Width")
                    {
                      param.Set(width / FEETTOMM);
                    }
                    if (param.IsShared && param.Definition.Name == "Thickness")
                    {
                      param.Set(thickness / FEETTOMM);
                    }
                    if (param.IsShared && param.Definition.Name == "LayoutSide")
                    {
                      param.Set((int)(selDir));
                    }
                  }
                  trans.Commit();
                }
              }
              catch (Exception e)
              {
                // Any exception from the create, divide or save steps is only shown to the user,
                // and processing continues with the next floor.
                MessageBox.Show(e.Message);
              }
              finally
              {
                trans.Dispose();
              }
            }
          }
          else
            break;
        }
      }
    }
  }
}
