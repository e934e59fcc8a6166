/*
 * Exposes one reinforcing bar to COM clients as a dual interface, covering its placement, count,
 * size, type and welding points.
 */
using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid(ComGuids.GUID_IREBAR)]
	public interface IRebar : IObject
	{
		[DispId(1)]
		IPoint3d Position { get; set; }
		[DispId(2)]
		int Quantity { get; set; }
		[DispId(3)]
		int Diameter { get; set; }
		[DispId(4)]
		double Length { get; set; }
		[DispId(5)]
		void SetTypeLong();
		[DispId(6)]
		void SetTypeLat();
		/// <summary>
		/// These members take dispatch IDs 9 to 11 ahead of 7 and 8 below; late-bound callers bind
		/// by these numbers, so they must stay fixed.
		/// </summary>
		[DispId(9)]
		double ExtReinf1 { get; set; }
		[DispId(10)]
		double ExtReinf2 { get; set; }
		[DispId(11)]
		double Rotation { get; set; }
		[DispId(7)]
		void SetLocation(double _x, double _y, double _z);
		[DispId(8)]
		IWeldingPoint AddWeldingPoint(int _pos);
		[DispId(12)]
		void SetType(int type);
	}
}
