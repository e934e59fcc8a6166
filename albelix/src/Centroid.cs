/*
 * A Point3d stored under the XML element name centroid, with no members of its own.
 */
using melrorio.Xml;
using System.Xml;

namespace albelix.Xml {
  [xx_ElementName("centroid")]
  public class Centroid
    : Point3d
  {
    #region Constructors

    public Centroid() { }

    #endregion
  }//Centroid class
}//namespace albelix.Xml
