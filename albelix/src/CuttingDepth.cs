/*
 * A Vector3d stored under the XML element name cutting_depth, with no members of its own.
 */
using melrorio.Xml;

namespace albelix.Xml {
  [xx_ElementName("cutting_depth")]
  public class CuttingDepth
    : Vector3d
  {
    #region Constructors

    public CuttingDepth() { }

    #endregion
  }//CuttingDepth class
}//namespace albelix.Xml
