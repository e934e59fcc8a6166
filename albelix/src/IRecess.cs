/*
 * Describes a named recess for COM clients; its outline is built up through AddPoint, which
 * returns an IContourPoint.
 */
using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid(ComGuids.GUID_IRECESS)]
	public interface IRecess
	{
		[DispId(1)]
		string Name { get; set; }
		[DispId(2)]
		string Description { get; set; }
		[DispId(3)]
		IContourPoint AddPoint(double _x, double _y, double _z);
	}
}
