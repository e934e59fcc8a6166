/*
 * Lists plate kinds and exposes a slab entity's loads and supplements to COM.
 */
using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	public enum PlateType
	{
		Slabs = 0,
		/// <summary>
		/// Implicit values count up from Slabs = 0, so WideSlabs is 1 and Stairs is 8.
		/// </summary>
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
	[Guid(ComGuids.GUID_ISLABENTITY)]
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
