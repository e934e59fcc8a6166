/*
 * Holds the Contour children under contours and applies one transform matrix to every contour, and
 * through them to every point, in place.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml {
  [xx_ElementName("contours")]
  public class Contours 
    : xx_ElementList<Contour> {

    #region Methods

    public void TransformBy(xx_GeMatrix3d matrix) {
      using (IEnumerator<Contour> et = GetEnumerator()) {
        while (et.MoveNext())
          et.Current.TransformBy(matrix);
      }
    }//TransformBy
    #endregion
    #region overrides

    /// <summary>
    /// Empty, so no attributes are read for this element, not even the base's.
    /// </summary>
    protected override void ReadAttributes(System.Xml.XmlReader reader) {
    }
    protected override void ReadSubElements(System.Xml.XmlReader reader) {
      base.ReadSubElements(reader);
    }
    #endregion
  }//Contours class
}//namespace albelix.Xml
