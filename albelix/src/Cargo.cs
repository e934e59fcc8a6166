/*
 * Models one cargo with integer dimensions and weight, a group of optional nullable limits for
 * axles, color and bottom plates, a centroid and a list of piles. It reads and writes these as
 * XML, exports them as keywords and groups the piles into connected neighbor sets. The centroid
 * and pile list are created once in the constructor and never reassigned, so every read, write and
 * keyword call works on those same objects. Optional values are written only when set and read
 * back through nullable converters, while the reader expects id and cargo number as the first two
 * children. GetGroupedPiles depends on GetNeighborPiles, which returns neighbors only for piles
 * whose Cargo is this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Xml;
using System.Xml.Schema;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
	// ======================================================================
	//  <class Cargo>
	// ======================================================================
	[xx_ElementName("cargo")]
	public class Cargo :
		albelix.Xml.Object,
		ICargo
	{
		// ----------------------------------------------------------------------
		// <Constants>
		// ----------------------------------------------------------------------
		public static string ID											= "id";
		/// <summary>
		/// These element names are shared by ReadSubElements and WriteSubElements; the keyword
		/// names in AddKeywords are separate lowercase strings without underscores.
		/// </summary>
		public static string CARGO_NO									= "cargo_no";
		public static string NAME										= "name";
		public static string WEIGHT										= "weight";
		public static string HEIGHT										= "height";
		public static string WIDTH										= "width";
		public static string LENGTH										= "length";
		public static string DEADLINE									= "deadline";
		public static string TARGET_WEIGHT								= "target_weight";
		public static string MAX_LENGTH_DIFF_WITH_NEIGHBOR_BOTTOM_PLATES	= "max_length_diff_with_neighbor_bottom_plates";
		public static string MAX_LEVEL_FOR_NEIGHBOR_BOTTOM_PLATES		= "max_level_for_neighbor_bottom_plates";
		public static string COLOR										= "color";
		public static string REAR_AXLE_POSITION							= "rear_axle_position";
		public static string WHEEL_BASE									= "wheel_base";
		public static string FRONT_AXLES								= "front_axles";
		public static string REAR_AXLES									= "rear_axles";
		public static string MAX_FRONT_AXLE_LOAD						= "max_front_axle_load";
		public static string MAX_REAR_AXLE_LOAD							= "max_rear_axle_load";
		public static string CENTROID									= "centroid";
		// ----------------------------------------------------------------------
		// </Constants>
		// ----------------------------------------------------------------------

		// ======================================================================
		//  <Public members>
		// ======================================================================

		// ----------------------------------------------------------------------
		// <Private interface>
		// ----------------------------------------------------------------------
		private string m_id;											// element id
		/// <summary>
		/// Written as cargo_no in XML but added to the keywords as cargono.
		/// </summary>
		private int m_cargoNo;											// Cargo number (1..n)
		private string m_name;											// name of the cargo
		private int m_weight;											// weight of the cargo (sum of weights of all pockets) [kg]
		private int m_height;											// height of cargo [mm]
		private int m_width;											// width of cargo [mm]
		private int m_length;											// length of cargo [mm]
		private String m_deadline;									// time (but not date)
		/// <summary>
		/// Each nullable field in this group is written only when it has a value, and is read
		/// through xx_XmlConvert.ToNullableInt or ToNullableDouble.
		/// </summary>
		private int? m_targetWeight;									// target weight of cargo [kg]
		private int? m_maxLengthDiffWithNeighborBottomPlates;        	// maximum difference in length between...
		private int? m_maxLevelForNeighborBottomPlates;				// max. level difference between bottom plates of the cargo pockets
		private int? m_color;											// optional entries
		private int? m_rearAxlePosition;
		private int? m_wheelBase;
		private int? m_frontAxles;
		private int? m_rearAxles;
		private double? m_maxFrontAxleLoad;
		private double? m_maxRearAxleLoad;
		private Centroid  m_centroid;							// geographical centroid of the pockets
		private Piles m_piles;											// pockets the cargo is made of
		// ----------------------------------------------------------------------
		// </Private interface>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		//  <constructor>
		// ----------------------------------------------------------------------
		public Cargo()
		{
			// Centroid and piles are created here and afterwards only exposed through getters, so
			// XML reading fills these instances rather than new ones.
			m_centroid = new Centroid();
			m_centroid.Attach(this);

			m_piles = new Piles();
			m_piles.Attach(this);
		}
		// ----------------------------------------------------------------------
		//  </constructor>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		// <Properties>
		// ----------------------------------------------------------------------
		public string Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		public int CargoNo
		{
			get { return m_cargoNo; }
			set { m_cargoNo = value; }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public int Weight
		{
			get { return m_weight; }
			set { m_weight = value; }
		}

		public int Height
		{
			get { return m_height; }
			set { m_height = value; }
		}

		public int Width
		{
			get { return m_width; }
			set { m_width = value; }
		}

		public int Length
		{
			get { return m_length; }
			set { m_length = value; }
		}

		public String Deadline
		{
			get { return m_deadline; }
			set { m_deadline = value; }
		}

		public int? TargetWeight
		{
			get { return m_targetWeight; }
			set { m_targetWeight = value; }
		}

		public int? MaxLengthDiffWithNeighborBottomPlates
		{
			get { return m_maxLengthDiffWithNeighborBottomPlates; }
			set { m_maxLengthDiffWithNeighborBottomPlates = value; }
		}

		public int? MaxLevelForNeighborBottomPlates
		{
			get { return m_maxLevelForNeighborBottomPlates; }
			set { m_maxLevelForNeighborBottomPlates = value; }
		}

		public int? Color
		{
			get { return m_color; }
			set { m_color = value; }
		}

		public int? RearAxlePosition
		{
			get { return m_rearAxlePosition; }
			set { m_rearAxlePosition = value; }
		}

		public int? WheelBase
		{
			get { return m_wheelBase; }
			set { m_wheelBase = value; }
		}

		public int? FrontAxles
		{
			get { return m_frontAxles; }
			set { m_frontAxles = value; }
		}

		public int? RearAxles
		{
			get { return m_rearAxles; }
			set { m_rearAxles = value; }
		}

		public double? MaxFrontAxleLoad
		{
			get { return m_maxFrontAxleLoad; }
			set { m_maxFrontAxleLoad = value; }
		}

		public double? MaxRearAxleLoad
		{
			get { return m_maxRearAxleLoad; }
			set { m_maxRearAxleLoad = value; }
		}

		public Centroid Centroid
		{
			get { return m_centroid; }
		}

		/// <summary>
		/// Returns m_piles.ToArray() rather than the list itself; new piles go in through AddPile.
		/// </summary>
		public Pile[] Piles
		{
			get { return m_piles.ToArray(); }
		}
		// ----------------------------------------------------------------------
		// </Properties>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		// <Methods>
		// ----------------------------------------------------------------------
		public void AddPile( Pile p )
		{
			// Appends the pile as given and sets nothing on the pile itself.
			m_piles.Add( p );
		}

		public Dictionary<int,Pile[]> GetGroupedPiles(PileGroupMethod method)
		{
			// Group keys start at 1 and rise by one per group, in the order the seed piles are
			// taken.
			int group_no = 1;
			Dictionary<int,Pile[]> pilesGrouped = new Dictionary<int,Pile[]>();

			// Create and sort a temporary pile list
			List<Pile> tempPiles = new List<Pile>( m_piles );
			// Sorting by the location property paths decides which pile seeds each group, so group
			// numbers follow the sorted order rather than the order of insertion.
			xx_ObjectSorter<Pile> sorter
				= new xx_ObjectSorter<Pile>( "Location.X, Location.Y, Location.Z" );
			tempPiles.Sort( sorter );

			// Group according to neighbor algo (Lattice graph algo)
			if (method == PileGroupMethod.Neighbor)
			{
				// Each pass takes the first ungrouped pile and grows its group breadth-first. The
				// for loop also visits piles appended during the loop, because piles.Count is read
				// again on each step. For example, piles A, B, C and D, where A touches B, B
				// touches C and D is alone, give {1: [A, B, C], 2: [D]} when A comes first in
				// sorted order.
				while (tempPiles.Count > 0)
				{
					// This list holds one group and also serves as the work queue for the
					// breadth-first walk.
					List<Pile> piles = new List<Pile>();

					//remember initial pile
					piles.Add( tempPiles[0] );

					// Collect neighbors of neighbors not yet grouped
					for (int i = 0; i < piles.Count; i++)
					{
						foreach (Pile n in GetNeighborPiles( piles[i] ))
						{
							// Only piles that are still ungrouped and not yet in this group are
							// added, which stops cycles and places each pile in exactly one group.
							if (tempPiles.Contains( n ) && !piles.Contains( n ))
								piles.Add( n );
						}
					}

					//add pile group to result list
					pilesGrouped.Add( group_no, piles.ToArray() );

					// Delete already counted piles, so we don't count them
					// in the group again !
					foreach (Pile p in piles)
					{
						// Removing the grouped piles makes the while loop end, because every pass
						// removes at least its seed pile.
						tempPiles.Remove( p );
					}

					group_no++;
				}
			}

			// Any method other than Neighbor skips the loop and returns an empty dictionary.
			return pilesGrouped;
		}

		public Pile[] GetNeighborPiles( Pile sourcePile )
		{
			// Returns an empty array when sourcePile.Cargo is not this cargo, and in
			// GetGroupedPiles that turns each such pile into a group of its own.
			List<Pile> piles = new List<Pile>();

			// Precondition: all piles contain references to its parent cargo
			if (object.Equals(sourcePile.Cargo, this))
			{
				// Check all pockets, wether there are neighbors
				foreach (Pile p in m_piles)
				{
					// Collects, in list order, every pile of this cargo for which
					// sourcePile.IsNeighbor returns true.
					if (sourcePile.IsNeighbor( p ))
						piles.Add( p );
				}
			}

			return piles.ToArray();
		}

		public Pile GetPile( int pileNo )
		{
			// Passes pileNo straight to the Piles indexer; nothing here compares it with
			// Pile.PileNo.
			return m_piles[pileNo];
		}
		// ----------------------------------------------------------------------
		// </Methods>
		// ----------------------------------------------------------------------


		// ----------------------------------------------------------------------
		//  <XML interface>
		// ----------------------------------------------------------------------
		protected override void ReadSubElements( XmlReader reader )
		{
			// Call base method
			base.ReadSubElements( reader );

			// Read parameters
			m_id				= reader.ReadElementContentAsString();
			// Id and cargo number are read without a name check, so they must be the first two
			// children in that order, and ReadElementContentAsInt fails when the cargo number is
			// not an integer.
			m_cargoNo			= reader.ReadElementContentAsInt();
			// The remaining fields are looked for in the order WriteSubElements writes them, and a
			// field keeps its previous value when ReadNextElement does not report its element.
			if(ReadNextElement( reader, Cargo.NAME ))		m_name		= reader.ReadElementContentAsString();
			if(ReadNextElement( reader, Cargo.WEIGHT ))		m_weight	= reader.ReadElementContentAsInt();
			if(ReadNextElement( reader, Cargo.HEIGHT ))		m_height	= reader.ReadElementContentAsInt();
			if(ReadNextElement( reader, Cargo.WIDTH ))		m_width		= reader.ReadElementContentAsInt();
			if(ReadNextElement( reader, Cargo.LENGTH ))		m_length	= reader.ReadElementContentAsInt();
			if(ReadNextElement( reader, Cargo.DEADLINE ))	m_deadline	= reader.ReadElementContentAsString();
			// Optional numbers are read as strings and converted by xx_XmlConvert so that they can
			// be stored in the nullable fields.
			if (ReadNextElement(reader, Cargo.TARGET_WEIGHT)) m_targetWeight	= xx_XmlConvert.ToNullableInt( reader.ReadElementContentAsString() );
			if (ReadNextElement(reader, Cargo.MAX_LENGTH_DIFF_WITH_NEIGHBOR_BOTTOM_PLATES)) m_maxLengthDiffWithNeighborBottomPlates = xx_XmlConvert.ToNullableInt(reader.ReadElementContentAsString());
			if (ReadNextElement( reader, Cargo.MAX_LEVEL_FOR_NEIGHBOR_BOTTOM_PLATES ))		m_maxLevelForNeighborBottomPlates = xx_XmlConvert.ToNullableInt( reader.ReadElementContentAsString() );
			if (ReadNextElement(reader, Cargo.COLOR)) m_color = xx_XmlConvert.ToNullableInt( reader.ReadElementContentAsString() );
			if (ReadNextElement(reader, Cargo.REAR_AXLE_POSITION)) m_rearAxlePosition = xx_XmlConvert.ToNullableInt( reader.ReadElementContentAsString() );
			if (ReadNextElement(reader, Cargo.WHEEL_BASE)) m_wheelBase = xx_XmlConvert.ToNullableInt( reader.ReadElementContentAsString() );
			if (ReadNextElement(reader, Cargo.FRONT_AXLES)) m_frontAxles =  xx_XmlConvert.ToNullableInt( reader.ReadElementContentAsString() );
			if (ReadNextElement(reader, Cargo.REAR_AXLES)) m_rearAxles = xx_XmlConvert.ToNullableInt( reader.ReadElementContentAsString() );
			if (ReadNextElement(reader, Cargo.MAX_FRONT_AXLE_LOAD)) m_maxFrontAxleLoad = xx_XmlConvert.ToNullableDouble( reader.ReadElementContentAsString() );
			if (ReadNextElement(reader, Cargo.MAX_REAR_AXLE_LOAD)) m_maxRearAxleLoad = xx_XmlConvert.ToNullableDouble( reader.ReadElementContentAsString() );

			// Centroid
			m_centroid.ReadXml( reader );

			// Pockets
			m_piles.ReadXml( reader );
		}

		protected override void WriteSubElements( XmlWriter writer )
		{
			// Call base method
			base.WriteSubElements( writer );

			// Write params
			writer.WriteElementString( Cargo.ID, m_id );
			// Cargo number and the four integer sizes are written even when they are 0, while name
			// and deadline are left out when null or empty.
			writer.WriteElementString( Cargo.CARGO_NO, XmlConvert.ToString( m_cargoNo ) );
			if (!String.IsNullOrEmpty( m_name ))
			writer.WriteElementString( Cargo.NAME, m_name );
			writer.WriteElementString( Cargo.WEIGHT, XmlConvert.ToString( m_weight ) );
			writer.WriteElementString( Cargo.HEIGHT, XmlConvert.ToString( m_height ) );
			writer.WriteElementString( Cargo.WIDTH, XmlConvert.ToString( m_width ) );
			writer.WriteElementString( Cargo.LENGTH, XmlConvert.ToString( m_length ) );
			if( !String.IsNullOrEmpty(m_deadline) )
				writer.WriteElementString( Cargo.DEADLINE, m_deadline );
			// Each optional value is written only when it has one, so a field set back to null
			// disappears from the output.
			if (m_targetWeight.HasValue)
			writer.WriteElementString( Cargo.TARGET_WEIGHT, XmlConvert.ToString( m_targetWeight.Value ) );
			if (m_maxLengthDiffWithNeighborBottomPlates.HasValue)
				writer.WriteElementString( Cargo.MAX_LENGTH_DIFF_WITH_NEIGHBOR_BOTTOM_PLATES, XmlConvert.ToString( m_maxLengthDiffWithNeighborBottomPlates.Value ) );
			if (m_maxLevelForNeighborBottomPlates.HasValue)
			writer.WriteElementString( Cargo.MAX_LEVEL_FOR_NEIGHBOR_BOTTOM_PLATES, XmlConvert.ToString( m_maxLevelForNeighborBottomPlates.Value ) );
			if(m_color.HasValue)
				writer.WriteElementString( Cargo.COLOR, XmlConvert.ToString( m_color.Value ) );
			if(m_rearAxlePosition.HasValue)
				writer.WriteElementString( Cargo.REAR_AXLE_POSITION, XmlConvert.ToString( m_rearAxlePosition.Value ) );
			if(m_wheelBase.HasValue)
				writer.WriteElementString( Cargo.WHEEL_BASE, XmlConvert.ToString( m_wheelBase.Value ) );
			if (m_frontAxles.HasValue)
			writer.WriteElementString( Cargo.FRONT_AXLES, XmlConvert.ToString( m_frontAxles.Value ) );
			if (m_rearAxles.HasValue)
			writer.WriteElementString( Cargo.REAR_AXLES, XmlConvert.ToString( m_rearAxles.Value ) );
			if (m_maxFrontAxleLoad.HasValue)
			writer.WriteElementString( Cargo.MAX_FRONT_AXLE_LOAD, XmlConvert.ToString( m_maxFrontAxleLoad.Value ) );
			if (m_maxRearAxleLoad.HasValue)
			writer.WriteElementString( Cargo.MAX_REAR_AXLE_LOAD, XmlConvert.ToString( m_maxRearAxleLoad.Value ) );

			// Centroid
			m_centroid.WriteXml( writer );

			// An empty pile list writes no element at all.
			if (m_piles.Count > 0)
			{
				// Pockets
				m_piles.WriteXml( writer );
			}
		}
		// ----------------------------------------------------------------------
		//  </XML interface>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		// <xx_KeywordContainer interface>
		// ----------------------------------------------------------------------
		public override void AddKeywords(
			xx_Keywords keywords,
			string prefix)
		{
			// Call base method
			base.AddKeywords(keywords, prefix);

			// Add info for this class
			keywords.Add( xx_String.Prefix(prefix, "cargono"), m_cargoNo);
			// Keys use lowercase names without underscores, unlike the XML element constants.
			// Nullable fields are passed to keywords.Add as they are, including when they hold no
			// value.
			keywords.Add( xx_String.Prefix(prefix, "name"), m_name );
			keywords.Add( xx_String.Prefix(prefix, "weight"), m_weight );
			keywords.Add( xx_String.Prefix(prefix, "height"), m_height );
			keywords.Add( xx_String.Prefix(prefix, "width"), m_width );
			keywords.Add( xx_String.Prefix(prefix, "length"), m_length );
			keywords.Add( xx_String.Prefix(prefix, "deadline"), m_deadline);
			keywords.Add( xx_String.Prefix(prefix, "targetweight"), m_targetWeight );
			keywords.Add( xx_String.Prefix(prefix, "maxlengthdiffwithneighborbottomplates"), m_maxLengthDiffWithNeighborBottomPlates );
			keywords.Add( xx_String.Prefix(prefix, "maxlevelforneighborbottomplates"), m_maxLevelForNeighborBottomPlates );
			keywords.Add( xx_String.Prefix(prefix, "color"), m_color );
			keywords.Add( xx_String.Prefix(prefix, "rearaxleposition"), m_rearAxlePosition );
			keywords.Add( xx_String.Prefix(prefix, "wheelbase"), m_wheelBase );
			keywords.Add( xx_String.Prefix(prefix, "frontaxles"), m_frontAxles );
			keywords.Add( xx_String.Prefix(prefix, "rearaxles"), m_rearAxles );
			keywords.Add( xx_String.Prefix(prefix, "maxfrontaxleload"), m_maxFrontAxleLoad );
			keywords.Add( xx_String.Prefix(prefix, "maxrearaxleload"), m_maxRearAxleLoad );

			// The centroid is flattened into three keys, one per coordinate.
			keywords.Add( xx_String.Prefix(prefix, "centroid_x"), m_centroid.X );
			keywords.Add( xx_String.Prefix(prefix, "centroid_y"), m_centroid.Y );
			keywords.Add( xx_String.Prefix(prefix, "centroid_z"), m_centroid.Z );
		}
		// ----------------------------------------------------------------------
		// </xx_KeywordContainer interface>
		// ----------------------------------------------------------------------

		// ======================================================================
		//  </Public members>
		// ======================================================================

		public IPile AddPile(int pile_number)
		{
			// Creates a pile carrying only its number and appends it; the returned IPile is the
			// same object now held in the list.
			Pile newPile = new Pile();
			newPile.PileNo = pile_number;
			this.m_piles.Add(newPile);

			return newPile;
		}

		public void SetColor(int color)
		{
			// This setter and the ones below store a plain value into a nullable field, so the
			// field then has a value and is written to XML. Only assigning null through the
			// matching property clears it again.
			this.m_color = color;
		}

		public void SetCentroid(int x, int y)
		{
			// Only X and Y change here; Z keeps its current value.
			this.m_centroid.X = x;
			this.m_centroid.Y = y;
		}

		public void SetFrontAxles(int axles)
		{
			m_frontAxles = axles;
		}

		public void SetMaxFrontAxleLoad(double load)
		{
			this.m_maxFrontAxleLoad = load;
		}

		public void SetMaxLengthDiffWithNeighborBottomPlates(int maxLengthDiff)
		{
			this.m_maxLengthDiffWithNeighborBottomPlates = maxLengthDiff;
		}

		public void SetMaxLevelForNeighborBottomPlates(int maxLevel)
		{
			this.m_maxLevelForNeighborBottomPlates = maxLevel;
		}

		public void SetMaxRearAxleLoad(double maxLoad)
		{
			this.m_maxRearAxleLoad = maxLoad;
		}

		public void SetRearAxlePosition(int position)
		{
			this.m_rearAxlePosition = position;
		}

		public void SetRearAxles(int rearAxles)
		{
			this.m_rearAxles = rearAxles;
		}

		public void SetTargetWeight(int targetWeight)
		{
			this.m_targetWeight = targetWeight;
		}

		public void SetWheelBase(int wheelBase)
		{
			this.m_wheelBase = wheelBase;
		}

	}
	// ======================================================================
	//  <class Cargo>
	// ======================================================================
}
