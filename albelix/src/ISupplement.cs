/*
 * Exposes one supplement item to COM clients: its identity fields, the lines and contour points
 * that shape it, and a set of measures. Each measure has a Set method taking a value and a unit
 * string, most have a matching Null method, and the read-only properties at the end expose them as
 * IMeasure objects.
 */
using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid(ComGuids.GUID_ISUPPLEMENT)]
	public interface ISupplement : IObject
	{
		[DispId(1)]
		double Quantity { get; set; }
		[DispId(2)]
		int Length { get; set; }
		[DispId(3)]
		string Name { get; set; }
		[DispId(4)]
		string Description { get; set; }
		[DispId(5)]
		string Code { get; set; }
		[DispId(6)]
		int Type { get; set; }
		[DispId(7)]
		double Diameter { get; set; }
		[DispId(8)]
		ILine AddLine(double x1, double y1, double z1, double x2, double y2, double z2);
		/// <summary>
		/// Lines and contour points each form an indexed list handled through a Get...At,
		/// Remove...At and Get...Count trio.
		/// </summary>
		[DispId(9)]
		ILine GetLineAt(int index);
		[DispId(10)]
		void RemoveLineAt(int index);
		[DispId(11)]
		int GetLineCount();
		[DispId(12)]
		IContourPoint AddContourPoint(double _x, double _y, double _z);
		[DispId(13)]
		IContourPoint GetPointAt(int index);
		[DispId(41)]
		void RemovePointAt(int index);
		[DispId(15)]
		int GetPointCount();
		[DispId(16)]
		void SetLocation(double _x, double _y, double _z);
		[DispId(17)]
		void AddContour(IContour _contour);
		[DispId(18)]
		void SetCuttingDepth(double _x, double _y, double _z);
		[DispId(19)]
		void ClearCuttingDepth();
		/// <summary>
		/// Quantity and Length also exist as plain number properties; these setters pair the value
		/// with a unit string instead.
		/// </summary>
		[DispId(20)]
		void SetQuantity(double _value, string _unit);
		[DispId(21)]
		void SetLength(double _value, string _unit);
		[DispId(22)]
		void SetLengthNull();
		[DispId(23)]
		void SetWidth(double _value, string _unit);
		[DispId(24)]
		void SetWidthNull();
		[DispId(25)]
		void SetHeight(double _value, string _unit);
		[DispId(26)]
		void SetHeightNull();
		[DispId(27)]
		void SetDiameter(double _value, string _unit);
		void SetDiameterNull();
		[DispId(28)]
		void SetUnitWeight(double _value, string _unit);
		[DispId(29)]
		void SetUnitWeightNull();
		[DispId(38)]
		void SetTotalWeight(double _value, string _unit);
		[DispId(30)]
		void SetTotalWeightNull();
		[DispId(31)]
		IMeasure Width { get; }
		[DispId(32)]
		IMeasure Height { get; }
		[DispId(33)]
		IMeasure UnitWeight { get; }
		[DispId(34)]
		IMeasure TotalWeight { get; }
		[DispId(35)]
		IMeasure QuantityMeasure { get; }
		[DispId(36)]
		IMeasure LengthMeasure { get; }
		[DispId(37)]
		IMeasure DiameterMeasure { get; }
	}
}
