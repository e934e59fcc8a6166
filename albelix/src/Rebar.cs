using System;
using System.Linq;
using System.Xml;
using System.Runtime.InteropServices;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
  /// <summary>
  /// class to handle information about Rebars.
  /// </summary>
  [xx_ElementName("rebar")]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid(ComGuids.CLSID_REBARDEFINITION)]
  [ComVisible(true)]
  [ComDefaultInterface(typeof(IRebar))]
  public class Rebar : albelix.Xml.Object, IRebar, IObject
  {
    private ReinforcementType m_type;
    private Point3d m_position;
    private int m_quantity;
    private int m_diameter;
    private double m_length;
    private WeldingPoints m_weldingPoints;
    private double m_extReinf1;
    private double m_extReinf2;
    private double m_rotation;

    /// <summary>
    /// Standard constructor. Creates a element.
    /// </summary>
    public Rebar() 
      : base()
    {
      this.m_type = ReinforcementType.Long;
      this.m_position = null;
      this.m_quantity = 0;
      this.m_diameter = 0;
      this.m_length = 0.0;
      this.m_weldingPoints = null;
    }


    /// <summary>
    /// Gets or sets this item.
    /// </summary>
    public ReinforcementType Type
    {
      get
      {
        return this.m_type;
      }
      set
      {
        this.m_type = value;
      }
    }

    /// <summary>
    /// Gets or sets this item.
    /// </summary>
    public IPoint3d Position
    {
      get
      {
        return this.m_position;
      }
      set
      {
        this.m_position = value as Point3d;
        if (this.m_position != null)
        {
          this.m_position.Attach(this);
        }
      }
    }

    /// <summary>
    /// Gets or sets this item.
    /// </summary>
    public int Quantity
    {
      get
      {
        return this.m_quantity;
      }
      set
      {
        this.m_quantity= value;
      }
    }


    /// <summary>
    /// Gets or sets this item.
    /// </summary>
    public int Diameter
    {
      get
      {
        return this.m_diameter;
      }
      set
      {
        this.m_diameter = value;
      }
    }

    /// <summary>
    /// Gets or sets this item.
    /// </summary>
    public double Length
    {
      get
      {
        return this.m_length;
      }
      set
      {
        this.m_length = value;
      }
    }

    /// <summary>
    /// Gets or sets this item.
    /// </summary>
    public double ExtReinf1
    {
      get
      {
        return this.m_extReinf1;
      }
      set
      {
        this.m_extReinf1 = value;
      }
    }

    /// <summary>
    /// Gets or sets this item.
    /// </summary>
    public double ExtReinf2
    {
      get
      {
        return this.m_extReinf2;
      }
      set
      {
        this.m_extReinf2 = value;
      }
    }

    /// <summary>
    /// Gets or sets this item.
    /// </summary>
    public double Rotation
    {
      get
      {
        return this.m_rotation;
      }
      set
      {
        this.m_rotation = value;
      }
    }

    /// <summary>
    /// Sets the type to longitudinal steel
    /// </summary>
    public void SetTypeLong()
    {
      this.m_type = ReinforcementType.Long;
    }

    /// <summary>
    /// Sets the type to lateral steel
    /// </summary>
    public void SetTypeLat()
    {
      this.m_type = ReinforcementType.Lat;
    }

    public void SetType(int type)
    {
      this.m_type = (ReinforcementType)type;
    }

    /// <summary>
    /// Sets the type to girder
    /// </summary>
    public void SetTypeGirder()
    {
      this.m_type = ReinforcementType.Girder;
    }


    /// <summary>
    /// Sets the position as a 2d or 3d point.
    /// </summary>
    /// <param name="_x">in m, float</param>
    /// <param name="_y">in m, float</param>
    /// <param name="_z">in m, float</param>
    public void SetLocation(double _x, double _y, double _z)
    {
      this.m_position = new Point3d(_x,_y,_z);
      this.m_position.Attach(this);
    }

    /// <summary>
    /// Adds a WeldingPoint to the collection this correspond to the pos data
    /// in xlp-2
    /// </summary>
    /// <param name="position">WeldingPoint position in F3 or FE</param>
    public IWeldingPoint AddWeldingPoint(int position)
    {
      WeldingPoint point = new WeldingPoint();
      point.Position = position;

      if (this.m_weldingPoints==null)
      {
        this.m_weldingPoints = new WeldingPoints();
      }
      this.m_weldingPoints.Attach(this);
      this.m_weldingPoints.Add(point);
      return point;
    }

    /// <summary>
    /// reads attributes of the rebar from the xml-document 
    /// </summary>
    /// <param name="reader">reader for xml-reading</param>  
    protected override void ReadAttributes(XmlReader reader)
    {
      base.ReadAttributes(reader);
      this.m_type = (ReinforcementType)XmlConvert.ToInt32(reader.GetAttribute("type"));
    }

    /// <summary>
    /// reads subelements of the rebar from the xml-document
    /// </summary>
    /// <param name="reader">reader for xml-reading</param>
    protected override void ReadSubElements(XmlReader reader)
    {
      base.ReadSubElements(reader);
      if (this.ReadNextElement(reader, "point"))
      {
        if (this.m_position == null)
        {
          this.m_position = new Point3d();
        }
        this.m_position.Attach(this);
        this.m_position.ReadXml(reader);
      }
      if (this.ReadNextElement(reader, "quantity"))
      {
        this.m_quantity = reader.ReadElementContentAsInt();
      }
      if (this.ReadNextElement(reader, "diameter"))
      {
        this.m_diameter = reader.ReadElementContentAsInt();
      }
      if (this.ReadNextElement(reader, "length"))
      {
        this.m_length = reader.ReadElementContentAsDouble();
      }
      if (this.ReadNextElement(reader, "weldingpoints"))
      {
        if (this.m_weldingPoints == null)
        {
          this.m_weldingPoints = new WeldingPoints();
        }
        this.m_weldingPoints.Attach(this);
        this.m_weldingPoints.ReadXml(reader);
      }
      if (this.ReadNextElement(reader, "extreinf1"))
      {
        this.m_extReinf1 = reader.ReadElementContentAsDouble();
      }
      if (this.ReadNextElement(reader, "extreinf2"))
      {
        this.m_extReinf2 = reader.ReadElementContentAsDouble();
      }
      if (this.ReadNextElement(reader, "rotation"))
      {
        this.m_rotation = reader.ReadElementContentAsDouble();
      }
    }

    /// <summary>
    /// writes attributes for the element.
    /// </summary>
    /// <param name="writer">XlmWriter for xml-file writing</param>
    protected override void WriteAttributes(XmlWriter writer)
    {
      base.WriteAttributes(writer);
      writer.WriteAttributeString("type", XmlConvert.ToString((int)this.m_type));
    }


    /// <summary>
    /// writes subelements of the rebar 
    /// </summary>
    /// <param name="writer">XlmWriter for xml-file writing</param>
    protected override void WriteSubElements(XmlWriter writer)
    {
      base.WriteSubElements(writer);
      if (this.m_position != null)
      {
        this.m_position.WriteXml(writer);
      }
      if (this.m_quantity != 0)
      {
        writer.WriteElementString("quantity", XmlConvert.ToString(this.m_quantity));
      }
      if (this.m_diameter != 0)
      {
        writer.WriteElementString("diameter", XmlConvert.ToString(this.m_diameter));
      }
      if (this.m_length!=0.0)
      {
        writer.WriteElementString("length", XmlConvert.ToString(this.m_length));
      }
      if (this.m_weldingPoints != null)
      {
        this.m_weldingPoints.WriteXml(writer);
      }
      if (this.m_extReinf1 != 0.0)
      {
        writer.WriteElementString("extreinf1", XmlConvert.ToString(this.m_extReinf1));
      }
      if (this.m_extReinf2 != 0.0)
      {
        writer.WriteElementString("extreinf2", XmlConvert.ToString(this.m_extReinf2));
      }
      if (this.m_rotation != 0.0)
      {
        writer.WriteElementString("rotation", XmlConvert.ToString(this.m_rotation));
      }
    }

    internal void TransformBy(xx_GeMatrix3d m)
    {
      if (this.m_position!=null)
      {
        this.m_position.TransformBy(m);
      }
      xx_GeVector3d dirlocalX = m.Transform(xx_GeVector3d.kXAxis);
      if (m.Transform(xx_GeVector3d.kZAxis).IsParallelTo(
        xx_GeVector3d.kZAxis,
        new xx_GeTol(0.000175)))
      {
        this.m_rotation += xx_UnitConvert.Rad2Grad(
          dirlocalX.AngleTo(xx_GeVector3d.kXAxis,
          (xx_GeVector3d.kZAxis * -1))
          );
      }

    }
  }

  /// <summary>
  /// class to handle information Rebars.
  /// </summary>
  [xx_ElementName("rebars")]
  public class Rebars : xx_ElementList<Rebar>
  {
    /// <summary>
    /// Standard constructor. Creates a new isntance.
    /// </summary>
    public Rebars() : base()
    {

    }
  }
}
