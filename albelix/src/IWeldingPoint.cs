/*
 * Describes a welding point, as returned by IRebar.AddWeldingPoint, by an integer position and a
 * needed flag.
 */
using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid(ComGuids.GUID_IWELDINGPOINT)]
	public interface IWeldingPoint
	{
		[DispId(1)]
		int Position { get; set; }
		[DispId(2)]
		bool Needed { get; set; }
	}
}
