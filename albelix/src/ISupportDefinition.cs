/*
 * Exposes a support's geometry with separate left and right sides, each read-only and configured
 * through its own ISupportSide.
 */
using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid(ComGuids.GUID_ISUPPORTDEFINITION)]
	public interface ISupportDefinition : IGeometryDefinition
	{
		[DispId(1)]
		ISupportSide Left { get; }
		[DispId(2)]
		ISupportSide Right { get; }
	}
}
