/*
 * Base for placed objects that refer to an object definition by id and carry an id, a lock flag, a
 * Location and an optional external id. ObjectDefinition resolves the definition through the root
 * Layoutplan from DefinitionId and the subclass's DefinitionType. The values are read and written
 * as child elements after the base object's, with ext_id only at version v1_15 or later, and
 * AddKeywords exports them.
 */
using System;
using System.Xml;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml {
  public class Entity 
    : Object,
    IEntity
  {
    /// <summary>
    /// Serves both as the XML element name and as the keyword name.
    /// </summary>
    public const string EXTID="ext_id";

    #region Members

    private string      m_defintionId;
    private string      m_id;
    private bool        m_locked;
    private Location    m_location;
    /// <summary>
    /// Unlike the other strings, this one starts as null, not empty.
    /// </summary>
    private string      m_extId;

    #endregion

    protected Entity() {
      m_defintionId="";
      m_id         ="";
      m_locked     =false;
      // Location has no setter, so this instance lasts for the entity's lifetime and SetLocation
      // changes it in place.
      m_location   =new Location();
    }

    // #Props
    protected virtual string DefinitionType {
      // Subclasses override this to name the definition kind, which is passed to GetDefinitionType
      // together with DefinitionId.
      get { return null; }
    }
    public string DefinitionId { 
      get { return m_defintionId; }
      set { m_defintionId = value; }
    }
    public string Id { 
      get { return m_id; }
      set { m_id = value; }
    }
    public bool Locked {
      get { return m_locked; }
      set { m_locked = value; }
    }
    public Location Location {
      get { return m_location; }
    }
    public string ExtId {
      get { return m_extId;  }
      set { m_extId = value; }
    }
    public IObjectDefinition ObjectDefinition {
      get {
        IObjectDefinition def = null;
        // def stays null when the root element is not a Layoutplan.
        Layoutplan _layout = RootElement as Layoutplan;
        if (_layout!=null)
          def = _layout.GetDefinitionType(DefinitionId,DefinitionType);
        return def;
      }
    }//ObjectDefinition

    #region Methods

    public bool HasEqualId(Entity ent) {
      // Treats a missing id as compatible: the result is true if ent is null or either id is
      // empty. It is false only for two different non-empty ids, for example "A" and "B".
      return
        ent == null
        ||
        String.IsNullOrEmpty(Id)
        ||
        String.IsNullOrEmpty(ent.Id)
        ||
        this.Id == ent.Id;
    }//HasEqualId

    #endregion

    protected override void ReadSubElements(XmlReader reader) {
      base.ReadSubElements(reader);
      // definition_id
      if (ReadNextElement(reader,"definition_id"))
        this.DefinitionId=reader.ReadElementContentAsString();
      // id
      if(ReadNextElement(reader,"id"))
        this.Id=reader.ReadElementContentAsString();
      // locked
      if(ReadNextElement(reader,"locked"))
        this.Locked=reader.ReadElementContentAsBoolean();
      // location
      if(ReadNextElement(reader,"location"))
        this.Location.ReadXml(reader);

      // ext_id is looked for only from v1_15 on, so documents below that version never have it
      // read.
      if (RootVersion >= Layoutplan.v1_15 && ReadNextElement(reader,EXTID))
        m_extId = reader.ReadElementContentAsString();
    }

    protected override void WriteSubElements(XmlWriter writer) {
      base.WriteSubElements(writer);
      // definition_id
      writer.WriteElementString("definition_id",m_defintionId);
      // id
      if (!String.IsNullOrEmpty(m_id))
        writer.WriteElementString("id",m_id);
      // locked
      if (m_locked==true)
        writer.WriteElementString("locked",XmlConvert.ToString(m_locked));
      // location
      m_location.WriteXml(writer);

      if (RootVersion >= Layoutplan.v1_15 && !String.IsNullOrEmpty(m_extId))
        writer.WriteElementString(EXTID,m_extId);
    }

    #region Region from IEntity 
    public ILocation SetLocation(double _x,double _y,double _z,double alpha,double beta,double gamma) {
      m_location.X=_x;
      m_location.Y=_y;
      m_location.Z=_z;
      m_location.Alpha=alpha;
      m_location.Beta=beta;
      m_location.Gamma=gamma;
      return m_location;
    }
    #endregion
    #region overrides to base

    /// <summary>
    /// ExtId may still be null here, since it is only set by reading or by the setter.
    /// </summary>
    public override void AddKeywords(
      melrorio.xx_Keywords keywords,
      string                      prefix
    ) {
      base.AddKeywords(keywords,prefix);
      // DefinitionId, Id, Locked
      keywords.Add(melrorio.xx_String.Prefix(prefix,"definitionid"),this.DefinitionId);
      keywords.Add(melrorio.xx_String.Prefix(prefix,"id"),this.Id);
      keywords.Add(melrorio.xx_String.Prefix(prefix,"locked"),this.Locked);
      keywords.Add(melrorio.xx_String.Prefix(prefix,EXTID),this.ExtId);
    }//AddKeywords
    #endregion
  }//Entity class
}//namespace albelix.Xml
