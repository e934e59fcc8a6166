/*
 * Computes and holds an axis-aligned 3D bounding box as a minimum and a maximum corner. Each
 * constructor first collects points into m_points and then calls CalculateExtents, which scans
 * them for the per-axis minimum and maximum. For entities, the collected points are the two
 * corners of each entity's own extents. AddPoint and ExpandBy later grow the box by replacing the
 * corner points without adding to m_points, and IsInside tests a point against the box widened by
 * a tolerance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace melrorio
{
    /// <summary>
    /// Represents the 3d-extents (Bounding box) of an entity or a collection of entities
    /// </summary>
    [Serializable]
    public class xx_GeExtents
    {
        /// <summary>
        /// Points gathered at construction; IsInside only looks at their count to recognise a box
        /// built from nothing.
        /// </summary>
        private xx_GePoint3dArray m_points = new xx_GePoint3dArray();
        /// <summary>
        /// Corner objects: CalculateExtents writes into them in place, while AddPoint replaces them
        /// with new instances.
        /// </summary>
        private xx_GePoint3d m_minPt = new xx_GePoint3d();
        private xx_GePoint3d m_maxPt = new xx_GePoint3d();

        /// <summary>
        /// The foreach casts each element to xx_GePoint3d, so a list holding any other type throws
        /// InvalidCastException.
        /// </summary>
        public xx_GeExtents(System.Collections.ArrayList list)
        {
            m_points = new xx_GePoint3dArray(list.Count);
            foreach (xx_GePoint3d p in list)
                m_points.Add(p);

            CalculateExtents();
        }

        public xx_GeExtents(IEnumerable<xx_GePoint3d> points)
        {
            m_points = new xx_GePoint3dArray();
            m_points.AddRange(points);
            CalculateExtents();
        }

        public xx_GeExtents(xx_GePoint3dArray points)
        {
            m_points = points;
            CalculateExtents();
        }

        /// <summary>
        /// Each entity contributes only its two corners, so the result encloses all entity boxes;
        /// boxes (0,0,0)-(1,1,1) and (2,-1,0)-(3,0,5) give (0,-1,0)-(3,1,5).
        /// </summary>
        public xx_GeExtents(IEnumerable<xx_GeEntity> entities)
        {
            m_points = new xx_GePoint3dArray();
            foreach (xx_GeEntity e in entities)
            {
                xx_GeExtents ext = e.GetGeExtents();
                m_points.Add(ext.MinPt);
                m_points.Add(ext.MaxPt);
            }
            CalculateExtents();
        }

        /// <summary>
        /// Minimums start at double.MaxValue and maximums at double.MinValue so the first point
        /// sets both; with no points the box stays inverted, minimum above maximum on every axis.
        /// </summary>
        private void CalculateExtents()
        {
            double minx = double.MaxValue;
            double miny = double.MaxValue;
            double minz = double.MaxValue;
            double maxx = double.MinValue;
            double maxy = double.MinValue;
            double maxz = double.MinValue;
            foreach (xx_GePoint3d p in m_points)
            {
                minx = Math.Min(minx, p.X);
                miny = Math.Min(miny, p.Y);
                minz = Math.Min(minz, p.Z);

                maxx = Math.Max(maxx, p.X);
                maxy = Math.Max(maxy, p.Y);
                maxz = Math.Max(maxz, p.Z);
            }
            m_minPt.X = minx;
            m_minPt.Y = miny;
            m_minPt.Z = minz;
            m_maxPt.X = maxx;
            m_maxPt.Y = maxy;
            m_maxPt.Z = maxz;
        }

        public xx_GePoint3d MinPt
        {
            get { return m_minPt; }
            set { m_minPt = value; }
        }

        public xx_GePoint3d MaxPt
        {
            get { return m_maxPt; }
            set { m_maxPt = value; }
        }

        public xx_GeRectangle ToGeRectangle()
        {
            return new xx_GeRectangle(m_minPt, m_maxPt);
        }

        /// <summary>
        /// Per-axis min and max against the current corners; box (0,0,0)-(2,2,2) plus (3,-1,1)
        /// becomes (0,-1,0)-(3,2,2), and on an inverted box the first point becomes both corners.
        /// </summary>
        public void AddPoint(xx_GePoint3d p)
        {
            double minx = m_minPt.X;
            double miny = m_minPt.Y;
            double minz = m_minPt.Z;
            double maxx = m_maxPt.X;
            double maxy = m_maxPt.Y;
            double maxz = m_maxPt.Z;

            minx = Math.Min(minx, p.X);
            miny = Math.Min(miny, p.Y);
            minz = Math.Min(minz, p.Z);

            maxx = Math.Max(maxx, p.X);
            maxy = Math.Max(maxy, p.Y);
            maxz = Math.Max(maxz, p.Z);

            m_minPt = new xx_GePoint3d(minx, miny, minz);
            m_maxPt = new xx_GePoint3d(maxx, maxy, maxz);
        }

        /// <summary>
        /// Works on copies of the corners, shifted by vec, then adds them, so the box grows only in
        /// the direction of each vec component: (0,0,0)-(1,1,1) with vec (2,0,-1) becomes
        /// (0,0,-1)-(3,1,1).
        /// </summary>
        public void ExpandBy(xx_GeVector3d vec)
        {
            xx_GePoint3d pmin = new xx_GePoint3d(m_minPt.X, m_minPt.Y, m_minPt.Z);
            xx_GePoint3d pmax = new xx_GePoint3d(m_maxPt.X, m_maxPt.Y, m_maxPt.Z);
            xx_GeMatrix3d mat = xx_GeMatrix3d.Translation(vec);
            pmin.TransformBy(mat);
            pmax.TransformBy(mat);

            AddPoint(pmin);
            AddPoint(pmax);
        }

        /// <summary>
        /// Adds half of the vector built from the two corners to MinPt.
        /// </summary>
        public xx_GePoint3d CenterPt
        {
            get
            {
                xx_GeVector3d tmp = new xx_GeVector3d(MinPt, MaxPt);
                tmp *= 0.5;
                return MinPt + tmp;
            }
        }

        /// <summary>
        /// Returns false early only when no points were stored and the box is inverted; otherwise
        /// with min 0, max 10 and EqualPoint 0.001, a coordinate of 10.0005 still counts as inside.
        /// </summary>
        public bool IsInside(xx_GePoint3d pt, xx_GeTol tol)
        {
            if (m_points.Count <= 0 && m_minPt.X > m_maxPt.X)
                return false;

            return (pt.X >= m_minPt.X - tol.EqualPoint && pt.Y >= m_minPt.Y - tol.EqualPoint && pt.Z >= m_minPt.Z - tol.EqualPoint &&
                pt.X <= m_maxPt.X + tol.EqualPoint && pt.Y <= m_maxPt.Y + tol.EqualPoint && pt.Z <= m_maxPt.Z + tol.EqualPoint);
        }
    }
}
