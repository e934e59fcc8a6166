#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace melrorio.Dimensioning
{
	public class xx_GeDimensions
	{
		private List<xx_GeLinearDimension> m_linearDimensions;

		private xx_GeTol m_dimensionParallelEpsilon = new xx_GeTol(1e-13);

		private xx_DimensionGeneratorOptions m_options;

		protected xx_DimensionGeneratorOptions Options
		{
			get { return m_options; }
		}

		/// <summary>
		/// Constructor of the GeDimensions.
		/// </summary>
		/// <param name="options">Dimensioning options.</param>
		public xx_GeDimensions(xx_DimensionGeneratorOptions options)
		{
			if (options == null)
			{
				throw new ArgumentNullException("options cannot be null");
			}

			m_options = options;
			m_linearDimensions = new List<xx_GeLinearDimension>();
		}

		/// <summary>
		/// Returns all linear dimensions.
		/// </summary>
		public xx_GeLinearDimension[] LinearDimensions
		{
			get { return m_linearDimensions.ToArray(); }
		}

		/// <summary>
		/// Adds a collection of linear dimensions.
		/// </summary>
		/// <param name="collection">Linear dimesions to add to the dimensions list.</param>
		public void AddRange(IEnumerable<xx_GeLinearDimension> collection)
		{
			m_linearDimensions.AddRange(collection);
		}

		/// <summary>
		/// Checks if there is already a similar dimension within the list.
		/// </summary>
		/// <param name="startIndex">Start index for searching.</param>
		/// <param name="count">Total count of linear dimensions where to check for equality.</param>
		/// <param name="linearDimension">Linear dimension to check.</param>
		/// <returns>True, if the interval which is spanned by the given indexes contains an equal dimension, otherwise false.</returns>
		public bool ExistsSimilar(int startIndex, int count, xx_GeLinearDimension linearDimension)
		{
			bool foundEqual = false;

			LinearDimensionProjectionInfo projectionInfo = new LinearDimensionProjectionInfo(linearDimension);

			for (int i = startIndex; i < count; i++)
			{
				xx_GeLinearDimension item = m_linearDimensions[i];

				if (projectionInfo.ProjectionVec.IsParallelTo(new xx_GeVector3d(item), m_dimensionParallelEpsilon)
                    && string.Equals(linearDimension.GroupId, item.GroupId))
				{
					LinearDimensionProjectionInfo comparisonProjectionInfo = new LinearDimensionProjectionInfo(item, projectionInfo.ProjectionVec);

					if (projectionInfo.Equal(comparisonProjectionInfo, m_options.Linear.EqualDimensionTolerance))
					{
						foundEqual = true;
					}
				}
			}

			return foundEqual;
		}

		/// <summary>
		/// Removes duplicated dimensions from the dimension list.
		/// </summary>
		public void RemoveDupplicates()
		{
			this.SortForDupplicateRemoval();

			int index = 1;

			while (index < m_linearDimensions.Count)
			{
				xx_GeLinearDimension item = m_linearDimensions[index];

				if (this.ExistsSimilar(0, index, item))
				{
					m_linearDimensions.RemoveAt(index);
				}
				else
				{
					index++;
				}
			}
		}

		/// <summary>
		/// Sorts the dimensions to simplify dupplicate removal.
		/// </summary>
		protected virtual void SortForDupplicateRemoval()
		{
			m_linearDimensions.Sort(new xx_ObjectSorter<xx_GeLinearDimension>("PriorityDirection DESC, LengthSqrt"));
		}

		/// <summary>
		/// Finds linear dimensions by the given direction
		/// </summary>
		/// <param name="dir">Direction to look for.</param>
		/// <returns>Linear dimensions actually in the list (which have been added).</returns>
		protected xx_GeLinearDimension[] FindLinearDimensions(xx_GeVector3d dir)
		{
			xx_GeTol directionTol = new xx_GeTol(m_options.Linear.DirectionEpsilon);

			List<xx_GeLinearDimension> dimensions = new List<xx_GeLinearDimension>();

			foreach (xx_GeLinearDimension item in this.LinearDimensions)
			{
				if (item.Direction.IsCoDirectional(dir, directionTol))
				{
					dimensions.Add(item);
				}
			}

			return dimensions.ToArray();
		}

		/// <summary>
		/// Fills the dimension groups already known groups by checking whether the points
		/// are lying on the dimension line (used for continuous dimensioning).
		/// </summary>
		public xx_GeLinearDimensionGroups CreateLinearDimensionGroups()
		{
			xx_GeLinearDimensionGroups groups = new xx_GeLinearDimensionGroups(this.Options);

			foreach (xx_GeLinearDimension item in this.LinearDimensions)
			{
				if (m_options.Linear.ProjectAlignedDimensions && m_options.Linear.IsSplay(item.asVector3d()))
				{
					xx_GeVector3d searchDir = item.Direction;
					xx_GeLinearDimension commonDimension = null;
					double maximumProjDist = double.MinValue;
					
					foreach (xx_GeLinearDimension existingItem in FindLinearDimensions(item.Direction))
					{
						//calculate the projection value of every pt1 of every dimension
						//towards the direction where we search for things.
						double projectionDist = searchDir.DotProduct(existingItem.BeginPt.asVector());

						if (Math.Abs(projectionDist) > maximumProjDist)
						{
							maximumProjDist = Math.Abs(projectionDist);
							commonDimension = existingItem;
						}
					}

					if (commonDimension != null && !object.ReferenceEquals(commonDimension, item))
					{
						//project the pt1 and pt2 onto the dimension.
						item.BeginPt = item.BeginPt.OrthoProject(new xx_GePlane(commonDimension.BeginPt, commonDimension.Direction));
						item.EndPt = item.EndPt.OrthoProject(new xx_GePlane(commonDimension.BeginPt, commonDimension.Direction));
					}
				}

				xx_GeLinearDimensionGroup projectionGroup = groups.FindFreeSpace(item);

				if (projectionGroup == null)
				{
					projectionGroup = groups.CreateDimensionGroup(item);
				}

				projectionGroup.Add(item);
			}

			if (m_options.Linear.FillGapsBetween)
			{
				foreach (xx_GeLinearDimensionGroup item in groups)
				{
					List<xx_GeInterval> intervals = new List<xx_GeInterval>();

					if (item.ToArray().Length > 0)
					{
						xx_GeVector3d searchDir = xx_GeVector3d.kYAxis;
						xx_GeVector3d projDir = xx_GeVector3d.kXAxis;

						double yrow = 0.0;

						xx_GeLinearDimension refDimension = item.ToArray().GetValue(0) as xx_GeLinearDimension;

						if (refDimension != null)
						{
							searchDir = refDimension.Direction;
							projDir = searchDir.Perpendicular();
							yrow = searchDir.DotProduct(refDimension.BeginPt.asVector());
						}
                        foreach (xx_GeLinearDimension dimItem in item)
                        {
                            double yrowTest = searchDir.DotProduct(dimItem.BeginPt.asVector());

                            double xPos1 = projDir.DotProduct(dimItem.BeginPt.asVector());
                            double xPos2 = projDir.DotProduct(dimItem.EndPt.asVector());

                            if (yrowTest == yrow)
                            {
                                intervals.Add(new xx_GeInterval(true, Math.Min(xPos1, xPos2), Math.Max(xPos1, xPos2), true));
                            }
                        }

						intervals = xx_GeInterval.JoinIntervals(intervals);

						if (intervals.Count > 1)
						{
                            double projDistance = projDir.DotProduct(refDimension.BeginPt.asVector());

							for (int i = 0; i < intervals.Count - 1; i++)
							{
								xx_GePoint3d beg = refDimension.BeginPt + (intervals[i].Max - projDistance) * projDir;
								xx_GePoint3d end = refDimension.BeginPt + ((intervals[i + 1].Min) - projDistance) * projDir;

								if (beg.DistanceTo(end) > m_options.Linear.MinLength)
								{
									item.Add(new xx_GeLinearDimension(beg, end, searchDir));
								}
							}
						}
					}
				}
			}

			if (m_options.Linear.UseFarestGroupAsPossible)
			{
				foreach (xx_GeLinearDimensionGroup item in groups)
				{
					for (int i = 0; i < item.ToArray().Length; i++)
					{
						xx_GeLinearDimension itemingroup = item.ToArray()[i];

						xx_GeLinearDimensionGroup freespace = groups.FindFreeSpaceMaxIndex(itemingroup);

						if (freespace != null && freespace.Index > item.Index)
						{
							item.Remove(itemingroup);
							freespace.Add(itemingroup);

							i--;
						}
					}
				}

				//check for empty groups
				groups.CleanupEmptyGroups();
			}

			return groups;
		}
	}
}
