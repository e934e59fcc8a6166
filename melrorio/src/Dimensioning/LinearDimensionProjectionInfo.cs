/*
 * Reduces a linear dimension to the range its two end points cover along one unit vector, so that
 * two dimensions can be compared as ranges on a shared axis. Init normalizes the vector once and
 * stores both dot products, and Equal and InsersectsWith then compare only these stored numbers.
 * Both comparisons make sense only when the other instance was built with the same vector, which
 * is why callers pass ProjectionVec on to the second instance.
 */
#region Using directives

using System;
using System.Linq;

#endregion

namespace melrorio.Dimensioning
{
	internal class LinearDimensionProjectionInfo
	{
		private xx_GeVector3d m_projectionVec;
		private xx_GeLinearDimension m_linearDimension;
		private double m_scalarStart;
		private double m_scalarEnd;

		public LinearDimensionProjectionInfo(xx_GeLinearDimension linearDimension, xx_GeVector3d projectionVec)
		{
			Init(linearDimension, projectionVec);
		}

		public LinearDimensionProjectionInfo(xx_GeLinearDimension linearDimension)
		{
			// The projection vector here is built from the dimension itself rather than supplied
			// by the caller.
			this.Init(linearDimension, new xx_GeVector3d(linearDimension));
		}

		private void Init(xx_GeLinearDimension linearDimension, xx_GeVector3d projectionVec)
		{
			if (linearDimension == null)
			{
				throw new ArgumentNullException("linearDimension cannot be null or empty");
			}

			if (projectionVec == null)
			{
				throw new ArgumentNullException("projectionVec cannot be null or empty");
			}

			m_linearDimension = linearDimension;
			// Normalizing makes the stored scalars true distances along the axis, so they can be
			// measured against the point tolerances.
			m_projectionVec = projectionVec.GetNormalizedCopy();

			m_scalarStart = linearDimension.BeginPt.asVector().DotProduct(m_projectionVec);
			m_scalarEnd = linearDimension.EndPt.asVector().DotProduct(m_projectionVec);
		}

		public xx_GeVector3d ProjectionVec
		{
			get
			{
				return m_projectionVec;
			}
		}

		public bool Equal(LinearDimensionProjectionInfo info, xx_GeTol tol)
		{
			// Matches in either orientation; for example, ranges 2 to 5 and 5 to 2 count as equal.
			return
				Math.Abs(m_scalarStart - info.m_scalarStart) < tol.EqualPoint
				&& Math.Abs(m_scalarEnd - info.m_scalarEnd) < tol.EqualPoint
				||
				Math.Abs(m_scalarStart - info.m_scalarEnd) < tol.EqualPoint
				&& Math.Abs(m_scalarEnd - info.m_scalarStart) < tol.EqualPoint;
		}

		/// <summary>
		/// Checks if the given projectioninfo insersects with the current.
		/// </summary>
		/// <param name="info">Projection info which may intersect with the current one.</param>
		/// <returns>True if there is an intersection, otherwise false.</returns>
		internal bool InsersectsWith(LinearDimensionProjectionInfo info, xx_GeTol m_intersectPtTol)
		{
			double tol = m_intersectPtTol.EqualPoint;
			double max = Math.Max(info.m_scalarStart, info.m_scalarEnd);
			double min = Math.Min(info.m_scalarStart, info.m_scalarEnd);

			double maxSelf = Math.Max(m_scalarStart, m_scalarEnd);
			double minSelf = Math.Min(m_scalarStart, m_scalarEnd);

			// Ranges that only touch count as separate: self 0 to 10 against 10 to 15 makes before
			// true, so the result is false.
			bool after = max < minSelf || Math.Abs(max - minSelf) < tol;
			bool before = maxSelf < min || Math.Abs(maxSelf - min) < tol;

			return !after & !before;
		}
	}
}
