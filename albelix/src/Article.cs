/*
 * Models one article as an XML element named article, holding text fields, a cargo number and a
 * set of measures, and converts it to and from XML and to keywords. The number, unit weight and
 * total weight measures exist for the whole life of the object. Length, width, height, diameter
 * and quantity stay null until a setter or the XML reader creates them through the
 * Create...Measure helpers. ReadSubElements looks for the child elements in the same fixed order
 * that WriteSubElements writes them. AddKeywords flattens the same fields and descends into each
 * measure that exists.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
	// ======================================================================
	//  <class Article>
	// ======================================================================
	[xx_ElementName("article")]
	public class Article :
		Xml.Object,
		IArticle
	{
		/// <summary>
		/// Of these fields, only the five optional measures are left null by the constructor; the
		/// others start as empty strings, zero or a created measure.
		/// </summary>
		private string m_id;
		private NumberMeasure m_number;
		private string m_type;
		private string m_code;
		private string m_description;
		private LengthMeasure m_length;
		private WidthMeasure m_width;
		private HeigthMeasure m_height;
		private DiameterMeasure m_diameter;
		private QuantityMeasure m_quantity;
		private TotalWeightMeasure m_totalWeight;
		private UnitWeigthMeasure m_unitWeight;
		private string m_label;
		private string m_remark;
		private int m_cargo;

		// --------------------------------------------------------------------
		//  Konstruktor
		// --------------------------------------------------------------------
		public Article()
			:base()
		{
			// Initialisierung der Elementvariablen
			m_id = "";
			// Number, unit weight and total weight are created and attached here and never
			// reassigned, so WriteSubElements, AddKeywords and the Set methods use them without
			// null checks.
			m_number = new NumberMeasure();
			m_number.Attach(this);
			m_type = "";
			m_code = "";
			m_description = "";
			// The five optional measures start null, and a null measure is skipped when writing
			// XML and when adding keywords.
			m_length = null;
			m_width = null;
			m_height = null;
			m_diameter = null;
			m_quantity = null;
			m_unitWeight = new UnitWeigthMeasure();
			m_unitWeight.Attach(this);
			m_totalWeight = new TotalWeightMeasure();
			m_totalWeight.Attach(this);
			m_label = "";
			m_remark = "";
			m_cargo = 0;
		}

		/// <summary>
		/// Chains to the default constructor first, so m_number exists before Number.Value and
		/// Number.Unit are assigned through it.
		/// </summary>
		public Article(
			string id,
			double number,
			string number_unit,
			string type,
			string code,
			string descr)
			: this()
		{
			// Assignments go through the properties, which store the given strings unchanged, null
			// included.
			Id = id;
			Number.Value = number;
			Number.Unit = number_unit;
			Type = type;
			Code = code;
			Description = descr;
		}
		// ----------------------------------------------------------------------
		// </Constructor>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		// <Members>
		// ----------------------------------------------------------------------
		public string Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		/// <summary>
		/// There is no setter because the measure object is fixed; callers change it through
		/// Number.Value and Number.Unit or through SetNumber.
		/// </summary>
		public IMeasure Number
		{
			get { return m_number; }
		}

		public string Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		public string Code
		{
			get { return m_code; }
			set { m_code = value; }
		}

		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		/// <summary>
		/// Returns null until SetLength or reading a length element creates the measure; Width,
		/// Height, Diameter and Quantity below behave the same way.
		/// </summary>
		public IMeasure Length
		{
			get { return m_length; }
		}

		public IMeasure Width
		{
			get { return m_width; }
		}

		public IMeasure Height
		{
			get { return m_height; }
		}

		public IMeasure Diameter
		{
			get { return m_diameter; }
		}

		public IMeasure Quantity
		{
			get { return m_quantity; }
		}

		public IMeasure UnitWeight
		{
			get { return m_unitWeight; }
		}

		public IMeasure TotalWeight
		{
			get { return m_totalWeight; }
		}

		public string Label
		{
			get { return m_label; }
			set { m_label = value; }
		}

		public string Remark
		{
			get { return m_remark; }
			set { m_remark = value; }
		}

		/// <summary>
		/// Cargo is always written as an integer element, so the constructor's 0 appears in the
		/// output too.
		/// </summary>
		public int Cargo
		{
			get { return m_cargo; }
			set { m_cargo = value; }
		}
		// ----------------------------------------------------------------------
		// </Members>
		// ----------------------------------------------------------------------

		// ----------------------------------------------------------------------
		// <Internal methods>
		// ----------------------------------------------------------------------
		void CreateQuantityMeasure()
		{
			// Creates the measure only when it is missing, so repeated SetQuantity calls keep
			// updating one attached object instead of replacing it; the other Create helpers
			// follow the same rule.
			if (m_quantity == null)
			{
				m_quantity = new QuantityMeasure();
				m_quantity.Attach( this );
			}
		}

		void CreateDiameterMeasure()
		{
			if (m_diameter == null)
			{
				m_diameter = new DiameterMeasure();
				m_diameter.Attach( this );
			}
		}

		void CreateHeightMeasure()
		{
			if (m_height == null)
			{
				m_height = new HeigthMeasure();
				m_height.Attach( this );
			}
		}

		void CreateLengthMeasure()
		{
			if (m_length == null)
			{
				m_length = new LengthMeasure();
				m_length.Attach( this );
			}
		}

		void CreateWidthMeasure()
		{
			if (m_width == null)
			{
				m_width = new WidthMeasure();
				m_width.Attach( this );
			}
		}
		// ----------------------------------------------------------------------
		// <Xml interface>
		// ----------------------------------------------------------------------
		protected override void ReadAttributes(XmlReader reader)
		{
			// Call base method
			base.ReadAttributes(reader);
		}

		/// <summary>
		/// Children are looked for in the same order WriteSubElements writes them. A text field
		/// changes only when ReadNextElement reports its element; otherwise it keeps its current
		/// value.
		/// </summary>
		protected override void ReadSubElements(XmlReader reader)
		{
			// Call base method
			base.ReadSubElements(reader);

			// Read content
			// Id
			if (ReadNextElement(reader, "id"))
				Id = reader.ReadElementContentAsString();

			// Number
			if (ReadNextElement(reader, "number"))
				m_number.ReadXml(reader);

			// Type
			if (ReadNextElement(reader, "type"))
				Type = reader.ReadElementContentAsString();

			// Code
			if (ReadNextElement(reader, "code"))
				Code = reader.ReadElementContentAsString();

			// Description
			if (ReadNextElement(reader, "description"))
				Description = reader.ReadElementContentAsString();

			// Length
			if (ReadNextElement(reader, "length"))
			{
				// An existing length measure is reused and overwritten in place. When the element
				// is absent, the else branch clears the field, so an object read twice does not
				// keep a length from the earlier data; width, height and quantity work the same
				// way.
				CreateLengthMeasure();
				m_length.ReadXml(reader);
			}
			else
				m_length = null;

			// Width
			if (ReadNextElement(reader, "width"))
			{
				CreateWidthMeasure();
				m_width.ReadXml(reader);
			}
			else
				m_width = null;

			// Height
			if (ReadNextElement(reader, "height"))
			{
				CreateHeightMeasure();
				m_height.ReadXml(reader);
			}
			else
				m_height = null;

			// Diameter
			if (ReadNextElement(reader, "diameter"))
			{
				CreateDiameterMeasure();
				m_diameter.ReadXml(reader);
			}

			// Quantity
			if (ReadNextElement(reader, "quantity"))
			{
				CreateQuantityMeasure();
				m_quantity.ReadXml(reader);
			}
			else
				m_quantity = null;

			// Unit weight
			if (ReadNextElement(reader, "unitweight"))
				m_unitWeight.ReadXml(reader);

			// Total Weight
			if (ReadNextElement(reader, "totalweight"))
				m_totalWeight.ReadXml(reader);

			// Label
			if (ReadNextElement(reader, "label"))
				Label = reader.ReadElementContentAsString();

			// Remark
			if (ReadNextElement(reader, "remark"))
				Remark = reader.ReadElementContentAsString();

			// Cargo
			if (ReadNextElement(reader, "cargo"))
				Cargo = reader.ReadElementContentAsInt();

		}

		/// <summary>
		/// Adds no attributes of its own; everything except the base attributes goes out as child
		/// elements.
		/// </summary>
		protected override void WriteAttributes(XmlWriter writer)
		{
			// Call base method
			base.WriteAttributes(writer);
		}

		/// <summary>
		/// Id, code, description and cargo are written even when empty or zero, and the number and
		/// both weight measures are always asked to write themselves. Type, label and remark are
		/// left out when null or empty, and the optional measures are left out when null.
		/// </summary>
		protected override void WriteSubElements(XmlWriter writer)
		{
			// Call base method
			base.WriteSubElements(writer);

			// Id
			writer.WriteElementString("id", Id);

			// Number
			m_number.WriteXml(writer);

			// Type
			if (!String.IsNullOrEmpty(Type))
				writer.WriteElementString("type", Type);

			// Code
			writer.WriteElementString("code", Code);

			// Description
			writer.WriteElementString("description", Description);

			// Length
			if (m_length != null)
				m_length.WriteXml(writer);

			// Width
			if (m_width != null)
				m_width.WriteXml(writer);

			// Height
			if (m_height != null)
				m_height.WriteXml(writer);

			// Diameter
			if (m_diameter != null)
				m_diameter.WriteXml(writer);

			// Quantity
			if (m_quantity != null)
				m_quantity.WriteXml(writer);

			// Unit weight
			m_unitWeight.WriteXml(writer);

			// Total Weight
			m_totalWeight.WriteXml(writer);

			// Label
			if (!String.IsNullOrEmpty(Label))
				writer.WriteElementString("label", Label);

			// Remark
			if (!String.IsNullOrEmpty(Remark))
				writer.WriteElementString("remark", Remark);

			// Cargo
			writer.WriteElementString("cargo", XmlConvert.ToString(this.Cargo));
		}
		// ----------------------------------------------------------------------
		// </Xml interface>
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
			keywords.Add( xx_String.Prefix(prefix, "id"), Id);
			// Each nested measure adds its own keys under a prefix built by xx_String.Prefix from
			// the caller's prefix and the measure name, such as prefix and number for the number
			// measure.
			m_number.AddKeywords(keywords, xx_String.Prefix(prefix, "number"));
			keywords.Add( xx_String.Prefix(prefix, "type"), Type);
			keywords.Add( xx_String.Prefix(prefix, "code"), Code);
			keywords.Add( xx_String.Prefix(prefix, "description"), Description);
			// Measures that are null add no keys, so the set of keys depends on which measures
			// exist at the time of the call.
			if (m_length != null)
				m_length.AddKeywords(keywords, xx_String.Prefix(prefix, "length"));
			if (m_width != null)
				m_width.AddKeywords(keywords, xx_String.Prefix(prefix, "width"));
			if (m_height != null)
				m_height.AddKeywords(keywords, xx_String.Prefix(prefix, "height"));
			if (m_diameter != null)
				m_diameter.AddKeywords(keywords, xx_String.Prefix(prefix, "diameter"));
			if (m_quantity != null)
				m_quantity.AddKeywords(keywords, xx_String.Prefix(prefix, "quantity"));
			m_unitWeight.AddKeywords(keywords, xx_String.Prefix(prefix, "unitweight"));
			m_totalWeight.AddKeywords(keywords, xx_String.Prefix(prefix, "totalweight"));
			keywords.Add( xx_String.Prefix(prefix, "label"), Label);
			keywords.Add( xx_String.Prefix(prefix, "remark"), Remark);
			keywords.Add( xx_String.Prefix(prefix, "cargo"), Cargo);
		}
		// ----------------------------------------------------------------------
		// </xx_KeywordContainer interface>
		// ----------------------------------------------------------------------

		// ======================================================================
		//  <Methods>
		// ======================================================================
		public void SetNumber(double value, string unit)
		{
            // Works on the measure created in the constructor, so unlike SetLength no creation
            // step is needed.
            m_number.Value = value;
            m_number.Unit = unit;
		}

		public void SetLength(double value, string unit)
		{
			// Creates and attaches the length measure on first use; later calls only overwrite its
			// value and unit.
			CreateLengthMeasure();
			m_length.Value = value;
			m_length.Unit = unit;
		}

		public void SetLengthNull()
		{
			// Dropping the reference removes length from the XML output and the keywords; a later
			// SetLength builds and attaches a fresh measure.
			m_length = null;
		}

		public void SetWidth(double value, string unit)
		{
			CreateWidthMeasure();
			m_width.Value = value;
			m_width.Unit = unit;
		}

		public void SetWidthNull()
		{
			m_width = null;
		}

		public void SetHeight(double value, string unit)
		{
			CreateHeightMeasure();
			m_height.Value = value;
			m_height.Unit = unit;
		}

		public void SetHeightNull()
		{
			m_height = null;
		}

		public void SetDiameter(double value, string unit)
		{
			CreateDiameterMeasure();
			m_diameter.Value = value;
            m_diameter.Unit = unit;
		}

		public void SetDiameterNull()
		{
			m_diameter = null;
		}

		public void SetQuantity(double value, string unit)
		{
			CreateQuantityMeasure();
			m_quantity.Value = value;
			m_quantity.Unit = unit;
		}

		public void SetQuantityNull()
		{
			m_quantity = null;
		}

		public void SetUnitWeight(double value, string unit)
		{
            // Unit weight and total weight always exist, so neither of these setters creates a
            // measure.
            m_unitWeight.Value = value;
            m_unitWeight.Unit = unit;
		}

		public void SetTotalWeight(double value, string unit)
		{
            m_totalWeight.Value = value;
            m_totalWeight.Unit = unit;
		}
		// ======================================================================
		//  </Methods>
		// ======================================================================
	}
	// ======================================================================
	//  </class Article>
	// ======================================================================
}
