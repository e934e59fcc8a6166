/*
 * Keeps an ordered list of ContourPoint children that make up one outline, exposed to COM through
 * IContour. Points arrive either from XML, one point element at a time, or from the AddPoint
 * methods, and they can be removed by coordinates or by instance. TransformBy moves every point in
 * place, and ToPoint3dArray copies the coordinates into a geometry array that GetSignedArea works
 * on.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml {

  [xx_ElementName("contour")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(IContour))]
  [Guid(ComGuids.CLSID_CONTOUR)]
  public class Contour 
    : xx_ElementList<ContourPoint>,
    IContour
  {
    // Constructors
    public Contour() :base() { 

    }

    #region Methods

    public void TransformBy(xx_GeMatrix3d matrix) {
      using (IEnumerator<ContourPoint> et=GetEnumerator()) {
        while (et.MoveNext()) {
          ContourPoint cp = et.Current;
          cp.TransformBy(matrix);
        }
      }
    }//TransformBy

    public double GetSignedArea() {
      double signedArea = 0.0;
      xx_GePoint3dArray pts = ToPoint3dArray();
      // Fewer than three points enclose no area, so 0.0 is returned without calling SignedArea.
      if (pts.Count > 2)
        signedArea = pts.SignedArea();
      return signedArea;
    }//GetSignedArea

    #endregion

    #region Region Utility

    public xx_GePoint3dArray ToPoint3dArray() {
      // The array is sized to Count up front, and each point is copied into a new xx_GePoint3d.
      // Changes to the array therefore leave the contour untouched, and ExtReinf is not carried
      // over.
      xx_GePoint3dArray pts = new xx_GePoint3dArray(this.Count);
      using (IEnumerator<ContourPoint> et=GetEnumerator()) {
        while (et.MoveNext()) {
          ContourPoint cp = et.Current;
          pts.Add(new xx_GePoint3d(cp.X,cp.Y,cp.Z));
        }
      }
      return pts;
    }//ToPoint3dArray

    #endregion

    #region overrides

    protected override void ReadSubElements(System.Xml.XmlReader reader) {
      base.ReadSubElements(reader);
      if (ReadNextElement(reader, "point")) {
        do {
          // create ContourPoint
          ContourPoint contourPoint = new ContourPoint();
          // Attach runs before ReadXml so the point is already linked to this contour while
          // ContourPoint.ReadAttributes checks RootVersion.
          contourPoint.Attach(this);
          // read
          System.Xml.XmlReader subtree = reader.ReadSubtree();
          contourPoint.ReadXml(subtree);
          // Closing the subtree leaves the outer reader on the end of this point element, from
          // where ReadToNextSibling moves on to the next point sibling.
          subtree.Close();
          // add to polygon
          Add(contourPoint);
        } while (reader.ReadToNextSibling("point"));
      }
    }//ReadSubElements

    protected override void WriteSubElements(System.Xml.XmlWriter writer) {
      base.WriteSubElements(writer);
    }//WriteSubElements
    #endregion
    #region implementation of IContour

    public IContourPoint AddPoint(double _x, double _y, double _z) {
      ContourPoint _point=new ContourPoint(_x,_y,_z);
      base.Add(_point);
      return _point;
    }
    public IContourPoint AddPointExtReinf(double _x,double _y,double _z,double extreinf) {
      ContourPoint _point=new ContourPoint(_x,_y,_z,extreinf);
      base.Add(_point);
      return _point;
    }
    public void RemovePoint(IPoint3d point) {
      // find ContourPoint
      ContourPoint contourPoint=null;
      foreach (ContourPoint cp in this)
        if (cp.X==point.X && cp.Y==point.Y && cp.Z==point.Z) { contourPoint=cp; break; }
      if (contourPoint!=null)
        Remove(contourPoint);
    }//RemovePoint
    public void RemoveContourPoint(IContourPoint point) {
      // Any other IContourPoint implementation is ignored without error.
      ContourPoint contourPoint=point as ContourPoint;
      if (contourPoint!=null)
        Remove(contourPoint);
    }
    public IContourPoint GetPointAt(int index) {
      return this[index];
    }
    public int GetCount() {
      return Count;
    }
    #endregion
  }//Contour class
}//namespace albelix.Xml
