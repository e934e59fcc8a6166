using System.Xml;
using System.Runtime.InteropServices;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// A point with the angles alpha, beta and gamma
    /// </summary>
    [xx_ElementName("location")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ILocation))]
    public class Location : Point3d, ILocation
    {
        private double m_alpha;
        private double m_beta;
        private double m_gamma;

        public double Alpha
        {
            get { return m_alpha; }
            set { m_alpha = value; }
        }

        public double Beta
        {
            get { return m_beta; }
            set { m_beta = value; }
        }

        public double Gamma
        {
            get { return m_gamma; }
            set { m_gamma = value; }
        }

        protected override void ReadAttributes(XmlReader reader)
        {
            base.ReadAttributes(reader);
            m_alpha = XmlConvert.ToDouble(reader.GetAttribute("alpha"));
            m_beta = XmlConvert.ToDouble(reader.GetAttribute("beta"));
            m_gamma = XmlConvert.ToDouble(reader.GetAttribute("gamma"));
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            base.WriteAttributes(writer);
            writer.WriteAttributeString("alpha", XmlConvert.ToString(m_alpha));
            writer.WriteAttributeString("beta", XmlConvert.ToString(m_beta));
            writer.WriteAttributeString("gamma", XmlConvert.ToString(m_gamma));
        }
    }
}
