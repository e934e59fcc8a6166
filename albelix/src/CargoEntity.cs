/*
 * Extends an entity with three integer references: a cargo number, a pile number within that
 * cargo, and a position in that pile, where 0 means unset. GetCargo resolves the cargo through the
 * root Layoutplan, and GetPile resolves the pile through that cargo, so a pile lookup needs both
 * numbers and a Layoutplan root. The three values round-trip as XML child elements after the base
 * entity's elements, and they are also exported as keywords.
 */
using System.Xml;

namespace albelix.Xml {
  public class CargoEntity 
    : Entity,
    ICargoEntity
  {
    private int   m_cargo;
    private int   m_pile;
    private int   m_pileLocation;
    
    protected CargoEntity() {
      m_cargo=
      m_pile=
      m_pileLocation=0;
    }

    public int Cargo {
      get { return m_cargo; }
      set { m_cargo=value; }
    }
    public int Pile {
      get { return m_pile; }
      set { m_pile=value; }
    }
    public int PileLocation {
      get { return m_pileLocation; }
      set { m_pileLocation = value; }
    }
    
    public Cargo GetCargo() {
      Cargo _cargo = null;
      // Numbers of 0 or below never reach the layout lookup. For example, m_cargo=3 with a
      // Layoutplan root returns layout.GetCargo(3) cast to Cargo, while m_cargo=0 returns null.
      if (m_cargo > 0) {
        Layoutplan _layout = RootElement as Layoutplan;
        if (_layout!=null)
          _cargo = _layout.GetCargo(m_cargo) as Cargo;
      }
      return _cargo;
    }
    public Pile GetPile() {
      Pile pile = null;
      if (m_pile > 0) {
        // The pile number is local to its cargo, so a missing cargo yields null even when m_pile
        // is set.
        Cargo _cargo = GetCargo();
        if (_cargo!=null)
          pile = _cargo.GetPile(m_pile);
      }
      return pile;
    }

    #region Overrides

    protected override void ReadSubElements(XmlReader reader) {
      base.ReadSubElements(reader);
      // cargo
      if (ReadNextElement(reader,"cargo"))
        this.Cargo=reader.ReadElementContentAsInt();
      // pile
      if (ReadNextElement(reader,"pile"))
        this.Pile=reader.ReadElementContentAsInt();
      // pile_position
      if(ReadNextElement(reader,"pile_position"))
        this.PileLocation=reader.ReadElementContentAsInt();
    }//ReadSubElements

    protected override void WriteSubElements(XmlWriter writer) {
      base.WriteSubElements(writer);
      // cargo
      writer.WriteElementString("cargo",XmlConvert.ToString(m_cargo));
      // pile
      if (m_pile!=0)
        writer.WriteElementString("pile",XmlConvert.ToString(m_pile));
      if (m_pileLocation!=0)
        writer.WriteElementString("pile_position",XmlConvert.ToString(m_pileLocation));
    }//WriteSubElements
    public override void AddKeywords(
      melrorio.xx_Keywords keywords,
      string                      prefix
    ) {
      base.AddKeywords(keywords,prefix);
      // CargoEntity
      keywords.Add(melrorio.xx_String.Prefix(prefix,"cargo"),this.Cargo);
      keywords.Add(melrorio.xx_String.Prefix(prefix,"pile"),this.Pile);
      // The keyword is pilelocation while the XML element is pile_position.
      keywords.Add(melrorio.xx_String.Prefix(prefix,"pilelocation"),this.PileLocation);
    }//AddKeywords
    #endregion
  }//class CargoEntity
}
