/*
 * Represents one name and value pair stored as the name and value XML attributes of an attribute
 * element, with no child content. Reading takes both values from the element's attributes and
 * writing puts them back, so a round trip keeps the pair and nothing else.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
	// ======================================================================
	//  <class Attribute>
	// ======================================================================
	[xx_ElementName("attribute")]
	public class Attribute :
		xx_Element,
		IAttribute
	{
		private string m_name;
		private string m_value;

		// --------------------------------------------------------------------
		//  Konstruktor
		// --------------------------------------------------------------------
		public Attribute()
			: this("", "")
		{
		}

		/// <summary>
		/// The parameterless constructor passes two empty strings here, so a newly built attribute
		/// does not start with a null name or value.
		/// </summary>
		public Attribute(
			string _name,
			string value)
		{
			m_name = _name;
			m_value = value;
		}
		// ----------------------------------------------------------------------
		// </Konstruktor>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		// Members
		// ----------------------------------------------------------------------
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string Value
		{
			get { return m_value; }
			set { m_value = value; }
		}
		// ----------------------------------------------------------------------
		// </Members>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		//  <Xml interfaces>
		// ----------------------------------------------------------------------
		protected override void ReadAttributes(XmlReader reader)
		{
			// GetAttribute returns null for a missing attribute, so after reading, Name or Value
			// can be null even though the constructor set empty strings.
			m_name = reader.GetAttribute("name");
			m_value = reader.GetAttribute("value");
		}

		protected override void ReadSubElements(XmlReader reader)
		{
			// Call base method
			base.ReadSubElements(reader);
		}

		protected override void WriteAttributes(XmlWriter writer)
		{
			writer.WriteAttributeString("name", m_name);
			writer.WriteAttributeString("value", m_value);
		}

		/// <summary>
		/// Left empty so that the element is written with its two attributes only.
		/// </summary>
		protected override void WriteSubElements(XmlWriter writer)
		{
		}
		// ----------------------------------------------------------------------
		//  </Xml interfaces>
		// ----------------------------------------------------------------------
	}
	// ======================================================================
	//  </class Attribute>
	// ======================================================================
}
