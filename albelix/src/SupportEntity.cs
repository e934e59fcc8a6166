/*
 * Provides a cargo entity that reports SupportDefinition's type name as its definition type and
 * exposes its held definition typed as a SupportDefinition.
 */
using System;
using melrorio.Xml;

using System.Xml;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	/// <summary>
	/// Summary description for Support.
	/// </summary>
	[xx_ElementName( "support" )]
	[ClassInterface( ClassInterfaceType.None )]
	[Guid( ComGuids.CLSID_SUPPORTENTITY )]
	[ComDefaultInterface( typeof( ISupportEntity ) )]
	[ComVisible( true )]
	public class SupportEntity : CargoEntity, ISupportEntity
	{
		protected override string DefinitionType {
			get { return typeof( SupportDefinition ).Name; }
		}

		/// <summary>
		/// Gets the definition.
		/// </summary>
		public SupportDefinition Definition {
			// Returns null when the held definition is not a SupportDefinition, because the as
			// cast does not throw.
			get { return ObjectDefinition as SupportDefinition; }
		}
	}
}
