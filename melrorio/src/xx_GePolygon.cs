/*
 * Holds a polygon as an ordered point list in the inherited m_points and computes geometry over
 * it: edge segments, area, centroid, crossings with a line, orientation changes, a rectangle test
 * and two offset routines. Edges run from each point to the next, and the last point joins back to
 * the first, so the methods here wrap their indices with a modulo or an end check. The
 * constructors and the Add methods report list changes to the base update mechanism through
 * BeginUpdate/EndUpdate or AssertUpdate, and GetUpdateInfo hands the current points back to it.
 * GetLeftRightPoints builds on CalculateOuterTopAndBottomIndices, and Get2DIntersections builds on
 * getNoemer and getTeller, using only X and Y.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ClipperLib;
using System.Drawing;

namespace melrorio
{
    [Serializable]
    public class xx_GePolygon : xx_GeEntity, IEnumerable<xx_GePoint3d>
    {
        /// <summary>
        /// Returns the inner list itself, not a copy, so changes made through it do not go through
        /// AssertUpdate.
        /// </summary>
        public List<xx_GePoint3d> Points
        {
            get { return m_points; }
        }

        public int PointCount
        {
            get { return m_points.Count; }
        }

        public xx_GePolygon()
            : base()
        {
        }

        /// <summary>
        /// Passes clonePoints as false, so the given points are stored as they are.
        /// </summary>
        public xx_GePolygon(IEnumerable<xx_GePoint3d> points) : this(points, false)
        {
        }

        public xx_GePolygon(IEnumerable<xx_GePoint3d> points, bool clonePoints) : this()
        {
            // The list is filled inside one BeginUpdate/EndUpdate pair for the whole batch. With
            // clonePoints set, each point is rebuilt from its X, Y and Z instead of adding the
            // given point.
            this.BeginUpdate();
            if (clonePoints)
            {
                foreach (xx_GePoint3d pt in points)
                {
                    this.m_points.Add(new xx_GePoint3d(pt.X, pt.Y, pt.Z));
                }
            }
            else
            {
                this.m_points.AddRange(points);
            }
            this.EndUpdate();
        }

        /// <summary>
        /// Appends one point, then calls AssertUpdate so the base update mechanism sees the change;
        /// no check for duplicates or for closure is made.
        /// </summary>
        public void AddPolyPoint(xx_GePoint3d pt)
        {
            m_points.Add(pt);
            AssertUpdate();
        }

        /// <summary>
        /// A single AssertUpdate follows the whole batch rather than one call for each point.
        /// </summary>
        public void AddPolyPoints(IEnumerable<xx_GePoint3d> pts)
        {
            m_points.AddRange(pts);
            AssertUpdate();
        }

        /// <summary>
        /// Read-only indexer; an index outside 0 to PointCount-1 throws from the list.
        /// </summary>
        public xx_GePoint3d this[int index]
        {
            get { return m_points[index]; }
        }

        /// <summary>
        /// Writes one tab-separated X, Y, Z line per point. When the list is not empty and not
        /// closed, the first point is written again at the end so the listing traces the full ring:
        /// (0,0,0),(1,0,0),(1,1,0) gives four lines, ending with 0 0 0.
        /// </summary>
        public string DebugOutputPoints
        {
            get
            {
                StringBuilder text = new StringBuilder();
                foreach (xx_GePoint3d pt in m_points)
                {
                    text.AppendFormat("{0}\t{1}\t{2}\n", pt.X, pt.Y, pt.Z);
                }
                if (!m_points.IsClosed() && m_points.Count > 0)
                    text.AppendFormat("{0}\t{1}\t{2}\n", m_points[0].X, m_points[0].Y, m_points[0].Z);
                return text.ToString();
            }
        }

        /// <summary>
        /// Gives the base update mechanism an array holding the current points, in list order.
        /// </summary>
        protected override xx_GePoint3d[] GetUpdateInfo()
        {
            return m_points.ToArray();
        }

        /// <summary>
        /// Converts each point in order through ToPointF; the array has PointCount elements and is
        /// empty for an empty polygon.
        /// </summary>
        public System.Drawing.PointF[] ToPointFArray()
        {
            System.Drawing.PointF[] arr = new System.Drawing.PointF[m_points.Count];

            for (int i = 0; i < m_points.Count; i++)
            {
                arr[i] = m_points[i].ToPointF();
            }

            return arr;
        }

        //! <summary>Calculates the indices of points on the outside of the polygon.</summary>
        //! <returns>An array of size 4 containing the beginning and end points of the left and 
        //! right point collections describing the outside of the polygon, in that order.</returns>
        //! <param name="vec">Vector the gives the direction of the column</param>
        //! <param name="sortVec">Vector that is used for sorting the points by magnitude</param>
        //! <param name="tol">Tolerance used for comparing points</param>
        private int[] CalculateOuterTopAndBottomIndices(xx_GeVector3d vec, xx_GeVector3d sortVec, xx_GeTol tol)
        {
            // Stays empty when there are no points, so callers then get a zero-length array
            // instead of four indices.
            List<int> indices = new List<int>();

            if (m_points != null && m_points.Count > 0)
            {
                // Projects every point onto vec and keeps the smallest and largest projection. For
                // vec (1,0) and the square (0,0),(1,0),(1,1),(0,1), the projections are 0,1,1,0,
                // so the minimum is 0 and the maximum is 1.
                double[] proj = new double[m_points.Count];
                double minProj = double.MaxValue;
                double maxProj = double.MinValue;
                for (int i = 0; i < m_points.Count; i++)
                {
                    double pProj = m_points[i].asVector().DotProduct(vec);
                    minProj = Math.Min(minProj, pProj);
                    maxProj = Math.Max(maxProj, pProj);
                    proj[i] = pProj;
                }

                xx_GePoint3dArray left = new xx_GePoint3dArray();
                xx_GePoint3dArray right = new xx_GePoint3dArray();
                // Points within tol.EqualPoint of the minimum go to left, and points within it of
                // the maximum go to right. In the square example, points 0 and 3 go left and
                // points 1 and 2 go right. A point lands in both lists when all projections lie
                // within the tolerance.
                for (int i = 0; i < proj.Length; i++)
                {
                    double pr = proj[i];
                    if (pr <= minProj + tol.EqualPoint)
                    {
                        left.Add(m_points[i]);
                    }
                    if (pr >= maxProj - tol.EqualPoint)
                    {
                        right.Add(m_points[i]);
                    }
                }

                // After sorting along sortVec, the first and last entries of each side are its two
                // extremes in that direction.
                left.Sort(sortVec);
                right.Sort(sortVec);

                // These defaults remain only when a side list is empty, which a negative tolerance
                // can cause.
                int topStart = -1;
                int topEnd = 1;
                int bottomStart = -1;
                int bottomEnd = 1;

                // IndexOf maps the extreme points back to positions in m_points; a side with a
                // single point uses that index as both start and end.
                if (left.Count > 1)
                {
                    bottomStart = m_points.IndexOf(left[0]);
                    bottomEnd = m_points.IndexOf(left[left.Count - 1]);
                }
                else if (left.Count > 0)
                {
                    bottomStart = bottomEnd = m_points.IndexOf(left[0]);
                }

                if (right.Count > 1)
                {
                    topStart = m_points.IndexOf(right[0]);
                    topEnd = m_points.IndexOf(right[right.Count - 1]);
                }
                else if (right.Count > 0)
                {
                    topStart = topEnd = m_points.IndexOf(right[0]);
                }

                // The order is left first, right first, left last, right last. GetLeftRightPoints
                // reads the four values back by position, so it must stay in step with this order.
                indices.Add(bottomStart);
                indices.Add(topStart);
                indices.Add(bottomEnd);
                indices.Add(topEnd);
            }
            return indices.ToArray();
        }

        //! <summary>Calculates left and right points on the outside of the polygon</summary>
        //! <param name="vec">Direction of the columns</param>
        //! <param name="tol">Tolerance used for comparing points</param>
        //! <param name="leftPoints">Array filled with the left points on the outside of the polygon</param>
        //! <param name="rightPoints">Array filled with the right points on the outside of the polygon</param>
        //! <exception cref="System.InvalidOperationException">No left or right points were found</exception>
        public void GetLeftRightPoints(xx_GeVector3d vec, xx_GeTol tol, out xx_GePoint3d[] leftPoints, out xx_GePoint3d[] rightPoints)
        {
            // Both outputs stay null when the polygon has no points, because the index array is
            // then empty and the block below is skipped.
            leftPoints = rightPoints = null;

            // Extremes are found along vec and ordered along its perpendicular.
            int[] indices = CalculateOuterTopAndBottomIndices(vec, vec.Perpendicular(), tol);

            if (indices.Length > 3)
            {
                List<xx_GePoint3d> left = new List<xx_GePoint3d>();
                List<xx_GePoint3d> right = new List<xx_GePoint3d>();

                // indices[0] and indices[1] bound the walk that collects the left points, and
                // indices[2] and indices[3] bound the walk for the right points, in the order
                // CalculateOuterTopAndBottomIndices builds them.
                int tStart = indices[0];
                int tEnd = indices[1];
                int bStart = indices[2];
                int bEnd = indices[3];

                //save left points
                if (tEnd > tStart)
                {
                    // Walks from indices[1] forward to indices[0]. When indices[1] is the larger
                    // index, the walk runs past the end and wraps with the modulo: with 4 points,
                    // indices[0]=0 and indices[1]=1 give points 1,2,3,0. A negative start skips
                    // the loop.
                    for (int i = tEnd; i >= 0 && i <= m_points.Count + tStart; i++)
                    {
                        left.Add(m_points[i % m_points.Count]);
                    }
                }
                else
                {
                    // Here indices[1] is not above indices[0], so the walk is a plain run from one
                    // to the other, both ends included.
                    for (int i = tEnd; i >= 0 && i <= tStart; i++)
                    {
                        left.Add(m_points[i]);
                    }
                }

                //save right points
                if (bStart > bEnd)
                {
                    // Walks from indices[2] to indices[3], wrapping when indices[2] is the larger
                    // index: with 4 points, values 3 and 2 give points 3,0,1,2.
                    for (int i = bStart; i >= 0 && i <= m_points.Count + bEnd; i++)
                    {
                        right.Add(m_points[i % m_points.Count]);
                    }
                }
                else
                {
                    for (int i = bStart; i >= 0 && i <= bEnd; i++)
                    {
                        right.Add(m_points[i]);
                    }
                }

                // A list can only be empty when its starting index is negative, which fails the
                // loop condition at once.
                if (left.Count == 0)
                {
                    throw new InvalidOperationException("No left points found, check polygon points and specified tolerance");
                }
                if (right.Count == 0)
                {
                    throw new InvalidOperationException("No right points found, check polygon points and specified tolerance");
                }

                leftPoints = left.ToArray();
                rightPoints = right.ToArray();
            }
        }

        //! <summary>Calculates the enumerator point of a line equation</summary>
        private double getTeller(int vertexIndex, xx_GeLineSeg3d line)
        {
            // Returns the 2D cross product of (vertex minus BeginPt) with the line direction
            // (EndPt minus BeginPt). Divided by getNoemer, it gives the parameter along the edge
            // that starts at this vertex. An index past the end yields -1.
            double t = -1.0;
            if (vertexIndex < m_points.Count)
            {
                double p3x = m_points[vertexIndex].X;
                double p3y = m_points[vertexIndex].Y;

                t = (p3x - line.BeginPt.X) * (line.EndPt.Y - line.BeginPt.Y);
                t -= (p3y - line.BeginPt.Y) * (line.EndPt.X - line.BeginPt.X);
            }
            return t;
        }

        //! <summary>Calculates the denominator point of a line equation</summary>
        private double getNoemer(int vertexIndex, xx_GeLineSeg3d line)
        {
            // Returns the 2D cross product of the line direction with the edge direction, where
            // the edge runs from this vertex to the next and wraps from the last vertex to the
            // first. Zero means the edge is parallel to the line, and an index past the end yields
            // -1.
            double n = -1.0;
            if (vertexIndex < m_points.Count)
            {
                double p1x = m_points[vertexIndex].X;
                double p1y = m_points[vertexIndex].Y;

                double p2x = 0;
                double p2y = 0;

                if (vertexIndex == m_points.Count - 1)
                {
                    p2x = m_points[0].X;
                    p2y = m_points[0].Y;
                }
                else
                {
                    p2x = m_points[vertexIndex + 1].X;
                    p2y = m_points[vertexIndex + 1].Y;
                }
                n = (p2y - p1y) * (line.EndPt.X - line.BeginPt.X);
                n -= (p2x - p1x) * (line.EndPt.Y - line.BeginPt.Y);
            }
            return n;
        }

        //! <summary>Calculates the 2D intersections with the given line.</summary>
        //! <returns>A list of intersections, empty if the polygon and
        //! the line do not intersect in 2D.</returns>
        public List<xx_GePoint3d> Get2DIntersections(xx_GeLineSeg3d line)
        {
            List<xx_GePoint3d> intersections = new List<xx_GePoint3d>();

            // Each edge p1 to p2 meets the line at p1 + (t/n)(p2 - p1). For the square
            // (0,0),(2,0),(2,2),(0,2) and the line (1,-1) to (1,3), edge 0 gives n = -8 and t =
            // -4, so t/n = 0.5 and the point is (1,0).
            for (int vertex = 0; vertex < m_points.Count; vertex++)
            {
                double t = 0.0;
                double n = 0.0;

                // A zero denominator means the edge and the line are parallel or collinear, so
                // that edge adds nothing.
                n = getNoemer(vertex, line);

                //( (p2y-p1y)(p4x-p3x) - (p2x-p1x)(p4y-p3y) )
                if (n != 0)
                {
                    t = getTeller(vertex, line);
                    // ( (p3x - p1x)(p4y-p3y) - (p3y-p1y)(p4x-p3x) )
                    if (t / n >= 0 && t / n <= 1)
                    {
                        // Only the edge parameter is tested, so the line counts as unbounded: a
                        // crossing beyond BeginPt or EndPt is still returned. A crossing exactly
                        // at a vertex passes on both adjacent edges (t/n of 1 and of 0) and is
                        // added twice.
                        xx_GePoint3d point = new xx_GePoint3d();
                        double p1x = m_points[vertex].X;
                        double p1y = m_points[vertex].Y;
                        double p2x = 0;
                        double p2y = 0;
                        if (vertex == m_points.Count - 1)
                        {
                            p2x = m_points[0].X;
                            p2y = m_points[0].Y;
                        }
                        else
                        {
                            p2x = m_points[vertex + 1].X;
                            p2y = m_points[vertex + 1].Y;
                        }

                        point.X = p1x + (p2x - p1x) * (t / n);
                        point.Y = p1y + (p2y - p1y) * (t / n);
                        // The result is always placed at Z 0, whatever the Z values of the polygon
                        // and the line.
                        point.Z = 0;
                        intersections.Add(point);
                    }
                }
            }

            return intersections;
        }

        /// <summary>
        /// Makes one segment per point, with the last one joining back to the first. A single point
        /// gives one zero-length segment, and an empty polygon gives an empty array.
        /// </summary>
        public xx_GeLineSeg3d[] GetLineSegments()
        {
            List<xx_GeLineSeg3d> seg = new List<xx_GeLineSeg3d>();
            for (int i = 0; i < m_points.Count; i++)
            {
                xx_GePoint3d p1 = m_points[i];
                xx_GePoint3d p2 = m_points[i + 1 < m_points.Count ? i + 1 : 0];
                seg.Add(new xx_GeLineSeg3d(p1.X, p1.Y, p1.Z, p2.X, p2.Y, p2.Z));
            }
            return seg.ToArray();
        }

        /// <summary>
        /// Uses a default xx_GeTol, whose EqualPoint is 1e-11.
        /// </summary>
        public xx_GeLineSeg3d[] GetSplaySegments()
        {
            xx_GeTol tol = new xx_GeTol();
            return GetSplaySegments(tol);
        }

        /// <summary>
        /// Keeps only the edges that are parallel to neither the X axis nor the Y axis within tol.
        /// A polygon whose sides all lie along the axes gives an empty array.
        /// </summary>
        public xx_GeLineSeg3d[] GetSplaySegments(xx_GeTol tol)
        {
            List<xx_GeLineSeg3d> seg = new List<xx_GeLineSeg3d>();
            for (int i = 0; i < PointCount; i++)
            {
                xx_GePoint3d p1 = this[i];
                xx_GePoint3d p2 = this[i + 1 < PointCount ? i + 1 : 0];

                xx_GeVector3d vect = new xx_GeVector3d(p1, p2);
                if (!vect.IsParallelTo(xx_GeVector3d.kXAxis, tol) &&
                    !vect.IsParallelTo(xx_GeVector3d.kYAxis, tol))
                {
                    seg.Add(new xx_GeLineSeg3d(p1.X, p1.Y, p1.Z, p2.X, p2.Y, p2.Z));
                }
            }
            return seg.ToArray();
        }

        public double SignedArea()
        {
            return m_points.SignedArea();
        }

        public double Area()
        {
            // Takes the absolute value of SignedArea, so the point order does not change the
            // result.
            return Math.Abs(SignedArea());
        }

        public bool IsClosed()
        {
            return m_points.IsClosed();
        }

        //! <summary>Calculates the center (or centroid) of the polygon using the
        //! formula as described on Wikipedia</summary>
        public xx_GePoint3d Center()
        {
            // Computes the centroid from shoelace sums: cx = Σ(xi+xj)·fi / (6A), and cy likewise,
            // where fi = xi·yj − xj·yi and j is the next point. For (0,0),(2,0),(2,2),(0,2), A is
            // 4 and both sums are 24, giving (1,1).
            double cx = 0, cy = 0;
            double area = SignedArea();

            xx_GePoint3d center = new xx_GePoint3d();
            int i, j;
            double factor = 0;
            int n;

            // An open list gets its first point appended for the sum, and that point is removed
            // afterwards. The list is changed in place while the loop runs, and no AssertUpdate
            // call is made for either step.
            bool differentFirstAndLastPoint = !IsClosed();
            if (differentFirstAndLastPoint)
                m_points.Add(Points[0]);

            n = m_points.Count;
            for (i = 0; i < n; i++)
            {
                j = (i + 1) % n;
                factor = (Points[i].X * Points[j].Y - Points[j].X * Points[i].Y);
                cx += (Points[i].X + Points[j].X) * factor;
                cy += (Points[i].Y + Points[j].Y) * factor;
            }

            if (differentFirstAndLastPoint)
                m_points.RemoveAt(m_points.Count - 1);

            // The signed area and the sums change sign together, so point order does not affect
            // the result. A zero area makes factor infinite and the coordinates infinity or NaN,
            // since double division does not throw.
            area *= 6;
            factor = 1 / area;
            cx *= factor;
            cy *= factor;

            center.X = cx;
            center.Y = cy;
            center.Z = 0;

            return center;
        }

        //! <summary>Offsets the polygon using the specified offset. Warning: not a robust function.</summary>
        public xx_GePolygon GetOffsetPolygon(List<double> offsets)
        {
            xx_GePolygon resultPolygon = null;

            //Operate on a left-oriented copy of the polygon
            xx_GePolygon leftOriented = GetTransformedCopy(xx_GeMatrix3d.kIdentity) as xx_GePolygon;
            // A positive signed area counts as left orientation. Otherwise the copy is made left,
            // and the offsets list is reversed in place, which the caller's list also shows.
            bool oriented = leftOriented.SignedArea() > 0.0;
            if (!oriented)
            {
                leftOriented.MakeLeft();
                offsets.Reverse();
            }

            //Calculate line segments for each point, that we can work with
            List<xx_GeLineSeg3d> lineSegs = new List<xx_GeLineSeg3d>();
            // Edge i runs from point i to the next point, wrapping. Zero-length edges are dropped,
            // but offsets are still looked up by the index i, so an entry for a dropped edge goes
            // unused. Edges without an entry keep their place.
            for (int pointIndex = 0; pointIndex < leftOriented.PointCount; pointIndex++)
            {
                xx_GeLineSeg3d lineSeg = null;

                if (pointIndex == leftOriented.PointCount - 1)
                {
                    lineSeg = new xx_GeLineSeg3d(leftOriented.Points[pointIndex], leftOriented.Points[0]);
                }
                else
                {
                    lineSeg = new xx_GeLineSeg3d(leftOriented.Points[pointIndex], leftOriented.Points[pointIndex + 1]);
                }

                if (lineSeg.GetLength() > 0.0)
                {
                    xx_GeLineSeg3d offsetLine = new xx_GeLineSeg3d(lineSeg.BeginPt, lineSeg.EndPt);

                    if (pointIndex < offsets.Count)
                    {
                        // The edge is moved along its unit perpendicular by the offset; the sign
                        // is flipped when the polygon had to be made left. An offset of 2 on the
                        // edge (0,0) to (4,0) moves it 2 units off the X axis.
                        xx_GeVector3d dir = lineSeg.asVector3d().GetNormalizedCopy().Perpendicular().GetNormalizedCopy();

                        if (!oriented)
                        {
                            offsetLine = lineSeg.GetTransformedCopy(xx_GeMatrix3d.Translation(-offsets[pointIndex] * dir)) as xx_GeLineSeg3d;
                        }
                        else
                        {
                            offsetLine = lineSeg.GetTransformedCopy(xx_GeMatrix3d.Translation(offsets[pointIndex] * dir)) as xx_GeLineSeg3d;
                        }
                    }

                    lineSegs.Add(offsetLine);
                }
            }

            //Calculate intersections between line segments
            xx_GePoint3dArray intersectionPoints = new xx_GePoint3dArray();
            // Each result point is where an offset edge meets the edge before it, with the first
            // edge paired with the last. When no neighbours are parallel, n kept edges give n
            // points.
            for (int i = 0; i < lineSegs.Count; i++)
            {
                xx_GeLineSeg3d previous;
                if (i == 0)
                {
                    previous = lineSegs[lineSegs.Count - 1];
                }
                else
                {
                    previous = lineSegs[i - 1];
                }

                xx_GeLineSeg3d next = lineSegs[i];

                if (!previous.IsParallelTo(next))
                {
                    xx_GePoint3d intersection = previous.Intersection(next);
                    intersectionPoints.Add(intersection);
                }
                else
                {
                    //Figure out the two end points that are closest to each other,
                    // and have to be connected
                    double minDist = double.MaxValue;
                    xx_GePoint3d minPoint1 = xx_GePoint3d.kOrigin;
                    xx_GePoint3d minPoint2 = xx_GePoint3d.kOrigin;
                    double dist = previous.BeginPt.DistanceTo(next.BeginPt);
                    if (dist < minDist)
                    {
                        minDist = dist;
                        minPoint1 = previous.BeginPt;
                        minPoint2 = next.BeginPt;
                    }
                    dist = previous.BeginPt.DistanceTo(next.EndPt);
                    if (dist < minDist)
                    {
                        minDist = dist;
                        minPoint1 = previous.BeginPt;
                        minPoint2 = next.EndPt;
                    }
                    dist = previous.EndPt.DistanceTo(next.BeginPt);
                    if (dist < minDist)
                    {
                        minDist = dist;
                        minPoint1 = previous.EndPt;
                        minPoint2 = next.BeginPt;
                    }
                    dist = previous.EndPt.DistanceTo(next.EndPt);
                    if (dist < minDist)
                    {
                        minDist = dist;
                        minPoint1 = previous.EndPt;
                        minPoint2 = next.EndPt;
                    }

                    // Both nearest endpoints are kept unless they coincide, so parallel neighbours
                    // can add two points and the result can have more points than kept edges.
                    intersectionPoints.Add(minPoint1);
                    if (minPoint1.DistanceTo(minPoint2) > 0.0)
                    {
                        intersectionPoints.Add(minPoint2);
                    }
                }
            }

            // With no kept edges, no points are found and null is returned.
            if (intersectionPoints.Count > 0)
            {
                resultPolygon = new xx_GePolygon(intersectionPoints);
            }

            //oriented the result polygon the opposite way
            if (!oriented && resultPolygon != null)
            {
                resultPolygon.MakeRight();
            }

            return resultPolygon;
        }

        //! <summary>Offsets the polygon using the specified offset. It uses the Clipperlibrary with the miter join type, and the offset miter limit is 1</summary>
        public xx_GePolygon GetOffsetPolygon(double offset)
        {
            xx_GePolygon resultPolygon = null;

            // Converts to Clipper integer points, offsets with mitered joins, and converts back.
            // Only the first output polygon is used, so any further rings are dropped. Any
            // exception is reported through xx_Debug.Fail and gives null, as does an empty output.
            try
            {
                List<IntPoint> points = ClipperGlue.ToClipperPoints(this);
                // The miter limit is converted through ToClipperUnit in the same way as the
                // offset.
                List<List<IntPoint>> outPoints = Clipper.OffsetPolygons(new List<List<IntPoint>>() { points },
                    ClipperGlue.ToClipperUnit(offset), JoinType.jtMiter, ClipperGlue.ToClipperUnit(1.0));

                if (outPoints != null && outPoints.Count > 0)
                {
                    resultPolygon = new xx_GePolygon(ClipperGlue.FromClipperPoints(outPoints[0]));
                }
            }
            catch (Exception e)
            {
                xx_Debug.Fail("failed to offset polygon", -1, e);
                resultPolygon = null;
            }

            return resultPolygon;
        }

        public IEnumerator<xx_GePoint3d> GetEnumerator()
        {
            // Enumerates the live list, so changing the points during a foreach over the polygon
            // makes the List<T> enumerator throw.
            return m_points.GetEnumerator();
        }

        //! <summary>Makes sure the polygon is left oriented</summary>
        public void MakeLeft()
        {
            // Reorients m_points in place; unlike AddPolyPoint, no AssertUpdate call follows.
            m_points.MakeLeft();
        }

        //! <summary>Makes sure the polygon is right oriented</summary>
        public void MakeRight()
        {
            // Reorients m_points in place with no AssertUpdate call.
            m_points.MakeRight();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_points.GetEnumerator();
        }

        public bool IsRectangle()
        {
            // Fewer than three points is never a rectangle. For each point, the turn from edge (i,
            // i+1) to edge (i+1, i+2), wrapping, is measured about the Z axis. It must be a right
            // angle or straight, within a fixed radian tolerance, and the loop stops at the first
            // corner that fails. Straight turns let extra collinear points on a side pass.
            bool isRect = PointCount > 2;
            xx_GeVector3d normal = xx_GeVector3d.kZAxis;
            for (int i = 0; isRect && i < m_points.Count; i++)
            {
                xx_GePoint3d p1 = m_points[i];
                xx_GePoint3d p2 = this[(i + 1) % m_points.Count];
                xx_GePoint3d p3 = m_points[(i + 2) % m_points.Count];
                xx_GeVector3d v1 = new xx_GeVector3d(p1, p2);
                xx_GeVector3d v2 = new xx_GeVector3d(p2, p3);
                // make sure the angle is 90 or 0 degrees
                double angle = v1.AngleTo(v2, normal);
                bool is90 = (Math.Abs(angle - (Math.PI * 0.5)) < 0.0017453292519943296);
                bool is0 = (Math.Abs(angle) < 0.0017453292519943296);
                isRect = (is90 || is0);
            }
            return isRect;
        }
    }
}
