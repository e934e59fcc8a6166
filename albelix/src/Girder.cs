/*
 * A rebar variant with a description attribute and height, weight and bottom diameter child
 * elements, exposed to COM through IGirder. Each value is written after the base Rebar data, and
 * only when it is non-null or non-zero. Reading leaves null or 0.0 for anything absent, so omitted
 * values round-trip unchanged.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using melrorio.Xml;

namespace albelix.Xml {
  /// <summary>
  /// With ClassInterfaceType.None no class interface is generated, so COM clients see IGirder as
  /// the default interface.
  /// </summary>
  [xx_ElementName("girder")]
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(IGirder))]
  [Guid(ComGuids.CLSID_GIRDERDEFINITION)]
  public class Girder 
    : Rebar,
    IGirder
  {
    private  string m_description=null;
    private  double m_height=0.0;
    private  double m_weight=0.0;
    private  double m_bottomDiameter=0.0;

    public Girder() {
    }
    
    #region Props

    public string Description {
      get { return m_description; }
      set { m_description = value; }
    }
    public double Height {
      get { return m_height; }
      set { m_height = value; }
    }
    public double Weight {
      get { return m_weight; }
      set { m_weight = value; }
    }
    public double BottomDiameter {
      get { return m_bottomDiameter;  }
      set { m_bottomDiameter = value; }
    }
    #endregion

    #region overrides

    protected override void ReadAttributes(XmlReader reader) {
      base.ReadAttributes(reader);
      // The attribute is optional; without it the description keeps its current value.
      if (reader.GetAttribute("description") != null)
        this.m_description=reader.GetAttribute("description");
    }//ReadAttributes
    protected override void ReadSubElements(XmlReader reader) {
      // Base Rebar elements are read first, so these follow them in the same order they are
      // written.
      base.ReadSubElements(reader);
      // height
      if (ReadNextElement(reader,"height"))
        m_height=reader.ReadElementContentAsDouble();
      // weight
      if (ReadNextElement(reader,"weight"))
        m_weight=reader.ReadElementContentAsDouble();
      // bottomdiameter
      if (ReadNextElement(reader,"bottomdiameter"))
        m_bottomDiameter=reader.ReadElementContentAsDouble();
    }//ReadSubElements
    
    protected override void WriteAttributes(XmlWriter writer) {
      base.WriteAttributes(writer);
      if (m_description!=null)
        writer.WriteAttributeString("description",m_description);
    }//WriteAttributes

    protected override void WriteSubElements(XmlWriter writer) {
      base.WriteSubElements(writer);
      // height
      if(m_height!=0.0)
        writer.WriteElementString("height",XmlConvert.ToString(m_height));
      // weight
      if (m_weight!=0.0)
        writer.WriteElementString("weight",XmlConvert.ToString(m_weight));
      // bottomdiameter
      if(m_bottomDiameter!=0.0)
        writer.WriteElementString("bottomdiameter",XmlConvert.ToString(m_bottomDiameter));
    }//WriteSubElements
    #endregion
  }//Girder class
}//namespace albelix.Xml
