using melrorio;
using melrorio.Xml;

namespace albelix.Xml {
	/// <summary>
	/// default suplements class
	/// </summary>
	[xx_ElementName( "supplements" )]
	public class Supplements : xx_ElementList<Supplement> {

		/// <summary>
		/// Transforms the supplements by the matrix.
		/// </summary>
		/// <param name="matrix">The matrix.</param>
		public void TransformBy( xx_GeMatrix3d matrix ) {
			// Every supplement gets the same matrix in list order, and an empty list is left
			// unchanged.
			foreach ( Supplement supplement in this ) {
				supplement.TransformBy( matrix );
			}
		}

		/// <summary>
		/// Reads the attributes.
		/// </summary>
		/// <param name="reader">The reader.</param>
		protected override void ReadAttributes( System.Xml.XmlReader reader ) {
			// no attributes
		}

		/// <summary>
		/// Reads the sub elements.
		/// </summary>
		/// <param name="reader">The reader.</param>
		protected override void ReadSubElements( System.Xml.XmlReader reader ) {
			base.ReadSubElements( reader );
		}

		/// <summary>
		/// Translates the specified vec.
		/// </summary>
		/// <param name="vec">The vec.</param>
		public void Translate( xx_GeVector3d vec ) {
			// Translation is routed through TransformBy, so each Supplement handles it like any
			// other matrix.
			this.TransformBy( xx_GeMatrix3d.Translation( vec ) );
		}
	}
}
