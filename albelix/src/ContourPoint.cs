/*
 * One contour vertex: a Point3d plus an extra reinforcement value, stored entirely as attributes
 * of a point element. Reading needs x, y and z, and picks up ext_reinf only for documents at
 * version v1_2 or later. Writing rounds the coordinates and drops a near-zero ext_reinf.
 */
using System;
using System.Xml;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml {
    
  [xx_ElementName("point")]
  public class ContourPoint 
    : xx_Element,
    IContourPoint
  {
    // Members
    private double      m_ext_reinf;
    private Point3d     m_point;

    public ContourPoint() {
      m_ext_reinf=0.0;
      m_point=new Point3d();
    }
    public ContourPoint(double _x, double _y, double _z) {
      m_ext_reinf=0.0;
      m_point=new Point3d(_x,_y,_z);
    }
    public ContourPoint(double _x, double _y, double _z, double ext_reinf) {
      m_ext_reinf=ext_reinf;
      m_point=new Point3d(_x,_y,_z);
    }
    //#Props
    public double ExtReinf {
      get {return m_ext_reinf;}
      set { m_ext_reinf=value;}
    }
    public double X {
      get { return m_point.X; }
      set { m_point.X = value; }
    }
    public double Y {
      get { return m_point.Y; }
      set { m_point.Y = value; }
    }
    public double Z {
      get { return m_point.Z; }
      set { m_point.Z = value; }
    }
    
    protected override void ReadAttributes(System.Xml.XmlReader reader) {
      //// read Point3d point from Attributes
      if (m_point==null) { 
        m_point=new Point3d();
      }
      m_point.Attach(this);
      m_point.X=XmlConvert.ToDouble(reader.GetAttribute("x"));
      m_point.Y=XmlConvert.ToDouble(reader.GetAttribute("y"));
      m_point.Z=XmlConvert.ToDouble(reader.GetAttribute("z"));
      if (RootVersion>=Layoutplan.v1_2 && reader.GetAttribute("ext_reinf")!=null) {
        m_ext_reinf=XmlConvert.ToDouble(reader.GetAttribute("ext_reinf"));
      }
    }
    protected override void ReadSubElements(System.Xml.XmlReader reader) {
      base.ReadSubElements(reader);
    }
    protected override void WriteAttributes(System.Xml.XmlWriter writer) {
      // write Point3d to Attributes
      writer.WriteAttributeString("x", XmlConvert.ToString(Math.Round(m_point.X, 5)));
      writer.WriteAttributeString("y", XmlConvert.ToString(Math.Round(m_point.Y, 5)));
      writer.WriteAttributeString("z", XmlConvert.ToString(Math.Round(m_point.Z, 5)));
      // Values within 0.01 of zero are not written, so 0.005 reads back as 0.0.
      if (RootVersion>=Layoutplan.v1_2 && Math.Abs(m_ext_reinf)>0.01)
        writer.WriteAttributeString("ext_reinf",XmlConvert.ToString(m_ext_reinf));
    }
    /// <summary>
    /// Empty, so the element writes no child elements, not even the base's.
    /// </summary>
    protected override void WriteSubElements(System.Xml.XmlWriter writer) {
    }

    #region implementation of IContourPoint
    /// <summary>
    /// Only the coordinates change; ExtReinf is left as is.
    /// </summary>
    public void TransformBy(xx_GeMatrix3d matrix) {
      m_point.TransformBy(matrix);
    }
    #endregion
  }//class ContourPoint
}//namespace albelix.Xml
