using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("8229E410-2D4D-43a1-B7BE-C820056F69D3")]
	public interface IWeldingPoint
	{
		[DispId(1)]
		int Position { get; set; }
		[DispId(2)]
		bool Needed { get; set; }
	}
}
