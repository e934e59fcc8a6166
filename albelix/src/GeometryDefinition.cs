/*
 * Adds integer height, width and length plus double volume and weight to an object definition. In
 * XML all five follow the base definition's elements and are written every time. Each is read only
 * when its element is present and stays 0 otherwise. AddKeywords exports the same five values.
 */
using System.Xml;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml {
  public class GeometryDefinition
    : ObjectDefinition,
    IGeometryDefinition
  {
    // Members	
    private  int     m_height;
    private  int     m_width;
    private  int     m_length;
    private  double  m_volume;
    private  double  m_weight;
		
    protected GeometryDefinition() {
      m_height =
      m_width  =
      m_length =0;
      m_volume =
      m_weight =0.0;
    }
		
    // #Props

    public int Height {
      get { return m_height; }
      set { m_height = value; }
    }
    public int Width {
      get { return m_width; }
      set { m_width = value; }
    }
    public int Length {
      get { return m_length; }
      set { m_length = value; }
    }

    #region Not used anymore, kept for backwards compatibility

    /// <summary>
    /// Although marked unused, Volume and Weight are still read, written and exported as keywords,
    /// so they survive a round trip.
    /// </summary>
    public double Volume {
      get { return m_volume; }
      set { m_volume = value; }
    }
    public double Weight
    {
      get { return m_weight; }
      set { m_weight = value; }
    }

    #endregion

    #region Overrides

    protected override void ReadSubElements(XmlReader reader) {
      base.ReadSubElements(reader);
			// height
      if (ReadNextElement(reader,"height"))
        this.Height=reader.ReadElementContentAsInt();
			// width
      if (ReadNextElement(reader,"width"))
        this.Width=reader.ReadElementContentAsInt();
			// length
      if (ReadNextElement(reader,"length"))
        this.Length=reader.ReadElementContentAsInt();
			// volume
      if (ReadNextElement(reader,"volume"))
        this.Volume=reader.ReadElementContentAsDouble();
			// weight
      if (ReadNextElement(reader,"weight"))
        this.Weight=reader.ReadElementContentAsDouble();
    }//ReadSubElements

    protected override void WriteSubElements(XmlWriter writer) {
      base.WriteSubElements(writer);
			// height
      writer.WriteElementString("height", XmlConvert.ToString(m_height));
			// width
      writer.WriteElementString("width", XmlConvert.ToString(m_width));
			// length
      writer.WriteElementString("length", XmlConvert.ToString(m_length));
			// volume
      writer.WriteElementString("volume", XmlConvert.ToString(m_volume));
			// weight
      writer.WriteElementString("weight", XmlConvert.ToString(m_weight));
    }//WriteSubElements
    public override void AddKeywords(
      melrorio.xx_Keywords keywords,
      string                      prefix
    ) {
      // Base keywords are added first; these five follow with the same prefix.
      base.AddKeywords(keywords,prefix);
      // GeometryDefinition
      keywords.Add(melrorio.xx_String.Prefix(prefix,"height"),this.Height);
      keywords.Add(melrorio.xx_String.Prefix(prefix,"width"),this.Width);
      keywords.Add(melrorio.xx_String.Prefix(prefix,"length"),this.Length);
      keywords.Add(melrorio.xx_String.Prefix(prefix,"volume"),this.Volume);
      keywords.Add(melrorio.xx_String.Prefix(prefix,"weight"),this.Weight);
    }//AddKeywords
    #endregion
  }//class GeometryDefinition
}
