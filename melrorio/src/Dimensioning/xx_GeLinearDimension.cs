#region Using directives

using System;

#endregion

namespace melrorio.Dimensioning
{
	[Serializable]
	public class xx_GeLinearDimension : xx_GeLineSeg3d
	{
		private xx_GeVector3d m_direction;

		/// <summary>
		/// Constructor of a new linear dimension.
		/// </summary>
		/// <param name="pt1">The first point.</param>
		/// <param name="pt2">The second point.</param>
		/// <param name="direction">The direction line of the linear dimension.</param>
		public xx_GeLinearDimension(xx_GePoint3d pt1, xx_GePoint3d pt2, xx_GeVector3d direction)
			: base(pt1, pt2)
		{
			if (direction == null)
			{
				throw new ArgumentNullException("direction cannote be null");
			}

			// Stored as given, not normalized; the group compares dot products with it against a
			// tolerance, so its length scales that comparison.
			m_direction = direction;
		}

		/// <summary>
		/// Gets or sets the group identifier; only dimensions with equal identifiers are treated as duplicates.
		/// </summary>
		public string GroupId { get; set; }

		/// <summary>
		/// Gets or sets the direction of the linear dimension.
		/// </summary>
		public xx_GeVector3d Direction
		{
			get
			{
				return m_direction;
			}
			set
			{
				m_direction = value;
			}
		}

		/// <summary>
		/// Returns a boolean indicating if this dimension is high prior. Which means the dimension
		/// is running along the X or Y axis only.
		/// </summary>
		public bool PriorityDirection 
		{
			get 
			{
				// Checks co-direction only: +X and -Y qualify, while -X and +Y do not.
				return m_direction.IsCoDirectional(xx_GeVector3d.kXAxis)
				  || m_direction.IsCoDirectional(xx_GeVector3d.kYAxis.Negate());
			}
		}

		/// <summary>
		/// Returns the length square dimension.
		/// </summary>
		public double LengthSqrt 
		{ 
			get 
			{
				xx_GeVector3d vec = new xx_GeVector3d(this);
				return vec.LengthSqrt;
			} 
		}
	}
}
