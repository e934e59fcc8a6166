using System;

namespace melrorio
{
    [Serializable()]
    public class xx_GeVector3d : xx_GeObject
    {
        private double m_x;
        private double m_y;
        private double m_z;

        public xx_GeVector3d()
        {
        }
        public xx_GeVector3d(double x, double y, double z)
        {
            this.m_x = x;
            this.m_y = y;
            this.m_z = z;
        }
        /// Parameters: pt1 -- This is the starting point of the vector
        /// pt2 -- This is the ending point of the vector
        public xx_GeVector3d(xx_GePoint3d pt1, xx_GePoint3d pt2)
            : this(pt2.X - pt1.X, pt2.Y - pt1.Y, pt2.Z - pt1.Z)
        {
        }
        public xx_GeVector3d(xx_GeLineSeg3d lineSeg)
            : this(lineSeg.BeginPt, lineSeg.EndPt)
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

        public static xx_GeVector3d kXAxis
        {
            get { return new xx_GeVector3d(1, 0, 0); }
        }
        public static xx_GeVector3d kYAxis
        {
            get { return new xx_GeVector3d(0, 1, 0); }
        }
        public static xx_GeVector3d kZAxis
        {
            get { return new xx_GeVector3d(0, 0, 1); }
        }

        public static xx_GeVector3d operator *(xx_GeVector3d v, double val)
        {
            return new xx_GeVector3d(v.X * val, v.Y * val, v.Z * val);
        }
        public static xx_GeVector3d operator *(double val, xx_GeVector3d v)
        {
            return v * val;
        }
        public static xx_GeVector3d operator -(xx_GeVector3d v)
        {
            return v * -1;
        }
        public static xx_GeVector3d operator +(xx_GeVector3d v1, xx_GeVector3d v2)
        {
            return new xx_GeVector3d(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z);
        }

        /// Square of the length
        public double LengthSqrt
        {
            get { return this.m_x * this.m_x + this.m_y * this.m_y + this.m_z * this.m_z; }
        }
        public double Length
        {
            get { return Math.Sqrt(LengthSqrt); }
        }

        public xx_GeVector3d Normalize()
        {
            double len = Length;
            this.m_x /= len;
            this.m_y /= len;
            this.m_z /= len;
            return this;
        }
        public xx_GeVector3d GetNormalizedCopy()
        {
            return new xx_GeVector3d(m_x, m_y, m_z).Normalize();
        }
        public xx_GeVector3d Negate()
        {
            this.m_x = -this.m_x;
            this.m_y = -this.m_y;
            this.m_z = -this.m_z;
            return this;
        }
        /// Perpendicular in the XY plane (turned by 90 degrees about the Z axis)
        public xx_GeVector3d Perpendicular()
        {
            return new xx_GeVector3d(-m_y, m_x, 0);
        }

        public double DotProduct(xx_GeVector3d v)
        {
            return this.m_x * v.X + this.m_y * v.Y + this.m_z * v.Z;
        }
        public xx_GeVector3d CrossProduct(xx_GeVector3d v)
        {
            return new xx_GeVector3d(m_y * v.Z - m_z * v.Y, m_z * v.X - m_x * v.Z, m_x * v.Y - m_y * v.X);
        }

        /// Angle in [0, PI]
        public double AngleTo(xx_GeVector3d v)
        {
            return Math.Atan2(CrossProduct(v).Length, DotProduct(v));
        }
        /// Angle in [0, 2 PI), counterclockwise seen from the tip of refVec
        public double AngleTo(xx_GeVector3d v, xx_GeVector3d refVec)
        {
            double angle = AngleTo(v);
            if (angle > 0 && CrossProduct(v).DotProduct(refVec) < 0)
                angle = 2 * Math.PI - angle;
            return angle;
        }

        /// epsilon: the sine of the largest angle between vectors taken as parallel
        public bool IsParallelTo(xx_GeVector3d v, double epsilon)
        {
            return CrossProduct(v).Length <= epsilon * Length * v.Length;
        }
        public bool IsParallelTo(xx_GeVector3d v, xx_GeTol tol)
        {
            return IsParallelTo(v, tol.EqualPoint);
        }
        public bool IsParallelTo(xx_GeVector3d v)
        {
            return IsParallelTo(v, new xx_GeTol());
        }
        public bool IsCoDirectional(xx_GeVector3d v, xx_GeTol tol)
        {
            return IsParallelTo(v, tol) && DotProduct(v) > 0;
        }
        public bool IsCoDirectional(xx_GeVector3d v)
        {
            return IsCoDirectional(v, new xx_GeTol());
        }

        public void TransformBy(xx_GeMatrix3d trans)
        {
            xx_GeVector3d v = trans.Transform(this);
            this.m_x = v.X;
            this.m_y = v.Y;
            this.m_z = v.Z;
        }

        public xx_GePoint3d asPoint3d()
        {
            return new xx_GePoint3d(m_x, m_y, m_z);
        }

        public override bool Equals(object obj)
        {
            xx_GeVector3d v = obj as xx_GeVector3d;
            return v != null && v.X == this.X && v.Y == this.Y && v.Z == this.Z;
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
