/*
 * Keeps an ordered list of name and value pairs with lookup by name, plain appending and
 * update-or-append. It reads the pairs from the attribute elements that follow and turns them into
 * keywords. Put relies on the indexer, which compares names exactly, so lookups and updates are
 * case sensitive while the keyword names are lowercased.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
	// ======================================================================
	//  <Class Attributes>
	// ======================================================================
	[xx_ElementName("attributes")]
	public class Attributes :
		xx_ElementList<Attribute>
	{
		// ----------------------------------------------------------------------
		// <Constructor>
		// ----------------------------------------------------------------------
		public Attributes():
			base()
		{
		}
		// ----------------------------------------------------------------------
		// </Constructor>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		// <Properties>
		// ----------------------------------------------------------------------
		public Attribute this[string _name]
		{
			get
			{
				Attribute result = null;

				// Does a linear scan and returns the first entry whose name matches by ordinal,
				// case-sensitive comparison, or null when none matches. With duplicate names, the
				// later entries are never found here.
				foreach( Attribute a in this )
				{
					if (String.Equals(a.Name, _name))
					{
						result = a;
						break;
					}
				}

				return result;
			}
		}
		// ----------------------------------------------------------------------
		// </Properties>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		// <Methods>
		// ----------------------------------------------------------------------
		public Attribute Add(
			string _name,
			string value)
		{
			// Always appends, even when the name already exists; Put avoids creating that
			// duplicate.
			Attribute newAttribute = new Attribute(_name, value);
			Add( newAttribute );

			return newAttribute;
		}

		public Attribute Put(
			string _name,
			string value)
		{
			// Updates the first entry with this name in place, or appends a new one. For example,
			// Put("a","1") followed by Put("a","2") leaves a single entry a=2.
			Attribute attr = this[_name];
			if (attr == null)
				attr = Add( _name, value );
			else
				attr.Value = value;

			return attr;
		}

		// ----------------------------------------------------------------------
		// </Methods>
		// ----------------------------------------------------------------------



		// ----------------------------------------------------------------------
		// <Xml interface>
		// ----------------------------------------------------------------------
		protected override void ReadSubElements(XmlReader reader)
		{
			// Get all attributes
			while (reader.ReadToFollowing("attribute"))
			{
				// Each match is parsed through its own subtree reader, and closing that reader
				// moves the outer reader to the end of the element so the next ReadToFollowing
				// continues after it. New entries are appended to any already in the list.
				Attribute a = new Attribute();
				XmlReader sr = reader.ReadSubtree();
				a.ReadXml(sr);
				sr.Close();

				Add(a);
			}
		}
		// ----------------------------------------------------------------------
		// </Xml interface>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		// <xx_KeywordContainer interface>
		// ----------------------------------------------------------------------
		public virtual void AddKeywords(
			xx_Keywords keywords,
			string prefix)
		{
			// Add info for each member
			foreach (Attribute a in this)
			{
				// Add attribute
				keywords.Add(
					xx_String.Prefix(prefix, a.Name.ToLower()),
					a.Value );
			}
		}
		// ----------------------------------------------------------------------
		// </xx_KeywordContainer interface>
		// ----------------------------------------------------------------------
	}
	// ======================================================================
	//  </Class Attributes>
	// ======================================================================
}
