/*
 * Holds the ordered groups for one direction and group id. Each group's Index equals its position
 * in the list after CreateDimensionGroup, Sort and CleanUpEmptyGroups, and FindFreeSpaceMaxIndex
 * relies on that numbering.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace melrorio.Dimensioning
{
    internal class xx_GeLinearDimensionGroupsEntry : IEnumerable<xx_GeLinearDimensionGroup>
    {
        private xx_GeVector3d m_direction;
        private List<xx_GeLinearDimensionGroup> m_groups;

        public xx_GeLinearDimensionGroupsEntry(xx_GeVector3d direction, string groupId)
        {
            if (direction == null) { throw new ArgumentNullException("direction cannot be null"); }

            m_direction = direction.Clone() as xx_GeVector3d;
            m_groups = new List<xx_GeLinearDimensionGroup>();
            GroupId = groupId;
        }

        public xx_GeVector3d Direction
        {
            get
            {
                return m_direction;
            }
        }

        public string GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the first group in list order that does not intersect the dimension, or null.
        /// </summary>
        public xx_GeLinearDimensionGroup FindFreeSpace(xx_GeLinearDimension dimension, xx_DimensionGeneratorOptions options)
        {
            if (dimension == null) { throw new ArgumentNullException("dimension cannot be null"); }

            xx_GeLinearDimensionGroup ret = null;

            foreach (xx_GeLinearDimensionGroup group in m_groups)
            {
                if (!group.IntersectsWith(dimension, options))
                {
                    ret = group;
                    break;
                }
            } // foreach (xx_GeLinearDimensionGroup group in m_groups)
            return ret;
        }

        /// <summary>
        /// Example: groups with indexes 0, 1 and 2, where only 1 intersects, give group 2. If all
        /// intersect, the result is null, because maxIndex starts at -1 and the comparison is
        /// strict.
        /// </summary>
        public xx_GeLinearDimensionGroup FindFreeSpaceMaxIndex(xx_GeLinearDimension dimension, xx_DimensionGeneratorOptions options)
        {
            if (dimension == null) { throw new ArgumentNullException("dimension cannot be null"); }

            xx_GeLinearDimensionGroup ret = null;

            int maxIndex = -1;
            foreach (xx_GeLinearDimensionGroup group in m_groups)
            {
                if (!group.IntersectsWith(dimension, options) && group.Index > maxIndex)
                {
                    ret = group;
                    maxIndex = group.Index;
                }
            }

            return ret;
        }

        public xx_GeLinearDimensionGroup CreateDimensionGroup()
        {
            xx_GeLinearDimensionGroup group = new xx_GeLinearDimensionGroup();
            m_groups.Add(group);
            // Index is set after Add, so it is the group's position, counted from 0.
            group.Index = (m_groups.Count - 1);

            return group;
        }

        public IEnumerator<xx_GeLinearDimensionGroup> GetEnumerator()
        {
            return m_groups.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_groups.GetEnumerator();
        }

        /// <summary>
        /// After sorting, indexes are renumbered 0..n-1 in the new order so they match positions
        /// again.
        /// </summary>
        public void Sort(IComparer<xx_GeLinearDimensionGroup> comparer)
        {
            m_groups.Sort(comparer);

            int index = 0;
            foreach (xx_GeLinearDimensionGroup group in m_groups)
            {
                group.Index = index++;
            }
        }

        /// <summary>
        /// Example: [A empty, B, C empty, D] becomes [B, D] with indexes 0 and 1. i does not
        /// advance after a removal because the next group shifts into slot i.
        /// </summary>
        internal void CleanUpEmptyGroups()
        {
            int i = 0;
            while (i < m_groups.Count)
            {
                xx_GeLinearDimensionGroup group = m_groups[i];
                if (group.IsEmpty())
                {
                    m_groups.RemoveAt(i);
                }
                else 
                {
                    group.Index = i;
                    i++;
                }
            }
        }
    } // internal class xx_GeLinearDimensionGroupsEntry : IEnumerable<xx_GeLinearDimensionGroup>
} // namespace melrorio
