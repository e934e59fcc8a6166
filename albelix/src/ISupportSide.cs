using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("66FE5238-6D31-4d44-94CF-F198BDD9E075")]
	public interface ISupportSide
	{
		[DispId(1)]
		bool Stirrup { get; set; }
		[DispId(2)]
		int Overshoot { get; set; }
	}
}
