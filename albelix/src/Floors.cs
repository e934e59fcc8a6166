/*
 * Holds the Floor list and adds or finds floors by name.
 */
using System;
using melrorio.Xml;

namespace albelix.Xml {
  
  [xx_ElementName("floors")]
  public class Floors
    : xx_ElementList<Floor> {

    #region Constructors

    public Floors() { }

    #endregion

    #region Properties

    public Floor this[string _name] {
      get {
        Floor flr = null;
        foreach (Floor el in this) {
          // Ordinal, case-sensitive match. The first floor with the name is returned, or null.
          if (String.Equals(_name,el.Name)) {
            flr=el;
            break;
          }
        }
        return flr;
      }
    }//this

    #endregion
    #region Methods

    public Floor Add(string _name) {
      // The description is left null.
      return Add(_name,null);
    }//Add_1 

    /// <summary>
    /// There is no check for an existing name, so duplicates can be added and the indexer then
    /// finds only the first.
    /// </summary>
    public Floor Add(string _name,string _description) {

      Floor _floor=new Floor(_name,_description);

      base.Add(_floor);

      return _floor;
    }//Add_2 

    #endregion

    #region Overridden methods

    protected override void ReadSubElements(System.Xml.XmlReader reader) {
      base.ReadSubElements(reader);
    }//ReadSubElements

    #endregion

  }//Floors class
}//namespace albelix.Xml
