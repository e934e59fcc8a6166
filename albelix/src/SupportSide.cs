/*
 * Holds a stirrup flag and an overshoot integer for one side of a support, stored as XML
 * attributes on a left or right element chosen by the subclass.
 */
using System;
using melrorio.Xml;

namespace albelix.Xml
{
	[xx_ElementName( "left" )]
	public class SupportSideLeft : SupportSide {

	}

	[xx_ElementName( "right" )]
	public class SupportSideRight : SupportSide {

	}

	/// <summary>
	/// Summary description for ISupportSide.
	/// </summary>	
	public class SupportSide : xx_Element, ISupportSide
	{
		private bool m_stirrup;
		private int m_overshoot;

		public bool Stirrup {
			get { return this.m_stirrup; }
			set { this.m_stirrup = value; }
		}

		public int Overshoot {
			get { return m_overshoot; }
			set { this.m_overshoot = value; }
		}

		/// <summary>
		/// A missing or empty attribute leaves its field as it was, so the defaults false and 0
		/// stay; a malformed value makes XmlConvert throw a FormatException.
		/// </summary>
		protected override void ReadAttributes( System.Xml.XmlReader reader ) {
			String stirrup = reader.GetAttribute( "stirrup" );
			String overshoot = reader.GetAttribute( "overshoot" );
			if ( !String.IsNullOrEmpty( stirrup ) ) {
				this.m_stirrup = System.Xml.XmlConvert.ToBoolean( stirrup );
			}
			if ( !String.IsNullOrEmpty( overshoot ) ) {
				this.m_overshoot = System.Xml.XmlConvert.ToInt32( overshoot );
			}
		}

		/// <summary>
		/// Default values are left out, so false and 0 come back through the reader's
		/// missing-attribute path.
		/// </summary>
		protected override void WriteAttributes( System.Xml.XmlWriter writer ) {
			if ( this.m_stirrup ) {
				writer.WriteAttributeString( "stirrup", System.Xml.XmlConvert.ToString( this.m_stirrup ) );
			}
			if ( this.m_overshoot != 0 ) {
				writer.WriteAttributeString( "overshoot", System.Xml.XmlConvert.ToString( m_overshoot) );
			}
		}

		protected override void WriteSubElements( System.Xml.XmlWriter writer ) {
		}
	}
}
