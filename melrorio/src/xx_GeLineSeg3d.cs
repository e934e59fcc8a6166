using System;
using System.Linq;
using System.Xml.Serialization;

namespace melrorio
{
    /// <summary>
    /// Defines a line segment in a 3-dimensional space.
    /// </summary>
    [Serializable()]
    public class xx_GeLineSeg3d : xx_GeEntity
    {
        /// <summary>
        /// Gets/Sets the beginning point of the LineSeg3d.
        /// </summary>
        public xx_GePoint3d BeginPt
        {
            get { return m_points[0]; }
            set
            {
                m_beginPt = value;
                AssertUpdate();
            }
        }
        private xx_GePoint3d m_beginPt;

        /// <summary>
        /// Gets/Sets the end point of the LineSeg3d.
        /// </summary>
        public xx_GePoint3d EndPt
        {
            get { return m_points[1]; }
            set
            {
                m_endPt = value;
                AssertUpdate();
            }
        }
        private xx_GePoint3d m_endPt;

        /// <summary>
        /// Constructor.
        /// </summary>
        public xx_GeLineSeg3d(xx_GePoint3d beginPt, xx_GePoint3d endPt)
        {
            BeginUpdate();
            BeginPt = beginPt;
            EndPt = endPt;
            EndUpdate();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public xx_GeLineSeg3d(double p1_x, double p1_y, double p1_z, 
                              double p2_x, double p2_y, double p2_z) 
            : this(new xx_GePoint3d(p1_x, p1_y, p1_z), 
                   new xx_GePoint3d(p2_x, p2_y, p2_z))
        {
        }

        ///<summary>
        ///Constructs a default xx_GeLineSeg3d object.
        ///</summary>	
        public xx_GeLineSeg3d() : this(xx_GePoint3d.kOrigin, xx_GePoint3d.kOrigin)
        {
        }

        #region overrides
        protected override xx_GePoint3d[] GetUpdateInfo()
        {
            return new xx_GePoint3d[] { m_beginPt, m_endPt };
        }
        #endregion overrides

        /// <summary>
        ///     Returns the midpoint of the linesegment.
        /// </summary>
        public xx_GePoint3d GetMidpoint()
        {
            return (new xx_GeVector3d(this) * 0.5) + BeginPt;
        }

        /// <summary>
        /// Will calculate the intersection between two line-segments, as if they were places in an infinite length.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public xx_GePoint3d Intersection(xx_GeLineSeg3d line)
        {
            xx_GePoint3d pt = new xx_GePoint3d();
            double teller = 0;
            double noemer = 0;

            noemer = getNoemer(line);
            if (noemer != 0)
            {
                teller = getTeller(line);
                pt.X = this.BeginPt.X + (EndPt.X - BeginPt.X) * (teller / noemer);
                pt.Y = this.BeginPt.Y + (EndPt.Y - BeginPt.Y) * (teller / noemer);
                pt.Z = 0;
            }

            return pt;
        }

        public xx_GePoint3d IntersectLambda(xx_GeLineSeg3d l, out double l12, out double l34, xx_GeTol tol)
        {
            return xx_GePoint3d.IntersectLambda(m_beginPt, m_endPt, l.m_beginPt, l.m_endPt, out l12, out l34, tol);
        }

        public bool IsParallelTo(xx_GeLineSeg3d line)
        {
            return asVector3d().IsParallelTo(line.asVector3d());
        }

        public bool IsColinearTo(xx_GeLineSeg3d line)
        {
            return asVector3d().IsCoDirectional(line.asVector3d()) && asVector3d().IsParallelTo(m_beginPt.GetVectorTo(line.m_beginPt));
        }

        /// <summary>
        /// Internal helper method.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private double getTeller(xx_GeLineSeg3d line)
        {
            return (this.BeginPt.X - line.BeginPt.X) * (line.EndPt.Y - line.BeginPt.Y) -
                (this.BeginPt.Y - line.BeginPt.Y) * (line.EndPt.X - line.BeginPt.X);
        }

        /// <summary>
        /// Internal helper method.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private double getNoemer(xx_GeLineSeg3d line)
        {
            return (this.EndPt.Y - this.BeginPt.Y) * (line.EndPt.X - line.BeginPt.X) -
                (this.EndPt.X - this.BeginPt.X) * (line.EndPt.Y - line.BeginPt.Y);
        }

        /// <summary>
        ///     Returns the euclidian length of the line.
        /// </summary>
        /// <returns></returns>
        public double GetLength()
        {
            return asVector3d().Length;
        }

        /// <summary>
        /// Gets a xx_GeVector3d object that represents this LineSeg3d from its begin point to its end point.
        /// </summary>
        /// <returns></returns>
        public xx_GeVector3d asVector3d()
        {
            return new xx_GeVector3d(this);
        }

        #region ClosestPoint
        /// <summary>
        /// Gets the closest point on the line segment to a point.
        /// </summary>
        /// <param name="point">Point to evaluate</param>
        public xx_GePoint3d GetClosestPointTo(xx_GePoint3d point)
        {
            return GetClosestPointTo(point, new xx_GeTol());
        }

        /// <summary>
        /// Gets the closest point on the line segment to a point.
        /// </summary>
        /// <param name="point">Point to evaluate</param>
        /// <param name="tol">Tolerance for deciding if two geometric entities are equal and if their derivatives 
        ///  exist and are continuous.</param>
        public xx_GePoint3d GetClosestPointTo(xx_GePoint3d point, xx_GeTol tol)
        {
            xx_GePoint3d closestPt = new xx_GePoint3d();
            xx_GePoint3d footPt = null;

            // If P1P2 and P1P are upwards
            // project P cross P1P2 on P1P2 
            // If result hits the P1P2 than already found the result

            xx_GeVector3d linevec = this.asVector3d();
            xx_GeVector3d vec = point.GetVectorTo(m_endPt);

            // Check if points are upwards or equal
            if (linevec.IsCoDirectional(vec))
            {
                footPt = point.Clone() as xx_GePoint3d;
            }
            else
            {
                xx_GeVector3d vecA = (linevec.CrossProduct(vec)).Normalize();
                xx_GeVector3d vecB = (linevec.CrossProduct(vecA)).Normalize();

                xx_GePlane plane = new xx_GePlane(m_beginPt, vecB);

                // project onto the 
                footPt = point.OrthoProject(plane);
            }

            #region check if the footpoint is in the range of the lineseg => that is the closest pt 
            double minx = Math.Min(m_beginPt.X, m_endPt.X);
            double maxx = Math.Max(m_beginPt.X, m_endPt.X);
            double miny = Math.Min(m_beginPt.Y, m_endPt.Y);
            double maxy = Math.Max(m_beginPt.Y, m_endPt.Y);
            double minz = Math.Min(m_beginPt.Z, m_endPt.Z);
            double maxz = Math.Max(m_beginPt.Z, m_endPt.Z);


            xx_GeInterval intx = new xx_GeInterval(true, minx, maxx, true);
            xx_GeInterval inty = new xx_GeInterval(true, miny, maxy, true);
            xx_GeInterval intz = new xx_GeInterval(true, minz, maxz, true);


            if (intx.InInterval(footPt.X, tol) && inty.InInterval(footPt.Y, tol) && intz.InInterval(footPt.Z, tol))
            {
                closestPt = footPt.Clone() as xx_GePoint3d;
            }
            else
            {
                // the projected footpoint is not on the lineseg, so take the begin or end point
                double distanceA = footPt.DistanceTo(m_beginPt);
                double distanceB = footPt.DistanceTo(m_endPt);

                if (distanceA < distanceB)
                {
                    closestPt = m_beginPt.Clone() as xx_GePoint3d;
                }
                else
                {
                    // distanceB <= distanceA
                    closestPt = m_endPt.Clone() as xx_GePoint3d;
                }
            }
            #endregion

            return closestPt;
        }
        #endregion ClosestPoint

        /// <summary>
        /// Gets the distance along the list segment to point specified
        /// by a direction vector starting from a initial point.
        /// </summary>
        /// <param name="point">Intial point</param>
        /// <param name="direction">Direction vector</param>
        /// <returns>
        /// Returns null if the the line segment does not intersect
        /// with the point with the direction specified.
        /// </returns>
        private double? DistanceTo(xx_GePoint3d point,
                                  xx_GeVector3d direction,
                                  xx_GeInterval lineSegInterval,
                                  xx_GeTol tol)
        {
            if (point == null)
                throw new ArgumentNullException("point cannot be null");
            if (direction == null)
                throw new ArgumentNullException("direction cannot be null");
            if (lineSegInterval == null)
                throw new ArgumentNullException("lineSegInterval cannot be null");
            if (tol == null)
                throw new ArgumentNullException("tol cannot be null");


            double? result = null;

            double paramA, paramB;
            // A------------B  Line segment
            //            /
            //           /
            //          /
            //         /
            //        /
            //       /
            //      C ---------> direction
            xx_GePoint3d intersectPt = xx_GePoint3d.IntersectLambda(m_beginPt, m_endPt,
                                                                    point, point + direction,
                                                                    out paramA, out paramB, tol);
            // Check if intersected and within segment interval
            if (intersectPt != null && lineSegInterval.InInterval(paramA, tol))
            {
                result = (intersectPt - point).asVector().DotProduct(direction);
            }
            return result;
        }

        /// <summary>
        /// Gets the distance along the list segment to point specified
        /// by a direction vector starting from a initial point.
        /// </summary>
        /// <param name="point">Intial point</param>
        /// <param name="direction">Direction vector</param>
        /// <returns>
        /// Returns null if the the line segment does not intersect
        /// with the point with the direction specified.
        /// </returns>
        public double? DistanceTo(xx_GePoint3d point, xx_GeVector3d direction)
        {
            xx_GeTol tol = new xx_GeTol();
            xx_GeInterval lineseg = new xx_GeInterval(true, 0, 1, true);
            return DistanceTo(point, direction, lineseg, tol);
        }

        /// <summary>
        /// Reverses the internal order of beginpoint and endpoint.
        /// </summary>
        public void Reverse()
        {
            xx_GePoint3d start = BeginPt;
            BeginPt = EndPt;
            EndPt = start;
        }

        /// <summary>
        /// Converts the LineSeg to an x-y aligned Region 
        /// with the given thickness and the regular cap style.
        /// </summary>
        /// <param name="thickness">
        /// Thickness of the region. Thickness of 0.0 returns null.
        /// </param>
        /// <returns>
        /// Returns null if <paramref name="thickness"/> &lt;= 0.0.
        /// </returns>
        public xx_GeRegion ToRegion(double thickness = 1.0)
        {
            xx_GeRegion region = null;
            xx_GeVector3d dirVec = asVector3d();
            if (Math.Abs(dirVec.LengthSqrt) > double.Epsilon &&
                thickness > double.Epsilon)
            {
                //  p1
                //  pt1 ___________p4
                //   |-------------->
                //   |_____________|
                //  pt2          p3

                xx_GeVector3d vecPerp = dirVec.Perpendicular().Normalize();
                vecPerp *= (thickness * 0.5);
                xx_GeVector3d vecPerpNeg = vecPerp * -2.0;
                xx_GePoint3d pt1 = BeginPt + vecPerp;
                region = new xx_GeRegion(
                    new xx_GePoint3d[] 
                    {
                        pt1, pt1 + dirVec, pt1 + dirVec + vecPerpNeg, pt1 + vecPerpNeg
                    });
            }
            return region;
        }
    }
}
