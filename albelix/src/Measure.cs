using System;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
	/// <summary>
	/// Base class for different measures, implementing a value and unit.
	/// </summary>
	public class Measure : xx_Element, IMeasure {
		private double m_value;
		private String m_unit;

		/// <summary>
		/// Initializes a new instance of the <see cref="Measure"/> class.
		/// </summary>
		public Measure() {
			m_value = 0;
			m_unit = "";
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public double Value {
			get { return m_value; }
			set { m_value = value; }
		}

		/// <summary>
		/// Gets or sets the unit.
		/// </summary>
		/// <value>The unit.</value>
		public string Unit {
			get { return m_unit; }
			set { m_unit = value; }
		}

		/// <summary>
		/// Determines whether the value of the measure is zero, by using an epsilon.
		/// </summary>
		/// <returns>true of the value is zero</returns>
		public bool IsZero() {
			// double.Epsilon is the smallest positive double, so this accepts only 0, -0 and plus
			// or minus double.Epsilon. Pass a larger epsilon for a real tolerance.
			return IsZero( double.Epsilon );
		}

		/// <summary>
		/// Determines whether the value is zero, by using the specified epsilon.
		/// </summary>
		/// <param name="epsilon">The epsilon.</param>
		/// <returns>true of the value is zero</returns>
		public bool IsZero( double epsilon ) {
			// A NaN value never counts as zero, since every comparison with NaN is false.
			return Math.Abs( m_value ) <= epsilon;
		}

		/// <summary>
		/// Sets the specified value and unit.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="unit">The unit.</param>
		internal void Set( double value, string unit ) {
			m_value = value;
			m_unit = unit;
		}

		/// <summary>
		/// Reads the sub elements.
		/// </summary>
		/// <param name="reader">The reader.</param>
		protected override void ReadSubElements( System.Xml.XmlReader reader ) {
			// When no matching element follows, m_value keeps its prior value, which is 0 for a
			// new instance.
			if ( ReadNextElement( reader, ElementName ) ) {
				this.m_value = reader.ReadElementContentAsDouble();
			}
		}

		/// <summary>
		/// Writes the sub elements.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void WriteSubElements( System.Xml.XmlWriter writer ) {
			// The value is written as the element's text, which ReadSubElements parses back with
			// ReadElementContentAsDouble.
			writer.WriteValue(this.m_value);
		}

		/// <summary>
		/// Reads the attributes.
		/// </summary>
		/// <param name="reader">The reader.</param>
		protected override void ReadAttributes( System.Xml.XmlReader reader ) {
			this.m_unit = ReadAttributeValue( reader, "unit" );
		}

		/// <summary>
		/// Writes the attributes.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void WriteAttributes( System.Xml.XmlWriter writer ) {
			writer.WriteAttributeString( "unit", this.m_unit );
		}

		/// <summary>
		/// Adds the keywords.
		/// </summary>
		/// <param name="keywords">The keywords.</param>
		/// <param name="prefix">The prefix.</param>
		public virtual void AddKeywords( xx_Keywords keywords, string prefix ) {
			keywords.Add( prefix, m_value );
			// The unit goes under a key derived from the same prefix, so the value and unit stay
			// paired.
			keywords.Add( xx_String.Prefix( prefix, "_unit" ), m_unit );
		}
	}
}
