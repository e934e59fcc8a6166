/*
 * Declares the COM-visible contract of a layout plan model. ILayoutplan is the root and hands out
 * floors, definitions, articles and cargo. IFloor hands out areas and definitions, and IArea holds
 * entities, contour points and finish settings. ICargo leads on to IPile, which collects entities.
 * Most interfaces are dual, with a Guid from ComGuids and a DispId on each member, so callers can
 * bind either early or late through IDispatch. Only contracts are declared here, so how each Add
 * and Get method behaves rests with the implementing classes.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace albelix.Xml
{
	/// <summary>
	/// The member values are written out, so reordering the members leaves the numbers that callers
	/// see unchanged.
	/// </summary>
	public enum Finishes
	{
		AsCast =	0,
		Rough =		1,
		Brushed =	2,
		FairFaced =	3
	}
   
	// Interface
	
	[ComVisible(true),
		Guid(ComGuids.GUID_ILAYOUTPLAN),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface ILayoutplan
	{
		/// <summary>
		/// Late-bound callers find members by DispId number, so changing or reusing a number in
		/// this interface breaks calls bound to the old one. New members take unused numbers.
		/// </summary>
		[DispId(1)]
		IAttribute AddProjectData( string _name, string value );
		[DispId(2)]
		IAttribute GetProjectData( string _name );

		[DispId(3)]
		IFloor GetFloor( string _name );
		[DispId(4)]
		IFloor AddFloor( string _name, string _description );
		[DispId(5)]
		IObjectDefinition GetDefinition( string _id );

		/// <summary>
		/// Write takes only a file name. TransformToCargo takes four strings: a stylesheet path, a
		/// cargo value, an output path and an encoding name.
		/// </summary>
		[DispId(6)]
		void Write( String _fileName );
		[DispId(7)]
		void TransformToCargo( string _xsltFilename, string _cargo, string _outputFilename, string _encoding );
		
		[DispId(8)]
		string VersionString
		{
			get;
			set;
		}

		/// <summary>
		/// The version is given as four integer parts in the order of System.Version. The result
		/// comes back both as the bool and as the text in the out parameter.
		/// </summary>
		[DispId(9)]
		bool CheckMinimalVersion( int _major, int _minor, int _build, int _revision, out string _message );

		[DispId(10)]
		IObjectDefinition GetDefinitionType( string _id, string _type );
		
		[DispId(11)]
		ICargo AddCargo( int _cargo_number );

		[DispId(12)]
		IArticle AddArticle( string _id, double _number, string _number_unit, string _type, string _code, string _descr );
		
		[DispId(13)]
		void SetUnits( string _linear, string _area, string _volume, string _weight, string _loads );

		[DispId(14)]
		string AppVersionString
		{
			get;
			set;
		}
		[DispId(15)]
		string Application
		{
			get;
			set;
		}
	}

	
	/// <summary>
	/// Base contract for an object with a comment and named string attributes. IFloor,
	/// IObjectDefinition and IArticle inherit it directly, and IGeometryDefinition inherits it
	/// through IObjectDefinition.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_IOBJECT),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IObject
	{
		[DispId(1)]
			string Comment
		{
			get;
			set;
		}

		[DispId(2)]
		IAttribute AddAttribute( string _name, string _value );
		[DispId(3)]
		IAttribute GetAttribute( string _name );
	}

	/// <summary>
	/// A floor has its own name and description, looks areas up by name and takes definitions and
	/// articles. AddDefinition receives a definition that already exists rather than building one
	/// from arguments.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_IFLOOR),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IFloor: IObject
	{
		[DispId(1)]
			string Name
		{
			get;
			set;
		}
		
		[DispId(2)]
		string Description
		{
			get;
			set;
		}
		
		[DispId(3)]
		IArea AddArea( string _name, string _description );
		[DispId(4)]
		IArea GetArea( string _name );
		
		[DispId(5)]
		void AddDefinition( IObjectDefinition _objectDefinition );
		[DispId(6)]
		IObjectDefinition GetDefinition( string _id );
		
		[DispId(7)]
		IObjectDefinition GetDefinitionType( string _id, string _type );

		[DispId(8)]
		IArticle AddArticle( string _id, double _number, string _number_unit, string _type, 
			string _code, string _description );
	}

		
	

	/// <summary>
	/// A contour vertex is three coordinates plus ExtReinf. It does not derive from IPoint3d, which
	/// is why IContour's RemovePoint and RemoveContourPoint take different argument types.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_ICONTOURPOINT),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IContourPoint
	{
		[DispId(1)]
		double X
		{
			get;
			set;
		}
	
		[DispId(2)]
		double Y
		{
			get;
			set;
		}
	
		[DispId(3)]
		double Z
		{
			get;
			set;
		}

		[DispId(4)]
		double ExtReinf
		{
			get;
			set;
		}	
	}

	/// <summary>
	/// Adds sizes and mass values to a definition. Height, Width and Length are int, so they hold
	/// whole numbers only, while Volume and Weight are double.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_IGEOMETRYDEFINITION),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IGeometryDefinition: IObjectDefinition
	{
		[DispId(1)]
		int Height
		{
			get;
			set;
		}

		[DispId(2)]
		int Width
		{
			get;
			set;
		}

		[DispId(3)]
		int Length
		{
			get;
			set;
		}

		[DispId(4)]
		double Volume
		{
			get;
			set;
		}

		[DispId(5)]
		double Weight
		{
			get;
			set;
		}

	}

	/// <summary>
	/// A number paired with a unit string. The two IsZero overloads have separate DispIds because
	/// IDispatch resolves members by name and number and has no overloading.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_IMEASURE),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IMeasure
	{
		[DispId(1)]
		double Value
		{
			get;
			set;
		}
		[DispId(2)]
		string Unit
		{
			get;
			set;
		}
		[DispId(3)]
		bool IsZero();
		[DispId(4)]
		bool IsZero( double _epsilon );
	}

	[ComVisible(true),
		Guid(ComGuids.GUID_ILINE),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface ILine
	{
		[DispId(1)]
		IPoint3d StartPoint
		{
			get;
			set;
		}

		[DispId(2)]
		IPoint3d EndPoint
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Points form an indexed sequence. GetPointAt and RemoveAt take a position in it, bounded by
	/// GetCount, while RemovePoint and RemoveContourPoint take the point itself.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_ICONTOUR),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IContour
	{
		[DispId(1)]
		IContourPoint AddPoint( double _x, double _y, double _z );

		[DispId(2)]
		IContourPoint AddPointExtReinf( double _x, double _y, double _z,
			double extreinf );
		
		[DispId(3)]
		void RemovePoint( IPoint3d point );

		[DispId(4)]
		void RemoveContourPoint( IContourPoint _point );
		
		[DispId(5)]
		void RemoveAt( int _index );
		
		[DispId(6)]
		IContourPoint GetPointAt( int _index );

		[DispId(7)]
		int GetCount();
	}

	/// <summary>
	/// Finishes are chosen with one method per Finishes value, for the default, top and bottom
	/// faces. Top and bottom can also be cleared and queried, but the default has no Clear or IsSet
	/// method.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_IFINISH),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IFinish
	{
		[DispId(1)]
		void SetDefaultAsCast();

		[DispId(2)]
		void SetDefaultRough();

		[DispId(3)]
		void SetDefaultBrushed();

		[DispId(4)]
		void SetDefaultFairFaced();

		[DispId(5)]
		void SetTopAsCast();

		[DispId(6)]
		void SetTopRough();

		[DispId(7)]
		void SetTopBrushed();

		[DispId(8)]
		void SetTopFairFaced();

		[DispId(9)]
		void ClearTopFinish();

		[DispId(10)]
		bool IsTopFinishSet();

		[DispId(11)]
		void SetBottomAsCast();

		[DispId(12)]
		void SetBottomRough();

		[DispId(13)]
		void SetBottomBrushed();

		[DispId(14)]
		void SetBottomFairFaced();

		[DispId(15)]
		void ClearBottomFinish();

		[DispId(16)]
		bool IsBottomFinishSet();
	}	

	/// <summary>
	/// Adds a string Id to IObject. ILayoutplan and IFloor take an id string when looking
	/// definitions up.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_IOBJECTDEFINITION),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IObjectDefinition: IObject
	{
		[DispId(1)]
			string Id
		{
			get;
			set;
		}
	}	

	[ComVisible(true),
		Guid(ComGuids.GUID_IPOINT3D),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IPoint3d
	{
		[DispId(1)]
		double X
		{
			get;
			set;
		}

		[DispId(2)]
		double Y
		{
			get;
			set;
		}

		[DispId(3)]
		double Z
		{
			get;
			set;
		}
	}

	/// <summary>
	/// An IPoint3d plus three angles. IEntity.SetLocation takes the same six values in the same
	/// order: X, Y, Z, Alpha, Beta, Gamma.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_ILOCATION),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface ILocation: IPoint3d
	{
		[DispId(1)]
		double Alpha
		{
			get;
			set;
		}

		[DispId(2)]
		double Beta
		{
			get;
			set;
		}

		[DispId(3)]
		double Gamma
		{
			get;
			set;
		}
	}

    /// <summary>
    /// Extends IRebar with a description, height, weight and bottom diameter, all settable.
    /// </summary>
    [ComVisible(true),
		Guid(ComGuids.GUID_IGIRDER),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
    public interface IGirder : IRebar
    {
        [DispId(1)]
        string Description
        {
            get;
            set;
        }

        [DispId(2)]
        double Height
        {
            get;
            set;
        }

        [DispId(3)]
        double Weight
        {
            get;
            set;
        }

        [DispId(4)]
        double BottomDiameter
        {
            get;
            set;
        }
    }


	/// <summary>
	/// The DispIds here are not in declaration order: 10 and 11 come before 5 to 9. Late-bound
	/// callers use only the numbers, so moving a declaration is harmless but renumbering one is
	/// not.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_IAREA),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IArea
	{
		[DispId(1)]
		string Name
		{
			get;
			set;
		}

		[DispId(2)]
		string Description
		{
			get;
			set;
		}

		[DispId(3)]
		double SlabWidth
		{
			get;
			set;
		}

		[DispId(4)]
		Recesses Recesses
		{
			get;
		}

		# region EditTaps
		[DispId(10)]
			string ConcreteQuality
		{
			get;
			set;
		}

		[DispId(11)]
			double SpecificMass
		{
			get;
			set;
		}

		[DispId(5)]
		void AddEntity( IEntity entity );
		
		[DispId(6)]
		bool RemoveEntity( IEntity entity );
		
		[DispId(7)]
		IContourPoint AddContourPoint( double _x, double _y, double _z );

		[DispId(8)]
		IPoint3d GetDirection();
		[DispId(9)]
		void SetDirection( double _x, double _y, double _z );

		[DispId(12)]
			double FloorThickness
		{
			get;
			set;
		}

		[DispId(13)]
			string Type
		{
			get;
			set;
		}
		
		/// <summary>
		/// The layout side is chosen by calling one of these four methods; no property reads it
		/// back.
		/// </summary>
		[DispId(14)]
		void SetLayoutSideLeftToRight();
		[DispId(15)]
		void SetLayoutSideRightToLeft();
		[DispId(16)]
		void SetLayoutSideMiddle();
		[DispId(17)]
		void SetLayoutSideMiddlePlate();

		/// <summary>
		/// Only five finish setters are offered directly on the area. The full set, including
		/// clearing and querying, is reached through the Finish property.
		/// </summary>
		[DispId(18)]
		void SetTopAsCast();
		[DispId(19)]
		void SetTopRough();
		[DispId(20)]
		void SetTopBrushed();

		[DispId(21)]
		void SetBottomAsCast();
		[DispId(22)]
		void SetBottomFairFaced();
	
		[DispId(23)]
		IFinish Finish
		{
			get;
		}
        #endregion

        [DispId(24)]
        string StrengthClass
        {
            get;
            set;
        }

        [DispId(25)]
        string ExposureClass
        {
            get;
            set;
        }
	}

    
    /// <summary>
    /// Measured values are get-only IMeasure properties that change through SetX(value, unit)
    /// methods. Length, Width, Height, Diameter and Quantity also have a SetXNull method, while
    /// Number, UnitWeight and TotalWeight do not.
    /// </summary>
    [ComVisible(true),
		Guid(ComGuids.GUID_IARTICLE),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
    public interface IArticle : IObject
    {
        [DispId(1)]
        string Id
        {
            get;
            set;
        }

        [DispId(2)]
        IMeasure Number
        {
            get;
        }

        [DispId(4)]
        string Type
        {
            get;
            set;
        }

        [DispId(5)]
        string Code
        {
            get;
            set;
        }

        [DispId(6)]
        string Description
        {
            get;
            set;
        }

        [DispId(7)]
        IMeasure Length
        {
            get;
        }

        [DispId(8)]
        IMeasure Width
        {
            get;
        }

        [DispId(9)]
        IMeasure Height
        {
            get;
        }

        [DispId(10)]
        IMeasure Diameter
        {
            get;
        }

        [DispId(11)]
        IMeasure Quantity
        {
            get;
        }


        [DispId(13)]
        IMeasure UnitWeight
        {
            get;
        }

        [DispId(14)]
        IMeasure TotalWeight
        {
            get;
        }

        [DispId(15)]
        string Label
        {
            get;
            set;
        }
        
        [DispId(16)]
        string Remark
        {
            get;
            set;
        }

        [DispId(17)]
        int Cargo
        {
            get;
            set;
        }

        [DispId(18)]
        void SetNumber(double _value, string _unit);

        [DispId(19)]
        void SetLength(double _value, string _unit);
        [DispId(20)]
        void SetLengthNull();
        [DispId(21)]
        void SetWidth(double _value, string _unit);
        [DispId(22)]
        void SetWidthNull();
        [DispId(23)]
        void SetHeight(double _value, string _unit);
        [DispId(24)]
        void SetHeightNull();
        [DispId(25)]
        void SetDiameter(double _value, string _unit);
        [DispId(26)]
        void SetDiameterNull();
        [DispId(27)]
        void SetQuantity(double _value, string _unit);
        [DispId(28)]
        void SetQuantityNull();
        [DispId(29)]
        void SetUnitWeight(double _value, string _unit);
        [DispId(30)]
        void SetTotalWeight(double _value, string _unit);
	}

	/// <summary>
	/// An entity carries Id, ExtId and DefinitionId strings plus a Locked flag. Its position is set
	/// only through SetLocation, which takes the six ILocation values and returns an ILocation.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_IENTITY),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface IEntity
	{
		[DispId(1)]
		string DefinitionId
		{
			get;
			set;
		}

		[DispId(2)]
		string Id
		{
			get;
			set;
		}

		[DispId(3)]
		bool Locked
		{
			get;
			set;
		}

		[DispId(4)]
		ILocation SetLocation( double _x, double _y, double _z,
			double _alpha, double _beta, double _gamma );

		[DispId(5)]
		string ExtId
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Adds pile, cargo and pile-location numbers as ints, the same type as ICargo.CargoNo and
	/// IPile.PileNo.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_ICARGOENTITY),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface ICargoEntity: IEntity
	{
		[DispId(1)]
		int Pile
		{
			get;
			set;
		}

		[DispId(2)]
		int Cargo
		{
			get;
			set;
		}

		[DispId(3)]
		int PileLocation
		{
			get;
			set;
		}

	}

	/// <summary>
	/// A name and value pair of strings, returned by AddAttribute, GetAttribute, AddProjectData and
	/// GetProjectData.
	/// </summary>
	[ComVisible(true),
		Guid(ComGuids.GUID_IATTRIBUTE),
		InterfaceType(ComInterfaceType.InterfaceIsDual)
	]
	public interface  IAttribute
	{
		[DispId(1)]
			string Name
		{
			get;
			set;
		}

		[DispId(2)]
			string Value
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Has no COM attributes, unlike the interfaces above. Sizes, weights and counts are int, the
	/// restrictions are strings, and entities are only added, never read back, through this
	/// contract.
	/// </summary>
	public interface IPile
	{
		void AddEntity( IEntity e );

		int	PileNo
		{
			get;
			set;
		}

		int Height
		{
			get;
			set;
		}
		string HeightRestriction
		{
			get;
			set;
		}

		string Id
		{
			get;
			set;
		}

		int Interdistance
		{
			get;
			set;
		}

		int Length
		{
			get;
			set;
		}

		bool MaxHeightLocked
		{
			get;
			set;
		}

		bool MaxWeightLocked
		{
			get;
			set;
		}

		bool MultiplePlatesInOneLevel
		{
			get;
			set;
		}

		string Name
		{
			get;
			set;
		}

		string ReinforcementRestriction
		{
			get;
			set;
		}

		bool ReversedOrder
		{
			get;
			set;
		}

		string StandardWidthRestriction
		{
			get;
			set;
		}

		string TypeRestriction
		{
			get;
			set;
		}

		bool UseWeightDistribution
		{
			get;
			set;
		}

		int Weight
		{
			get;
			set;
		}

		int Width
		{
			get;
			set;
		}

		/// <summary>
		/// These limits and positions can only be written; the contract has no getter for them.
		/// </summary>
		void SetFullPlateWidth( int _width );
		void SetMaxLengthDiffWithBottomPlate( int _maxLengthDiff );
		void SetMaxLengthDiffWithPlateBelow( int _maxLengthDiff );
		void SetMaxWidthDiffWithPlateBelow( int _maxWidth );
		void SetLocation( int _x, int _y, int _z );
		void SetCentroid( int _x, int _y );
	}

	/// <summary>
	/// Reached through ILayoutplan.AddCargo with a number, and creates piles by number in turn.
	/// Axle loads are set as double and the other limits as int, all through write-only Set
	/// methods.
	/// </summary>
	public interface ICargo
	{
		IPile AddPile(int pile_number);
		int CargoNo
		{
			get;
			set;
		}

		string Deadline
		{
			get;
			set;
		}

		int Height
		{
			get;
			set;
		}

		string Id
		{
			get;
			set;
		}
		
		int Length
		{
			get;
			set;
		}

		string Name
		{
			get;
			set;
		}

		int Weight
		{
			get;
			set;
		}

		int Width
		{
			get;
			set;
		}

		void SetColor( int _color );
		void SetCentroid( int _x, int _y );
		void SetFrontAxles( int _axles );
		void SetMaxFrontAxleLoad( double _load );
		void SetMaxLengthDiffWithNeighborBottomPlates( int _maxLengthDiff );
		void SetMaxLevelForNeighborBottomPlates( int _maxLevel );
		void SetMaxRearAxleLoad( double _maxLoad );
		void SetRearAxlePosition( int _position );
		void SetRearAxles( int _rearAxles );
		void SetTargetWeight( int _targetWeight );
		void SetWheelBase( int _wheelBase );
	}	

}
