using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("290703B5-7E9B-4df4-8D68-BF26E4E5FAAC")]
	public interface ISupportDefinition : IGeometryDefinition
	{
		[DispId(1)]
		ISupportSide Left { get; }
		[DispId(2)]
		ISupportSide Right { get; }
	}
}
