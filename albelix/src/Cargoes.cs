/*
 * Holds the Cargo list of the cargoes element and lets callers find a cargo by its number.
 */
namespace albelix.Xml {

  [melrorio.Xml.xx_ElementNameAttribute("cargoes")]
  public class Cargoes
    : melrorio.Xml.xx_ElementList<Cargo>
  {
    #region Properties

    /// <summary>
    /// Takes a cargo number, not a list position: a linear scan returns the first Cargo whose
    /// CargoNo equals it, or null.
    /// </summary>
    public Cargo this[int cargoNumber] {
      get {
        Cargo cg = null;
        foreach (Cargo el in this) {
          if (object.Equals(el.CargoNo, cargoNumber)) {
            cg = el;
            break;
          }
        }
        return cg;
      }
    }//this

    #endregion
    #region Constructors

    public Cargoes() { }

    #endregion

  }//Cargoes class
}//namespace albelix.Xml
