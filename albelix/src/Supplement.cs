namespace albelix.Xml
{
	using System;
	using melrorio;
	using melrorio.Xml;

	using System.Xml;

	/// <summary>
	/// Supplement, een supplement kan onderdelen bevatten in een X,Y,Z vlak: (definitieve info: 12-06-09)
	/// door middel van lijnen (lines) en 2D-contouren (contour).
	/// Een supplement kan een kwantiteit, lengte, omschrijving en code hebben.
	/// </summary>
	[xx_ElementName( "supplement" )]
	public class Supplement : Object, ISupplement
	{
		#region
		private const string CUTTING_DEPTH = "cutting_depth";
		#endregion

		// suplement types (zie ook top voor minimum layout-plan versie)
		private const int TYPE_NOT_SET = -1;

		// tags
		private const string UNITWEIGHT = "unitweight";
		private const string TOTALWEIGHT = "totalweight";
		private const string HEIGHT = "height";
		private const string WIDTH = "width";
		private const string CODE = "code";
		private const string NAME = "name";
		private const string DESCRIPTION = "description";
		private const string LENGTH = "length";
		private const string QUANTITY = "quantity";
		private const string TYPE = "type";
		private const string DIAMETER = "diameter";
		private const string CONTOUR = "contour";
		private const string LOCATION = "location";
		private const string LINES = "lines";

		private string m_name;
		private string m_description;
		private QuantityMeasure m_quantity;
		private LengthMeasure m_length;
		private WidthMeasure m_width;
		private HeigthMeasure m_height;
		private UnitWeigthMeasure m_unitWeight;
		private TotalWeightMeasure m_totalWeight;
		private Location m_location;
		private string m_code;
		private Lines m_lines;
		private Contours m_contours;
		private int m_type;
		private DiameterMeasure m_diameter;
		private CuttingDepth m_cuttingDepth;

		/// <summary>
		/// Initializes a new instance of the <see cref="Supplement"/> class.
		/// </summary>
		public Supplement() {
			this.m_name = "";
			this.m_description = "";
			this.m_code = "";
			this.m_quantity = new QuantityMeasure();
			this.m_quantity.Value = 0;
			this.m_quantity.Unit = "pc";
			this.m_quantity.Attach( this );
			this.m_length = null;
			this.m_type = 0;
			this.m_location = null;
			this.m_lines = null;

			this.m_contours = null;
			this.m_diameter = null;
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name {
			get { return m_name; }
			set { m_name = value; }
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		public string Description {
			get { return m_description; }
			set { m_description = value; }
		}

		/// <summary>
		/// Gets or sets the quantity.
		/// </summary>
		/// <value>The quantity.</value>
		double ISupplement.Quantity {
			get { return this.m_quantity.Value; }
			set { this.m_quantity.Value = value; }
		}

		/// <summary>
		/// Gets the quantity measure.
		/// </summary>
		/// <value>The quantity measure.</value>
		IMeasure ISupplement.QuantityMeasure {
			get { return m_quantity; }
		}

		/// <summary>
		/// Gets the quantity.
		/// </summary>
		/// <value>The quantity.</value>
		public IMeasure Quantity {
			get { return m_quantity; }
		}

		/// <summary>
		/// Gets or sets the length.
		/// </summary>
		/// <value>The length.</value>
		int ISupplement.Length {
			get {
				int value = 0;
				if ( m_length != null ) {
					value = Convert.ToInt32( m_length.Value );
				}
				return value;
			}
			set {
				this.InitLengthMeasure();
				m_length.Value = value;
			}
		}

		/// <summary>
		/// Gets the length measure.
		/// </summary>
		/// <value>The length measure.</value>
		IMeasure ISupplement.LengthMeasure {
			get { return m_length; }
		}

		/// <summary>
		/// Gets the length.
		/// </summary>
		/// <value>The length.</value>
		public IMeasure Length {
			get { return m_length; }
		}

		/// <summary>
		/// Gets the width.
		/// </summary>
		/// <value>The width.</value>
		public IMeasure Width {
			get { return m_width; }
		}

		/// <summary>
		/// Gets the height.
		/// </summary>
		/// <value>The height.</value>
		public IMeasure Height {
			get { return m_height; }
		}

		/// <summary>
		/// Gets the unit weight.
		/// </summary>
		/// <value>The unit weight.</value>
		public IMeasure UnitWeight {
			get { return m_unitWeight; }
		}

		/// <summary>
		/// Gets the total weight.
		/// </summary>
		/// <value>The total weight.</value>
		public IMeasure TotalWeight {
			get { return m_totalWeight; }
		}

		/// <summary>
		/// Gets the lines.
		/// </summary>
		/// <value>The lines.</value>
		public Lines Lines {
			get { return m_lines; }
		}

		/// <summary>
		/// Gets or sets the code.
		/// </summary>
		/// <value>The code.</value>
		public string Code {
			get { return m_code; }
			set { m_code = value; }
		}

		/// <summary>
		/// Gets or sets the contour.
		/// </summary>
		/// <value>The contour.</value>
		public Contour Contour {
			get {
				Contour contour = null;
				if ( m_contours != null && m_contours.Count > 0 ) {
					contour = m_contours[0];
				}
				return contour;
			}
			set {
				this.InitContours();
				if ( m_contours.Count > 0 ) {
					m_contours.RemoveAt( 0 );
				}
				m_contours.Insert( 0, value );
			}
		}

		/// <summary>
		/// Gets the contours.
		/// </summary>
		/// <value>The contours.</value>
		public Contours Contours {
			get { return m_contours; }
		}

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		public int Type {
			get { return m_type; }
			set { m_type = value; }
		}

		/// <summary>
		/// Gets or sets the location.
		/// </summary>
		/// <value>The location.</value>
		public Location Location {
			get { return m_location; }
			set { this.m_location = value; }
		}

		/// <summary>
		/// Gets or sets the diameter.
		/// </summary>
		/// <value>The diameter.</value>
		double ISupplement.Diameter {
			get {
				double value = 0.0;
				if ( m_diameter != null ) {
					value = m_diameter.Value;
				}
				return value;
			}
			set {
				this.InitDiameterMeasure();
				m_diameter.Value = value;
			}
		}

		/// <summary>
		/// Gets the diameter measure.
		/// </summary>
		/// <value>The diameter measure.</value>
		IMeasure ISupplement.DiameterMeasure {
			get { return m_diameter; }
		}

		/// <summary>
		/// Gets the diameter.
		/// </summary>
		/// <value>The diameter.</value>
		public IMeasure Diameter {
			get { return m_diameter; }
		}

		/// <summary>
		/// Gets the depth.
		/// </summary>
		/// <value>The depth.</value>
		public CuttingDepth CuttingDepth {
			get { return m_cuttingDepth; }
		}

		/// <summary>
		/// Gets the DESCRIPTION1.
		/// </summary>
		/// <value>The DESCRIPTION1.</value>
		public static string DESCRIPTION1 {
			get { return DESCRIPTION; }
		}

		/// <summary>
		/// Adds the line.
		/// </summary>
		/// <param name="x1">The x1.</param>
		/// <param name="y1">The y1.</param>
		/// <param name="z1">The z1.</param>
		/// <param name="x2">The x2.</param>
		/// <param name="y2">The y2.</param>
		/// <param name="z2">The z2.</param>
		/// <returns></returns>
		public ILine AddLine( double x1, double y1, double z1, double x2, double y2, double z2 ) {
			Line line = new Line();

			line.StartPoint = new Point3d( x1, y1, z1 );
			line.EndPoint = new Point3d( x2, y2, z2 );

			AddLine( line );
			return line;
		}

		private void AddLine( Line line ) {
			InitLines();
			m_lines.Add( line );
		}

		private void InitLines() {
			if ( this.m_lines == null ) {
				this.m_lines = new Lines();
				m_lines.Attach( this );
			}
		}

		/// <summary>
		/// Gets the line at.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		public ILine GetLineAt( int index ) {
			ILine line = null;
			if ( m_lines != null && index >= 0 && index < m_lines.Count ) {
				line = m_lines[index];
			}
			return line;
		}

		/// <summary>
		/// Removes the line at.
		/// </summary>
		/// <param name="index">The index.</param>
		public void RemoveLineAt( int index ) {
			if ( m_lines != null && index >= 0 && index < m_lines.Count ) {
				m_lines.RemoveAt( index );
			}
		}

		/// <summary>
		/// Gets the line count.
		/// </summary>
		/// <returns></returns>
		public int GetLineCount() {
			int count = 0;

			if ( m_lines != null ) {
				count = m_lines.Count;
			}
			return count;
		}

		/// <summary>
		/// Adds the contour point.
		/// </summary>
		/// <param name="_x">The _x.</param>
		/// <param name="_y">The _y.</param>
		/// <param name="_z">The _z.</param>
		/// <returns></returns>
		public IContourPoint AddContourPoint( double _x, double _y, double _z ) {
			InitContours();

			if ( m_contours.Count == 0 ) {
				m_contours.Add( new Contour() );
			}

			return m_contours[0].AddPoint( _x, _y, _z );
		}

		private void InitContours() {
			if ( m_contours == null ) {
				m_contours = new Contours();
				m_contours.Attach( this );
			}
		}

		/// <summary>
		/// Gets the point at.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		[Obsolete( "Multiple contours possible, not safe to use this function from version 1.20.x" )]
		public IContourPoint GetPointAt( int index ) {
			IContourPoint point = null;
			Contour contour = this.Contour;
			if ( contour != null ) {
				point = contour[index];
			}
			return point;
		}

		/// <summary>
		/// Removes the point at.
		/// </summary>
		/// <param name="index">The index.</param>
		[Obsolete( "Multiple contours possible, not safe to use this function from version 1.20.x" )]
		public void RemovePointAt( int index ) {
			Contour contour = this.Contour;
			if ( contour != null ) {
				contour.RemoveAt( index );
			}
		}

		/// <summary>
		/// Gets the point count.
		/// </summary>
		/// <returns></returns>
		[Obsolete( "Multiple contours possible, not safe to use this function from version 1.20.x" )]
		public int GetPointCount() {
			int count = 0;
			Contour contour = this.Contour;
			if ( contour != null ) {
				count = contour.Count;
			}
			return count;
		}

		/// <summary>
		/// Sets the location.
		/// </summary>
		/// <param name="_x">The _x.</param>
		/// <param name="_y">The _y.</param>
		/// <param name="_z">The _z.</param>
		public void SetLocation( double _x, double _y, double _z ) {
			if ( this.m_location == null ) {
				this.m_location = new Location();
			}

			m_location.X = _x;
			m_location.Y = _y;
			m_location.Z = _z;
		}

		/// <summary>
		/// Adds the contour.
		/// </summary>
		/// <param name="contour">The contour.</param>
		public void AddContour( IContour contour ) {
			if ( contour.GetCount() > 2 ) {
				this.InitContours();
				m_contours.Add( (Contour)contour );
			}
		}

		/// <summary>
		/// Transforms the by.
		/// </summary>
		/// <param name="matrix">The matrix.</param>
		public void TransformBy( xx_GeMatrix3d matrix ) {
			if ( m_contours != null ) {
				m_contours.TransformBy( matrix );
			}

			if ( m_location != null ) {
				m_location.TransformBy( matrix );
			}

			if ( m_lines != null ) {
				m_lines.TransformBy( matrix );
			}

			if ( m_cuttingDepth != null ) {
				m_cuttingDepth.TransformBy( matrix );
			}
		}
		private void InitCuttingDepth() {
			if ( this.m_cuttingDepth == null ) {
				this.m_cuttingDepth = new CuttingDepth();
			}
			m_cuttingDepth.Attach( this );
		}

		private T CreateLinearMeasure<T>() where T : Measure, new() {
			return this.CreateMeasure<T>( "mm" );
		}

		private T CreateWeightMeasure<T>() where T : Measure, new() {
			return this.CreateMeasure<T>( "kg" );
		}

		private T CreateMeasure<T>( string defaultUnit ) where T : Measure, new() {
			T measure = new T();
			measure.Value = 0;
			measure.Unit = defaultUnit;
			measure.Attach( this );
			return measure;
		}

		private void InitLengthMeasure() {
			m_length = CreateLinearMeasure<LengthMeasure>();
		}

		private void InitWidthMeasure() {
			m_width = CreateLinearMeasure<WidthMeasure>();
		}

		private void InitHeightMeasure() {
			m_height = CreateLinearMeasure<HeigthMeasure>();
		}

		private void InitDiameterMeasure() {
			m_diameter = CreateLinearMeasure<DiameterMeasure>();
		}

		private void InitUnitWeightMeasure() {
			m_unitWeight = CreateWeightMeasure<UnitWeigthMeasure>();
		}

		private void InitTotalWeightMeasure() {
			m_totalWeight = CreateWeightMeasure<TotalWeightMeasure>();
		}

		/// <summary>
		/// Reads the attributes.
		/// </summary>
		/// <param name="reader">The reader.</param>
		protected override void ReadAttributes( XmlReader reader ) {
			base.ReadAttributes( reader );

			this.m_name = reader.GetAttribute( NAME );
			this.m_description = reader.GetAttribute( DESCRIPTION1 );

			if ( this.RootVersion >= Layoutplan.v1_2 ) {
				if ( reader.GetAttribute( CODE ) != null ) {
					this.m_code = reader.GetAttribute( CODE );
				}

				// type is obsolete in 3.0.0
				if ( string.IsNullOrEmpty( reader.GetAttribute( TYPE ) ) ) {
					this.m_type = TYPE_NOT_SET;
				} else {
					this.m_type = XmlConvert.ToInt32( reader.GetAttribute( TYPE ) );
				}
			}
		}

		/// <summary>
		/// Reads the sub elements.
		/// </summary>
		/// <param name="reader">The reader.</param>
		protected override void ReadSubElements( XmlReader reader ) {
			base.ReadSubElements( reader );

			if ( ReadNextElement( reader, QUANTITY ) ) {
				if ( this.RootVersion >= Layoutplan.v3_0 ) {
					m_quantity.ReadXml( reader );
				} else {
					Quantity.Value = reader.ReadElementContentAsDouble();
				}
			}
			if ( ReadNextElement( reader, LENGTH ) ) {
				this.InitLengthMeasure();
				if ( this.RootVersion >= Layoutplan.v3_0 ) {
					m_length.ReadXml( reader );
				} else {
					Length.Value = reader.ReadElementContentAsInt();
				}
			}

			if ( this.RootVersion >= Layoutplan.v3_0 ) {
				if ( ReadNextElement( reader, WIDTH ) ) {
					InitWidthMeasure();
					m_width.ReadXml( reader );
				} else {
					this.m_width = null;
				}

				if ( ReadNextElement( reader, HEIGHT ) ) {
					InitHeightMeasure();
					m_height.ReadXml ( reader );
				} else {
					this.m_height = null;
				}

				if ( ReadNextElement( reader, UNITWEIGHT ) ) {
					InitUnitWeightMeasure();
					m_unitWeight.ReadXml ( reader );
				} else {
					this.m_unitWeight = null;
				}

				if ( ReadNextElement( reader, TOTALWEIGHT ) ) {
					InitTotalWeightMeasure();
					m_totalWeight.ReadXml ( reader );
				} else {
					this.m_totalWeight = null;
				}
			}

			if ( ReadNextElement( reader, LOCATION ) ) {
				if ( this.m_location == null ) {
					this.m_location = new Location();
				}
				m_location.ReadXml( reader );
			}

			if ( RootVersion >= Layoutplan.v1_2 && ReadNextElement( reader, LINES ) ) {
				InitLines();
				m_lines.ReadXml( reader );
			}

			if ( this.RootVersion >= Layoutplan.v1_20 ) {
				InitContours();
				m_contours.ReadXml( reader );
			} else if ( this.RootVersion >= Layoutplan.v1_2 && ReadNextElement( reader, CONTOUR ) ) {
				Contour c = new Contour();
				c.ReadXml( reader );
				this.AddContour( c );
			}

			if ( RootVersion >= Layoutplan.v1_7 && ReadNextElement( reader, DIAMETER ) ) {
				this.InitDiameterMeasure();
				if ( this.RootVersion >= Layoutplan.v3_0 ) {
					this.m_diameter.ReadXml( reader );
				} else {
					this.Diameter.Value = reader.ReadElementContentAsDouble();
				}
			}

			if ( this.RootVersion >= Layoutplan.v3_0 && ReadNextElement( reader, CUTTING_DEPTH ) ) {
				InitCuttingDepth();
				this.m_cuttingDepth.ReadXml( reader );
			}
		}

		/// <summary>
		/// Writes the attributes.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void WriteAttributes( XmlWriter writer ) {
			base.WriteAttributes( writer );

			writer.WriteAttributeString( NAME, m_name );

			if ( !string.IsNullOrEmpty( m_description ) ) {
				writer.WriteAttributeString( DESCRIPTION1, m_description );
			}

			if ( this.RootVersion >= Layoutplan.v1_2 ) {
				if ( !string.IsNullOrEmpty( m_code ) ) {
					writer.WriteAttributeString( CODE, m_code );
				}

				// type is obsolete in 3.0.0.
				if ( this.RootVersion < Layoutplan.v3_0 || this.m_type != TYPE_NOT_SET ) {
					writer.WriteAttributeString( TYPE, this.m_type.ToString() );
				}
			}
		}

		/// <summary>
		/// Writes the sub elements.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void WriteSubElements( XmlWriter writer ) {
			base.WriteSubElements( writer );

			if ( this.RootVersion >= Layoutplan.v3_0 ) {
				m_quantity.WriteXml( writer );
			} else if ( !m_quantity.IsZero() ) {
				// VERY IMPORTANT TO CHECK DOUBLE(=NULL)
				writer.WriteElementString( QUANTITY, XmlConvert.ToString( this.m_quantity.Value ) );
			}

			if ( this.m_length != null ) {
				if ( this.RootVersion >= Layoutplan.v3_0 ) {
					m_length.WriteXml( writer );
				} else {
					int val = Convert.ToInt32( this.m_length.Value );
					if ( val != 0 ) {
						writer.WriteElementString( LENGTH, XmlConvert.ToString( val ) );
					}
				}
			}

			if ( this.RootVersion >= Layoutplan.v3_0 ) {
				if ( m_width != null ) {
					m_width.WriteXml( writer );
				}

				if ( m_height != null ) {
					m_height.WriteXml( writer );
				}

				if ( m_unitWeight != null ) {
					m_unitWeight.WriteXml( writer );
				}

				if ( m_totalWeight != null ) {
					m_totalWeight.WriteXml( writer );
				}
			}

			if ( m_location != null ) {
				m_location.WriteXml( writer );
			}

			if ( RootVersion >= Layoutplan.v1_2 && m_lines != null ) {
				m_lines.WriteXml( writer );
			}

			if ( this.RootVersion >= Layoutplan.v1_20 ) {
				// contours can also be used in version 1.2 and 1.5
				if ( this.m_contours != null && this.m_contours.Count > 0 ) {
					this.m_contours.WriteXml( writer );
				}
			} else if ( this.Contour != null && RootVersion >= Layoutplan.v1_2 ) {
				this.Contour.WriteXml( writer );
			}

			if ( RootVersion >= new Version( "1.7.0.0" ) && m_diameter != null ) {
				if ( this.RootVersion >= Layoutplan.v3_0 ) {
					m_diameter.WriteXml ( writer );
				} else if ( !m_diameter.IsZero() ) {
					writer.WriteElementString( DIAMETER, XmlConvert.ToString( m_diameter.Value ) );
				}
			}

			if ( this.RootVersion >= Layoutplan.v3_0 && m_cuttingDepth != null ) {
				m_cuttingDepth.WriteXml( writer );
			}
		}

		/// <summary>
		/// Adds the keywords.
		/// </summary>
		/// <param name="keywords">The keywords.</param>
		/// <param name="prefix">The prefix.</param>
		public override void AddKeywords( xx_Keywords keywords, string prefix ) {
			base.AddKeywords( keywords, prefix );

			keywords.Add( xx_String.Prefix( prefix, CODE ), Code );
			keywords.Add( xx_String.Prefix( prefix, DESCRIPTION1 ), Description );

			if ( Length == null ) {
				keywords.Add( xx_String.Prefix( prefix, LENGTH ), 0 );
			} else {
				m_length.AddKeywords( keywords, xx_String.Prefix( prefix, LENGTH ) );
			}

			keywords.Add( xx_String.Prefix( prefix, NAME ), Name );
			m_quantity.AddKeywords( keywords, xx_String.Prefix( prefix, QUANTITY ) );
			keywords.Add( xx_String.Prefix( prefix, TYPE ), Type );

			if ( m_diameter == null ) {
				keywords.Add( xx_String.Prefix( prefix, DIAMETER ), 0.0 );
			} else {
				m_diameter.AddKeywords( keywords, xx_String.Prefix( prefix, DIAMETER ) );
			}
		}

		/// <summary>
		/// Sets the depth.
		/// </summary>
		/// <param name="_x">The _x.</param>
		/// <param name="_y">The _y.</param>
		/// <param name="_z">The _z.</param>
		public void SetCuttingDepth( double _x, double _y, double _z ) {
			InitCuttingDepth();

			this.m_cuttingDepth.X = _x;
			this.m_cuttingDepth.Y = _y;
			this.m_cuttingDepth.Z = _z;
		}

		/// <summary>
		/// Clears the depth.
		/// </summary>
		public void ClearCuttingDepth() {
			this.m_cuttingDepth = null;
		}

		/// <summary>
		/// Sets the quantity.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="unit">The unit.</param>
		public void SetQuantity( double value, string unit ) {
			m_quantity.Set( value, unit );
		}

		/// <summary>
		/// Sets the length.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="unit">The unit.</param>
		public void SetLength( double value, string unit ) {
			InitLengthMeasure();
			m_length.Set( value, unit );
		}

		/// <summary>
		/// Sets the length null.
		/// </summary>
		public void SetLengthNull() {
			m_length = null;
		}

		/// <summary>
		/// Sets the width.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="unit">The unit.</param>
		public void SetWidth( double value, string unit ) {
			InitWidthMeasure();
			m_width.Set( value, unit );
		}

		/// <summary>
		/// Sets the width null.
		/// </summary>
		public void SetWidthNull() {
			m_width = null;
		}

		/// <summary>
		/// Sets the height.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="unit">The unit.</param>
		public void SetHeight( double value, string unit ) {
			InitHeightMeasure();
			m_height.Set( value, unit );
		}

		/// <summary>
		/// Sets the height null.
		/// </summary>
		public void SetHeightNull() {
			m_height = null;
		}

		/// <summary>
		/// Sets the diameter.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="unit">The unit.</param>
		public void SetDiameter( double value, string unit ) {
			InitDiameterMeasure();
			m_diameter.Set( value, unit );
		}

		/// <summary>
		/// Sets the diameter null.
		/// </summary>
		public void SetDiameterNull() {
			m_diameter = null;
		}

		/// <summary>
		/// Sets the weight.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="unit">The unit.</param>
		public void SetUnitWeight( double value, string unit ) {
			InitUnitWeightMeasure();
			m_unitWeight.Set( value, unit );
		}

		/// <summary>
		/// Sets the unit weight null.
		/// </summary>
		public void SetUnitWeightNull() {
			m_unitWeight = null;
		}

		/// <summary>
		/// Sets the weight.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="unit">The unit.</param>
		public void SetTotalWeight( double value, string unit ) {
			InitTotalWeightMeasure();
			m_totalWeight.Set( value, unit );
		}

		/// <summary>
		/// Sets the total weight null.
		/// </summary>
		public void SetTotalWeightNull() {
			m_totalWeight = null;
		}
	}
}
