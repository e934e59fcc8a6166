/*
 * A Point3d stored under the XML element name direction, built either empty or from x, y and z,
 * which pass straight to Point3d.
 */
using System.Xml;
using melrorio.Xml;

namespace albelix.Xml {
  [xx_ElementName("direction")]
  public class Direction
    : Point3d
  {
    #region Constructors

    public Direction() { }
    public Direction(
        double _x
      , double _y
      , double _z
    )
      : base(_x,_y,_z) { }

    #endregion
  }//Direction class
}//namespace albelix.Xml
