#region Using directives


#endregion

namespace melrorio.Dimensioning
{
	public class xx_DimensionGeneratorOptions
	{
		private xx_LinearDimensionOptions m_linear;

		/// <summary>
		/// Constructor of the dimension generator options.
		/// </summary>
		public xx_DimensionGeneratorOptions()
		{
			// Created once here, so Linear is never null and callers always edit this same
			// instance.
			m_linear = new xx_LinearDimensionOptions();
		}

		/// <summary>
		/// Gets the linear dimension options.
		/// </summary>
		public xx_LinearDimensionOptions Linear
		{
			get { return m_linear; }
		}
	}
}
