/*
 * Defines reinforcement kinds and the COM interface that groups rebars and girders under one
 * named, optionally fixed reinforcement.
 */
using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	/// <summary>
	/// With no zero member, a default ReinforcementType value matches no named kind.
	/// </summary>
	public enum ReinforcementType
	{
		Lat = 1,
		Long = 2,
		Girder = 3
	}

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid(ComGuids.GUID_IREINFORCEMENTTYPE)]
	public interface IReinforcement : IObject
	{
		[DispId(1)]
		string Name { get; set; }
		[DispId(2)]
		bool Fixed { get; set; }
		[DispId(3)]
		IRebar AddRebar(int _quantity, int _diameter, double _length);
		[DispId(4)]
		IGirder AddGirder(string _description, int _quantity, int _diameter, double _length);
	}
}
