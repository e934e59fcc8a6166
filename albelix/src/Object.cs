using System;
using System.Xml;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// Base of the layoutplan objects: a comment and named attributes, written before the object's own sub elements
    /// </summary>
    public class Object : xx_Element, IObject
    {
        private string m_comment;
        private Attributes m_attributes;

        public Object()
        {
            m_attributes = new Attributes();
            m_attributes.Attach(this);
        }

        public string Comment
        {
            get { return m_comment; }
            set { m_comment = value; }
        }

        public IAttribute AddAttribute(string _name, string _value)
        {
            return m_attributes.Add(_name, _value);
        }

        public IAttribute GetAttribute(string _name)
        {
            return m_attributes[_name];
        }

        protected override void ReadSubElements(XmlReader reader)
        {
            base.ReadSubElements(reader);

            if (ReadNextElement(reader, "comment"))
                m_comment = reader.ReadElementContentAsString();
            m_attributes.ReadXml(reader);
        }

        protected override void WriteSubElements(XmlWriter writer)
        {
            base.WriteSubElements(writer);

            if (!String.IsNullOrEmpty(m_comment))
                writer.WriteElementString("comment", m_comment);
            if (m_attributes.Count > 0)
                m_attributes.WriteXml(writer);
        }

        public virtual void AddKeywords(xx_Keywords keywords, string prefix)
        {
            keywords.Add(xx_String.Prefix(prefix, "comment"), m_comment);
            m_attributes.AddKeywords(keywords, prefix);
        }
    }
}
