using System;
using System.Xml;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// A definition that the entities of the layoutplan refer to by its id
    /// </summary>
    public class ObjectDefinition : Object, IObjectDefinition
    {
        private string m_id;

        protected ObjectDefinition()
        {
            m_id = "";
        }

        public string Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        protected T[] GetEntities<T>() where T : Entity
        {
            Layoutplan layoutplan = RootElement as Layoutplan;
            if (layoutplan == null)
                return new T[0];
            return layoutplan.GetEntities<T>(delegate(T entity) { return String.Equals(entity.DefinitionId, m_id); });
        }

        protected override void ReadSubElements(XmlReader reader)
        {
            base.ReadSubElements(reader);

            if (ReadNextElement(reader, "id"))
                m_id = reader.ReadElementContentAsString();
        }

        protected override void WriteSubElements(XmlWriter writer)
        {
            base.WriteSubElements(writer);

            writer.WriteElementString("id", m_id);
        }

        public override void AddKeywords(xx_Keywords keywords, string prefix)
        {
            base.AddKeywords(keywords, prefix);
            keywords.Add(xx_String.Prefix(prefix, "id"), m_id);
        }
    }
}
