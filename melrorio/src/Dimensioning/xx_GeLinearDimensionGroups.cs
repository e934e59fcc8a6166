/*
 * Sorts linear dimensions into groups so dimensions in the same group do not overlap. Groups are
 * kept in entries, one per direction and group id; directions count as equal within the options'
 * direction tolerance. A caller can look for an existing group with room for a dimension, either
 * the first one or the highest-indexed one, and create a new group when neither method finds one.
 * CreateDimensionGroup also creates the entry on first use, so the Find methods return null until
 * that has happened for a direction and id. Enumeration, sorting and cleanup all work entry by
 * entry in creation order.
 */
using System;
using System.Collections.Generic;

namespace melrorio.Dimensioning
{
    public class xx_GeLinearDimensionGroups : IEnumerable<xx_GeLinearDimensionGroup>
    {
        /// <summary>
        /// Entries in creation order; each holds the groups for one direction and group id.
        /// </summary>
        private List<xx_GeLinearDimensionGroupsEntry> m_data;
        private xx_DimensionGeneratorOptions m_options;

        public xx_GeLinearDimensionGroups(xx_DimensionGeneratorOptions options)
        {
            if (options == null) { throw new ArgumentNullException("options cannot be null"); }

            m_options = options;
            m_data = new List<xx_GeLinearDimensionGroupsEntry>();
        }

        /// <summary>
        /// Linear search for the entry with the dimension's direction and group id; returns null
        /// when there is none.
        /// </summary>
        private xx_GeLinearDimensionGroupsEntry GetEntry(xx_GeLinearDimension dimension)
        {
            if (dimension == null) { throw new ArgumentNullException("dimension cannot be null"); }

            xx_GeLinearDimensionGroupsEntry ret = null;
            xx_GeVector3d direction = dimension.Direction;
            string groupId = dimension.GroupId;

            if (m_data.Count > 0)
            {
                // check if it is already exists
                xx_GeTol tol = new xx_GeTol(m_options.Linear.DirectionEpsilon);
                foreach (xx_GeLinearDimensionGroupsEntry entry in m_data)
                {
                    // Directions are compared as points within the tolerance. Group ids must be
                    // exactly equal, and two null ids count as equal.
                    if (direction.asPoint3d().Equals(entry.Direction.asPoint3d(), tol) && string.Equals(groupId, entry.GroupId))
                    {
                        ret = entry;
                        break;
                    }
                } // foreach (xx_GeLinearDimensionGroupsEntry entry in m_data)
            } // if (m_data.Count > 0)

            return ret;
        }

        /// <summary>
        /// Returns the first group in the entry that does not intersect the dimension. It returns
        /// null when no entry exists or every group intersects.
        /// </summary>
        public xx_GeLinearDimensionGroup FindFreeSpace(xx_GeLinearDimension dimension)
        {
            if (dimension == null) { throw new ArgumentNullException("dimension cannot be null"); }

            xx_GeLinearDimensionGroup ret = null;
            xx_GeLinearDimensionGroupsEntry entry = GetEntry(dimension);

            if (entry != null)
            {
                ret = entry.FindFreeSpace(dimension, m_options);
            }

            return ret;
        }

        /// <summary>
        /// Like FindFreeSpace, but among the non-intersecting groups it returns the one with the
        /// highest Index.
        /// </summary>
        public xx_GeLinearDimensionGroup FindFreeSpaceMaxIndex(xx_GeLinearDimension dimension)
        {
            if (dimension == null) { throw new ArgumentNullException("dimension cannot be null"); }

            xx_GeLinearDimensionGroup ret = null;
            xx_GeLinearDimensionGroupsEntry entry = GetEntry(dimension);

            if (entry != null)
            {
                ret = entry.FindFreeSpaceMaxIndex(dimension, m_options);
            }

            return ret;
        }

        internal xx_GeLinearDimensionGroup CreateDimensionGroup(xx_GeLinearDimension dimension)
        {
            if (dimension == null) { throw new ArgumentNullException("dimension cannot be null"); }

            xx_GeLinearDimensionGroupsEntry entry = GetEntry(dimension);

            if (entry == null)
            {
                entry = new xx_GeLinearDimensionGroupsEntry(dimension.Direction, dimension.GroupId);
                m_data.Add(entry);
            }

            // The new group is appended to the entry and indexed by its position, so the first
            // group of an entry gets index 0.
            return entry.CreateDimensionGroup();
        }

        /// <summary>
        /// Takes a snapshot of all groups, entry by entry; later changes do not affect a running
        /// enumeration.
        /// </summary>
        private IEnumerator<xx_GeLinearDimensionGroup> CreateGroupsEnumerator()
        {
            List<xx_GeLinearDimensionGroup> data = new List<xx_GeLinearDimensionGroup>();
            foreach (xx_GeLinearDimensionGroupsEntry entry in m_data)
            {
                foreach (xx_GeLinearDimensionGroup group in entry)
                {
                    data.Add(group);
                }
            }

            return data.GetEnumerator();
        }

        public IEnumerator<xx_GeLinearDimensionGroup> GetEnumerator()
        {
            return CreateGroupsEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return CreateGroupsEnumerator();
        }

        /// <summary>
        /// Sorts within each entry only; groups never move between entries, and indexes are
        /// renumbered per entry.
        /// </summary>
        public void Sort(IComparer<xx_GeLinearDimensionGroup> comparer)
        {
            foreach (xx_GeLinearDimensionGroupsEntry entry in m_data)
            {
                entry.Sort(comparer);
            }
        }

        /// <summary>
        /// Removes empty groups and renumbers the rest; entries themselves are kept even when left
        /// empty.
        /// </summary>
        internal void CleanupEmptyGroups()
        {
            foreach (xx_GeLinearDimensionGroupsEntry entry in m_data)
            {
                entry.CleanUpEmptyGroups();
            }
        }
    } // public class xx_GeLinearDimensionGroups : IEnumerable<xx_GeLinearDimensionGroup>
} // namespace melrorio
