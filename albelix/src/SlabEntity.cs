using System.Xml;
using System.Runtime.InteropServices;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
	[xx_ElementName( "prefab", Version = "1.7.0.0" )]
	[xx_ElementName( "slab", Version = "1.0.0.0" )]
	[ClassInterface( ClassInterfaceType.None )]
	[Guid( ComGuids.CLSID_SLABENTITY )]
	[ComDefaultInterface( typeof( ISlabEntity ) )]
	[ComVisible( true )]
	public class SlabEntity : CargoEntity, ISlabEntity
	{
		private double m_permanentLoad;
		private double m_mobileLoad;
		private Supplements m_supplements;

		/// <summary>
		/// Initializes a new instance of the <see cref="SlabEntity"/> class.
		/// </summary>
		public SlabEntity() {
			this.m_permanentLoad = this.m_mobileLoad = 0;
			this.m_supplements = new Supplements();
		}

		/// <summary>
		/// Gets the type of the definition.
		/// </summary>
		/// <value>The type of the definition.</value>
		protected override string DefinitionType {
			get { return typeof( SlabDefinition ).Name; }
		}

		/// <summary>
		/// Gets or sets the permanent load.
		/// </summary>
		/// <value>The permanent load.</value>
		public double PermanentLoad {
			set { m_permanentLoad = value; }
			get { return m_permanentLoad; }
		}

		/// <summary>
		/// Gets or sets the mobile load.
		/// </summary>
		/// <value>The mobile load.</value>
		public double MobileLoad {
			set { m_mobileLoad = value; }
			get { return m_mobileLoad; }
		}

		/// <summary>
		/// Gets the supplements.
		/// </summary>
		/// <value>The supplements.</value>
		public Supplements Supplements {
			get { return m_supplements; }
		}

		/// <summary>
		/// Gets the definition.
		/// </summary>
		public SlabDefinition Definition {
			get { return ObjectDefinition as SlabDefinition; }
		}

		/// <summary>
		/// Reads the attributes.
		/// </summary>
		/// <param name="reader">The reader.</param>
		protected override void ReadAttributes( XmlReader reader ) {
			base.ReadAttributes( reader );
		}

		/// <summary>
		/// Reads the sub elements.
		/// </summary>
		/// <param name="reader">The reader.</param>
		protected override void ReadSubElements( XmlReader reader ) {
			base.ReadSubElements( reader );

			if ( ReadNextElement( reader, "permanent_load" ) ) {
				this.PermanentLoad = reader.ReadElementContentAsDouble();
			}

			if ( ReadNextElement( reader, "mobile_load" ) ) {
				this.MobileLoad = reader.ReadElementContentAsDouble();
			}

			m_supplements.ReadXml( reader );
		}

		/// <summary>
		/// Writes the sub elements.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void WriteSubElements( XmlWriter writer ) {
			base.WriteSubElements( writer );

			if ( m_permanentLoad != 0 ) {
				writer.WriteElementString( "permanent_load", XmlConvert.ToString( this.m_permanentLoad ) );
			}

			if ( m_mobileLoad != 0 ) {
				writer.WriteElementString( "mobile_load", XmlConvert.ToString( this.m_mobileLoad ) );
			}

			if ( m_supplements.Count > 0 ) {
				m_supplements.WriteXml( writer );
			}
		}

		/// <summary>
		/// Adds the supplement.
		/// </summary>
		/// <param name="_name">The _name.</param>
		/// <param name="_description">The _description.</param>
		/// <param name="_quantity">The _quantity.</param>
		/// <returns></returns>
		public ISupplement AddSupplement( string _name, string _description, double _quantity ) {
			Supplement s = new Supplement();
			s.Name = _name;
			s.Description = _description;
			s.Quantity.Value = _quantity;
			m_supplements.Add( s );

			return s;
		}

		/// <summary>
		/// Adds the keywords.
		/// </summary>
		/// <param name="keywords">The keywords.</param>
		/// <param name="prefix">The prefix.</param>
		public override void AddKeywords( xx_Keywords keywords, string prefix ) {
			base.AddKeywords( keywords, prefix );

			keywords.Add( xx_String.Prefix( prefix, "permanentload" ), PermanentLoad );
			keywords.Add( xx_String.Prefix( prefix, "mobileload" ), MobileLoad );

		}
	}
}
