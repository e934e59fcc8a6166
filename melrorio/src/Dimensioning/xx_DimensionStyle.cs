/*
 * Holds one linear dimension style, created in the constructor and exposed read-only through
 * Linear.
 */
namespace melrorio.Dimensioning
{
	#region xx_DimensionStyle Class

	public class xx_DimensionStyle
	{
		private xx_LinearDimensionStyle m_linear;

		public xx_DimensionStyle()
		{
			m_linear = new xx_LinearDimensionStyle();
		}

		public xx_LinearDimensionStyle Linear
		{
			get { return m_linear; }
		}
	}

	#endregion
}
