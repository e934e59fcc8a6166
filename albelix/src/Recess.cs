/*
 * Models a recess, meaning a named opening with an optional description and one outline contour,
 * as a "recess" XML element, and models its "recesses" list element. Reading takes the name and
 * description from attributes and then passes the reader to the contour. Writing mirrors this but
 * leaves out an empty description and a missing contour. The contour is created on first need,
 * either while reading or when AddPoint is called, so a new recess has no contour until one of
 * these runs.
 */
using System;
using melrorio.Xml;

namespace albelix.Xml
{
    [xx_ElementNameAttribute("recess")]
    public class Recess : Object, IRecess
    {
        private String m_name;
        private String m_description;
        private Contour m_contour;

        public Recess()
        {
            m_name = "";
            m_description = "";
            m_contour = null;
        }

        public String Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public String Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        protected override void ReadAttributes(System.Xml.XmlReader reader)
        {
            base.ReadAttributes(reader);

            // XmlReader.GetAttribute returns null for an absent attribute, so after reading, Name
            // or Description can be null instead of the empty string set by the constructor.
            m_name = reader.GetAttribute("name");
            m_description = reader.GetAttribute("description");
        }

        protected override void ReadSubElements(System.Xml.XmlReader reader)
        {
            base.ReadSubElements(reader);

            // No element-name check comes before this step. The contour's ReadXml gets the reader
            // wherever the base call left it, and a contour is created here if none exists yet.
            if (m_contour == null)
                m_contour = new Contour();

            m_contour.ReadXml(reader);
        }

        protected override void WriteAttributes(System.Xml.XmlWriter writer)
        {
            base.WriteAttributes(writer);

            // The name is always written, while the description is written only when it is
            // non-empty. A recess with an empty description therefore reads back with a null
            // Description.
            writer.WriteAttributeString("name", m_name);
            if (!String.IsNullOrEmpty(m_description))
                writer.WriteAttributeString("description", m_description);
        }

        protected override void WriteSubElements(System.Xml.XmlWriter writer)
        {
            base.WriteSubElements(writer);

            if (m_contour != null)
                m_contour.WriteXml(writer);
        }

        /// <summary>
        /// This lazily creates the contour the same way ReadSubElements does, so points can be
        /// added to a recess built in code.
        /// </summary>
        public IContourPoint AddPoint(double _x, double _y, double _z)
        {
            if (m_contour == null)
                m_contour = new Contour();

            return m_contour.AddPoint(_x, _y, _z);
        }

        public Contour Contour
        {
            get { return m_contour; }
        }
    }

    [xx_ElementNameAttribute("recesses")]
    public class Recesses : xx_ElementList<Recess>
    {
        /// <summary>
        /// This empty override reads no attributes for the list element and does not call the base
        /// implementation.
        /// </summary>
        protected override void ReadAttributes(System.Xml.XmlReader reader)
        {
        }

        protected override void ReadSubElements(System.Xml.XmlReader reader)
        {
            base.ReadSubElements(reader);
        }
    }
}
