/*
 * Gives COM clients the settings of one slab-like element on top of its base geometry definition:
 * size and cover values, insulation offsets, areas, outline points, supplements and reinforcement.
 * Choices such as saw side, surface finish and plate kind are made by calling parameterless Set
 * methods rather than by assigning properties.
 */
using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid(ComGuids.GUID_ISLABDEFINITION)]
	public interface ISlabDefinition : IGeometryDefinition
	{
		[DispId(1)]
		string Type { get; set; }
		[DispId(2)]
		int WorkingWidth { get; set; }
		[DispId(3)]
		int AdditionalLength { get; set; }
		[DispId(4)]
		int ExternalReinforcement1 { get; set; }
		[DispId(5)]
		int ExternalReinforcement2 { get; set; }
		[DispId(6)]
		string ReinforcementType { get; set; }
		[DispId(7)]
		int Cover { get; set; }
		[DispId(8)]
		int FireResistance { get; set; }
		[DispId(9)]
		string LoadString { get; set; }
		[DispId(10)]
		bool Stock { get; set; }
		[DispId(11)]
		bool Reinforced { get; set; }
		[DispId(12)]
		double IsoHeight { get; set; }
		[DispId(13)]
		int IsoTop { get; set; }
		[DispId(14)]
		int IsoBottom { get; set; }
		[DispId(15)]
		int IsoLeft { get; set; }
		[DispId(16)]
		int IsoRight { get; set; }
		/// <summary>
		/// TotalArea and RealArea carry dispatch IDs 27 and 28 though declared here; a dual
		/// interface lays out its vtable in declaration order, so moving members breaks early-bound
		/// clients even when the IDs stay.
		/// </summary>
		[DispId(27)]
		double TotalArea { get; set; }
		[DispId(28)]
		double RealArea { get; set; }
		[DispId(18)]
		void SetSawSideNone();
		[DispId(19)]
		void SetSawSideLeft();
		[DispId(20)]
		void SetSawSideRight();
		[DispId(17)]
		string Concrete { get; set; }
		[DispId(21)]
		IContourPoint AddContourPoint(double _x, double _y, double _z);
		[DispId(22)]
		IContourPoint AddContourPointExtReinf(double _x, double _y, double _z, double extreinf);
		[DispId(23)]
		ISupplement AddSupplement(string _name, string _description, double _quantity, int _length);
		/// <summary>
		/// Despite the Set name it returns an IReinforcement, through which rebars and girders are
		/// then added.
		/// </summary>
		[DispId(24)]
		IReinforcement SetReinforcement(string _name, bool fix);
		[DispId(25)]
		void SetPlateTypeSlab();
		[DispId(26)]
		void SetPlateTypeWideSlab();
		[DispId(29)]
		int StandardWidth { get; set; }
		[DispId(30)]
		double RealWeight { get; set; }
		[DispId(31)]
		void SetTopAsCast();
		[DispId(32)]
		void SetTopRough();
		[DispId(33)]
		void SetTopBrushed();
		[DispId(34)]
		void SetBottomAsCast();
		[DispId(35)]
		void SetBottomFairFaced();
		[DispId(36)]
		void SetPlateTypeWall();
		[DispId(37)]
		void SetPlateTypeTBeam();
		[DispId(38)]
		void SetPlateTypeBlock();
		[DispId(39)]
		void SetPlateTypeBeam();
		[DispId(40)]
		void SetPlateTypeColumn();
		[DispId(41)]
		IFinish Finish { get; }
	}
}
