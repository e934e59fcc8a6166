using System;
using System.Xml;
using System.Runtime.InteropServices;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// A floor of the layoutplan: its definitions, areas and articles
    /// </summary>
    [xx_ElementName("floor")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IFloor))]
    public class Floor : Object, IFloor
    {
        private string m_name;
        private string m_description;
        private Definitions m_definitions;
        private Areas m_areas;
        private Articles m_articles;

        public Floor()
            : this("", null)
        {
        }

        public Floor(string _name, string _description)
        {
            m_name = _name;
            m_description = _description;
            m_definitions = new Definitions();
            m_definitions.Attach(this);
            m_areas = new Areas(this);
            m_articles = new Articles();
            m_articles.Attach(this);
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        public Definitions Definitions
        {
            get { return m_definitions; }
        }

        public Areas Areas
        {
            get { return m_areas; }
        }

        public IArea AddArea(string _name, string _description)
        {
            return m_areas.Add(_name, _description);
        }

        public IArea GetArea(string _name)
        {
            return m_areas[_name];
        }

        public void AddDefinition(IObjectDefinition _objectDefinition)
        {
            m_definitions.Add((ObjectDefinition)_objectDefinition);
        }

        public IObjectDefinition GetDefinition(string _id)
        {
            return GetDefinitionType(_id, null);
        }

        public IObjectDefinition GetDefinitionType(string _id, string _type)
        {
            foreach (ObjectDefinition definition in m_definitions)
            {
                if (definition.Id == _id && (String.IsNullOrEmpty(_type) || definition.GetType().Name == _type))
                    return definition;
            }
            return null;
        }

        public IArticle AddArticle(string _id, double _number, string _number_unit, string _type, string _code, string _description)
        {
            Article article = new Article(_id, _number, _number_unit, _type, _code, _description);
            m_articles.Add(article);
            return article;
        }

        protected override void ReadAttributes(XmlReader reader)
        {
            m_name = reader.GetAttribute("name");
            m_description = reader.GetAttribute("description");
        }

        protected override void ReadSubElements(XmlReader reader)
        {
            base.ReadSubElements(reader);

            m_definitions.ReadXml(reader);
            while (ReadNextElement(reader, "area"))
            {
                Area area = new Area();
                m_areas.Add(area);
                area.Attach(this);
                area.ReadXml(reader);
            }
            m_articles.ReadXml(reader);
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("name", m_name);
            if (!String.IsNullOrEmpty(m_description))
                writer.WriteAttributeString("description", m_description);
        }

        protected override void WriteSubElements(XmlWriter writer)
        {
            base.WriteSubElements(writer);

            if (m_definitions.Count > 0)
                m_definitions.WriteXml(writer);
            foreach (Area area in m_areas)
                area.WriteXml(writer);
            if (m_articles.Count > 0)
                m_articles.WriteXml(writer);
        }
    }
}
