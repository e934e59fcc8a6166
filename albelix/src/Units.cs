using System.Xml;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// The units the values of a layoutplan are given in
    /// </summary>
    [xx_ElementName("units")]
    public class Units : xx_Element
    {
        private string m_linear;
        private string m_area;
        private string m_volume;
        private string m_weight;
        private string m_loads;

        public string Linear
        {
            get { return m_linear; }
            set { m_linear = value; }
        }

        public string Area
        {
            get { return m_area; }
            set { m_area = value; }
        }

        public string Volume
        {
            get { return m_volume; }
            set { m_volume = value; }
        }

        public string Weight
        {
            get { return m_weight; }
            set { m_weight = value; }
        }

        public string Loads
        {
            get { return m_loads; }
            set { m_loads = value; }
        }

        protected override void ReadAttributes(XmlReader reader)
        {
            m_linear = reader.GetAttribute("linear");
            m_area = reader.GetAttribute("area");
            m_volume = reader.GetAttribute("volume");
            m_weight = reader.GetAttribute("weight");
            m_loads = reader.GetAttribute("loads");
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            WriteAttribute(writer, "linear", m_linear);
            WriteAttribute(writer, "area", m_area);
            WriteAttribute(writer, "volume", m_volume);
            WriteAttribute(writer, "weight", m_weight);
            WriteAttribute(writer, "loads", m_loads);
        }

        private static void WriteAttribute(XmlWriter writer, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                writer.WriteAttributeString(name, value);
        }
    }
}
