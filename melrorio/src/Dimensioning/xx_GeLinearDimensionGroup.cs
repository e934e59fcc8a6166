/*
 * Keeps a list of linear dimensions that share one placement row, with an Index that stays -1
 * until a caller sets it. IntersectsWith decides whether a new dimension would overlap any member.
 * It checks only members that are parallel to the new one and sit at the same offset along the
 * member's Direction, then compares their ranges along the new dimension's own vector.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace melrorio.Dimensioning
{
	public class xx_GeLinearDimensionGroup : IEnumerable<xx_GeLinearDimension>
	{
		private List<xx_GeLinearDimension> m_dimensions;
		private int m_index;

		public xx_GeLinearDimensionGroup()
		{
			m_index = -1;
			m_dimensions = new List<xx_GeLinearDimension>();
		}

		public bool IsEmpty()
		{
			return m_dimensions.Count == 0;
		}

		public void Add(xx_GeLinearDimension dim)
		{
			m_dimensions.Add(dim);
		}

		public void Remove(xx_GeLinearDimension dim)
		{
			// List.Remove drops only the first matching entry, and it does nothing if the
			// dimension is absent.
			m_dimensions.Remove(dim);
		}

		public xx_GeLinearDimension[] ToArray()
		{
			return m_dimensions.ToArray();
		}

		public int Index
		{
			get
			{
				return m_index;
			}
			set
			{
				m_index = value;
			}
		}

		public bool IntersectsWith(xx_GeLinearDimension linearDimension, xx_DimensionGeneratorOptions options)
		{
			bool intersect = false;

			LinearDimensionProjectionInfo projectionInfo = new LinearDimensionProjectionInfo(linearDimension);

			foreach (xx_GeLinearDimension item in this.m_dimensions)
			{
				// The offset test projects both begin points on the member's Direction; rows at
				// 5.0 and 5.0 pass, while 5.0 and 8.0 fail unless the tolerance exceeds 3.
				if (item.asVector3d().IsParallelTo(linearDimension.asVector3d(), options.Linear.ParallelEpsilon)
					&& Math.Abs(item.BeginPt.asVector().DotProduct(item.Direction)
						- linearDimension.BeginPt.asVector().DotProduct(item.Direction))
					< options.Linear.IntersectDimensionTolerance.EqualPoint)
				{
					LinearDimensionProjectionInfo itemProjectionInfo = new LinearDimensionProjectionInfo(item, projectionInfo.ProjectionVec);

					// Dimensions whose ends only touch within tolerance, such as 0 to 10 and 10 to
					// 15, are not counted as intersecting and may share the row.
					if (projectionInfo.InsersectsWith(itemProjectionInfo, options.Linear.IntersectDimensionTolerance) || 
						itemProjectionInfo.InsersectsWith(projectionInfo, options.Linear.IntersectDimensionTolerance))
					{
						intersect = true;
						break;
					}
				}
			}

			return intersect;
		}

		#region IEnumerable<xx_GeLinearDimension> Members

		public IEnumerator<xx_GeLinearDimension> GetEnumerator()
		{
			return m_dimensions.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_dimensions.GetEnumerator();
		}

		#endregion
	}
}
