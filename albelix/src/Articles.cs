/*
 * Holds the list of article elements inside an articles element and relies on xx_ElementList for
 * adding, reading and writing the items. ReadAttributes is overridden with an empty body, so the
 * base class's attribute reading does not run for this element.
 */
using System.Xml;
using System.Xml.Schema;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
	// ======================================================================
	//  <Class Articles>
	// ======================================================================
	[xx_ElementName("articles")]
	public class Articles :
		melrorio.Xml.xx_ElementList<Article>
	{

		#region Xml interface
		// ----------------------------------------------------------------------
		// <Xml interface>
		// ----------------------------------------------------------------------
		protected override void ReadAttributes(XmlReader reader)
		{
		}

		/// <summary>
		/// Adds no steps of its own, so reading the Article items is left entirely to the base
		/// list.
		/// </summary>
		protected override void ReadSubElements(XmlReader reader)
		{
			// Call base method
			base.ReadSubElements(reader);
		}
		// ----------------------------------------------------------------------
		// </Class Xml interface>
		// ----------------------------------------------------------------------
		#endregion
	}
	// ======================================================================
	//  </Class Articles>
	// ======================================================================
}
