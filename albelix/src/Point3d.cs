using System.Xml;
using System.Runtime.InteropServices;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// A point, written as the attributes x, y and z
    /// </summary>
    [xx_ElementName("point")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IPoint3d))]
    public class Point3d : xx_Element, IPoint3d
    {
        private double m_x;
        private double m_y;
        private double m_z;

        public Point3d()
        {
        }

        public Point3d(double _x, double _y, double _z)
        {
            m_x = _x;
            m_y = _y;
            m_z = _z;
        }

        public double X
        {
            get { return m_x; }
            set { m_x = value; }
        }

        public double Y
        {
            get { return m_y; }
            set { m_y = value; }
        }

        public double Z
        {
            get { return m_z; }
            set { m_z = value; }
        }

        public virtual void TransformBy(xx_GeMatrix3d matrix)
        {
            xx_GePoint3d point = matrix.Transform(new xx_GePoint3d(m_x, m_y, m_z));
            m_x = point.X;
            m_y = point.Y;
            m_z = point.Z;
        }

        protected override void ReadAttributes(XmlReader reader)
        {
            m_x = XmlConvert.ToDouble(reader.GetAttribute("x"));
            m_y = XmlConvert.ToDouble(reader.GetAttribute("y"));
            m_z = XmlConvert.ToDouble(reader.GetAttribute("z"));
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("x", XmlConvert.ToString(m_x));
            writer.WriteAttributeString("y", XmlConvert.ToString(m_y));
            writer.WriteAttributeString("z", XmlConvert.ToString(m_z));
        }
    }
}
