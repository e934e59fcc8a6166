using System;
using melrorio.Xml;

using System.Xml;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	/// <summary>
	/// Summary description for SupportDef.
	/// </summary>
	[xx_ElementName( "support" )]
	[ClassInterface( ClassInterfaceType.None )]
	[Guid( ComGuids.CLSID_SUPPORTDEFINITION )]
	[ComDefaultInterface( typeof( ISupportDefinition ) )]
	[ComVisible( true )]
	public class SupportDefinition : GeometryDefinition, ISupportDefinition
	{
		private SupportSideLeft m_left;
		private SupportSideRight m_right;

		/// <summary>
		/// Initializes a new instance of the <see cref="SupportDefinition"/> class.
		/// </summary>
		public SupportDefinition() {
			m_left = new SupportSideLeft();
			m_right = new SupportSideRight();

			m_left.Attach( this );
			m_right.Attach( this );
		}


		public ISupportSide Left {
			get { return this.m_left; }
		}

		public ISupportSide Right {
			get { return this.m_right; }
		}


		/// <summary>
		/// Reads the sub elements.
		/// </summary>
		/// <param name="reader">The reader.</param>
		protected override void ReadSubElements( XmlReader reader ) {
			base.ReadSubElements( reader );

			m_left.ReadXml( reader );
			m_right.ReadXml( reader );
		}

		/// <summary>
		/// Writes the sub elements.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void WriteSubElements( XmlWriter writer ) {
			base.WriteSubElements( writer );

			m_left.WriteXml( writer );
			m_right.WriteXml( writer );
		}
	}
}
