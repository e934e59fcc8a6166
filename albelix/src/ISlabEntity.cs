using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	public enum PlateType
	{
		Slabs = 0,
		WideSlabs,
		Walls,
		TBeams,
		Blocks,
		Beams,
		Columns,
		Cage,
		Stairs
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("BE9E90A0-707F-4535-BFFB-A3C861EA470D")]
	public interface ISlabEntity : ICargoEntity
	{
		[DispId(1)]
		double PermanentLoad { get; set; }
		[DispId(2)]
		double MobileLoad { get; set; }
		[DispId(3)]
		ISupplement AddSupplement(string _name, string _description, double _quantity);
	}
}
