/*
 * Holds the Girder children under the XML element girders, with no behaviour of its own.
 */
using System.Xml;
using melrorio.Xml;

namespace albelix.Xml {
  [xx_ElementName("girders")]
  public class Girders 
    : xx_ElementList<Girder>
  {
    #region Constructors

    public Girders() { }

    #endregion
  }//Girders class
}//namespace albelix.Xml
