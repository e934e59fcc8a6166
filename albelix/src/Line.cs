using System.Xml;
using System.Runtime.InteropServices;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// A line from a start to an end point, written as two points
    /// </summary>
    [xx_ElementName("line")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ILine))]
    public class Line : xx_Element, ILine
    {
        private Point3d m_startPoint;
        private Point3d m_endPoint;

        public Line()
        {
            StartPoint = new Point3d();
            EndPoint = new Point3d();
        }

        public IPoint3d StartPoint
        {
            get { return m_startPoint; }
            set
            {
                m_startPoint = (Point3d)value;
                m_startPoint.Attach(this);
            }
        }

        public IPoint3d EndPoint
        {
            get { return m_endPoint; }
            set
            {
                m_endPoint = (Point3d)value;
                m_endPoint.Attach(this);
            }
        }

        public void TransformBy(xx_GeMatrix3d matrix)
        {
            m_startPoint.TransformBy(matrix);
            m_endPoint.TransformBy(matrix);
        }

        protected override void ReadSubElements(XmlReader reader)
        {
            base.ReadSubElements(reader);
            m_startPoint.ReadXml(reader);
            m_endPoint.ReadXml(reader);
        }

        protected override void WriteSubElements(XmlWriter writer)
        {
            m_startPoint.WriteXml(writer);
            m_endPoint.WriteXml(writer);
        }
    }

    [xx_ElementName("lines")]
    public class Lines : xx_ElementList<Line>
    {
        public void TransformBy(xx_GeMatrix3d matrix)
        {
            foreach (Line line in this)
                line.TransformBy(matrix);
        }
    }
}
