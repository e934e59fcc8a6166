using System.Xml;
using System.Runtime.InteropServices;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// A welding point of a rebar at a position along it
    /// </summary>
    [xx_ElementName("weldingpoint")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IWeldingPoint))]
    [Guid(ComGuids.CLSID_WELDINGPOINTDEFINITION)]
    public class WeldingPoint : xx_Element, IWeldingPoint
    {
        private int m_position;
        private bool m_needed;

        public int Position
        {
            get { return m_position; }
            set { m_position = value; }
        }

        public bool Needed
        {
            get { return m_needed; }
            set { m_needed = value; }
        }

        protected override void ReadAttributes(XmlReader reader)
        {
            m_position = XmlConvert.ToInt32(reader.GetAttribute("position"));
            m_needed = XmlConvert.ToBoolean(reader.GetAttribute("needed"));
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("position", XmlConvert.ToString(m_position));
            writer.WriteAttributeString("needed", XmlConvert.ToString(m_needed));
        }
    }

    [xx_ElementName("weldingpoints")]
    public class WeldingPoints : xx_ElementList<WeldingPoint>
    {
    }
}
