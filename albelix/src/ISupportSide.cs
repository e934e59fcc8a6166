/*
 * Holds the settings of one support side for COM clients: whether it has a stirrup and its
 * overshoot.
 */
using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid(ComGuids.GUID_ISUPPORTSIDE)]
	public interface ISupportSide
	{
		[DispId(1)]
		bool Stirrup { get; set; }
		[DispId(2)]
		int Overshoot { get; set; }
	}
}
