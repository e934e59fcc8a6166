using System;
using System.Drawing;

namespace melrorio
{
    [Serializable()]
    public class xx_GePoint3d : xx_GeObject
    {
        private double m_x;
        private double m_y;
        private double m_z;

        public xx_GePoint3d()
        {
        }
        public xx_GePoint3d(double x, double y, double z)
        {
            this.m_x = x;
            this.m_y = y;
            this.m_z = z;
        }
        public xx_GePoint3d(Point pt) : this(pt.X, pt.Y, 0)
        {
        }

        public double X
        {
            get { return this.m_x; }
            set { this.m_x = value; }
        }
        public double Y
        {
            get { return this.m_y; }
            set { this.m_y = value; }
        }
        public double Z
        {
            get { return this.m_z; }
            set { this.m_z = value; }
        }

        public static xx_GePoint3d kOrigin
        {
            get { return new xx_GePoint3d(0, 0, 0); }
        }

        public static xx_GePoint3d operator +(xx_GePoint3d p, xx_GeVector3d v)
        {
            return new xx_GePoint3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        }
        public static xx_GePoint3d operator +(xx_GeVector3d v, xx_GePoint3d p)
        {
            return p + v;
        }
        public static xx_GePoint3d operator -(xx_GePoint3d p, xx_GeVector3d v)
        {
            return new xx_GePoint3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        }
        public static xx_GePoint3d operator -(xx_GePoint3d p1, xx_GePoint3d p2)
        {
            return new xx_GePoint3d(p1.X - p2.X, p1.Y - p2.Y, p1.Z - p2.Z);
        }

        public xx_GeVector3d asVector()
        {
            return new xx_GeVector3d(m_x, m_y, m_z);
        }
        public xx_GeVector3d GetVectorTo(xx_GePoint3d pt)
        {
            return new xx_GeVector3d(this, pt);
        }
        public double DistanceTo(xx_GePoint3d pt)
        {
            return GetVectorTo(pt).Length;
        }

        public void TransformBy(xx_GeMatrix3d trans)
        {
            xx_GePoint3d pt = trans.Transform(this);
            this.m_x = pt.X;
            this.m_y = pt.Y;
            this.m_z = pt.Z;
        }

        public xx_GePoint3d OrthoProject(xx_GePlane plane)
        {
            xx_GeVector3d n = plane.Normal;
            double d = plane.Origin.GetVectorTo(this).DotProduct(n) / n.LengthSqrt;
            return this - n * d;
        }

        /// Intersection of the lines p1-p2 and p3-p4; l12 and l34 are the parameters of the point on them
        /// (0 at p1/p3, 1 at p2/p4). Null if the lines are parallel or do not meet.
        public static xx_GePoint3d IntersectLambda(xx_GePoint3d p1, xx_GePoint3d p2, xx_GePoint3d p3, xx_GePoint3d p4,
                                                   out double l12, out double l34, xx_GeTol tol)
        {
            l12 = 0;
            l34 = 0;
            xx_GeVector3d d12 = p1.GetVectorTo(p2);
            xx_GeVector3d d34 = p3.GetVectorTo(p4);
            xx_GeVector3d r = p1.GetVectorTo(p3);
            xx_GeVector3d n = d12.CrossProduct(d34);
            double nn = n.LengthSqrt;
            if (nn == 0 || Math.Sqrt(nn) <= tol.EqualPoint * d12.Length * d34.Length)
                return null;
            if (Math.Abs(r.DotProduct(n)) / Math.Sqrt(nn) > tol.EqualPoint)
                return null;
            l12 = r.CrossProduct(d34).DotProduct(n) / nn;
            l34 = r.CrossProduct(d12).DotProduct(n) / nn;
            return p1 + d12 * l12;
        }

        public Point ToPoint()
        {
            return new Point((int)Math.Round(m_x), (int)Math.Round(m_y));
        }
        public PointF ToPointF()
        {
            return new PointF((float)m_x, (float)m_y);
        }

        public bool Equals(xx_GePoint3d pt, xx_GeTol tol)
        {
            return pt != null && DistanceTo(pt) <= tol.EqualPoint;
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as xx_GePoint3d, new xx_GeTol());
        }
        public override int GetHashCode()
        {
            return 0;
        }

        public override String ToString()
        {
            return string.Format("X={0} Y={1} Z={2}", m_x, m_y, m_z);
        }
    }
}
