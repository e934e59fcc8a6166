/*
 * Stores a 2D vector as two doubles and provides scaling, point offsetting, length, normalization,
 * dot product and a perpendicular. Normalize and Negate change the vector in place and also return
 * a new copy of the result. Equality compares the components exactly.
 */
using System;
using System.Drawing;

namespace melrorio
{
    [Serializable()]
    public class xx_GeVector2d : xx_GeObject
    {
        private double m_x;
        private double m_y;

        public xx_GeVector2d()
        {
            this.m_x = 0;
            this.m_y = 0;
        }
        public xx_GeVector2d(double x, double y)
        {
            this.m_x = x;
            this.m_y = y;
        }

        /// Parameters: pt1 -- This is the starting point of the vector
        /// pt2 -- This is the ending point of the vector
        public xx_GeVector2d(PointF pt1, PointF pt2)
        {
            // The difference is end minus start, e.g. going from (1,2) to (4,6) gives (3,4).
            this.m_x = pt2.X - pt1.X;
            this.m_y = pt2.Y - pt1.Y;
        }

        public static xx_GeVector2d operator *(xx_GeVector2d v1, double val)
        {
            return new xx_GeVector2d(v1.X * val, v1.Y * val);
        }

        public static PointF operator +(xx_GeVector2d v, PointF p)
        {
            // Moves the point by the vector; the components are cast to float, so precision is
            // reduced.
            return new PointF(p.X + (float)v.X, p.Y + (float)v.Y);
        }

        public static PointF operator -(xx_GeVector2d v, PointF p)
        {
            // Subtracts the vector from the point (p minus v), even though the vector is the left
            // operand; e.g. v=(1,1) and p=(3,5) give (2,4).
            return new PointF(p.X - (float)v.X, p.Y - (float)v.Y);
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
        public double Length
        {
            // For (3,4) this gives 5.
            get { return Math.Sqrt(this.m_x * this.m_x + this.m_y * this.m_y); }
        }
        public xx_GeVector2d Normalize()
        {
            // A zero-length vector divides 0 by 0, which gives NaN components.
            double len = Length;
            this.m_x /= len;
            this.m_y /= len;
            return new xx_GeVector2d(this.m_x, this.m_y);
        }
        public double DotProduct(xx_GeVector2d v)
        {
            return (this.m_x * v.X + this.m_y * v.Y);
        }
        public xx_GeVector2d Negate()
        {
            this.m_x = -this.m_x;
            this.m_y = -this.m_y;
            return new xx_GeVector2d(this.m_x, this.m_y);
        }
        public xx_GeVector2d Perpendicular()
        {
            // Rotates by a quarter turn: (1,0) becomes (0,1) and (0,1) becomes (-1,0).
            return new xx_GeVector2d(-Y, X);
        }


        public override String ToString()
        {
            return string.Format("X={0} Y={1}", m_x, m_y);
        }

        // 常用的几个预定义量
        public static xx_GeVector2d kXAxis
        {
            get { return new xx_GeVector2d(1, 0); }
        }
        public static xx_GeVector2d kYAxis
        {
            get { return new xx_GeVector2d(0, 1); }
        }
        public static xx_GeVector2d kIdentity
        {
            get { return new xx_GeVector2d(0, 0); }
        }


        public override bool Equals(object obj)
        {

            xx_GeVector2d v = obj as xx_GeVector2d;
            if (v == null)
                return false;

            // Uses exact double comparison, so values that differ only by rounding are unequal.
            if (v.X == this.X && v.Y == this.Y)
                return true;
            else
                return false;

        }

        public override int GetHashCode()
        {
            // Every vector returns the same hash code, which stays consistent with Equals because
            // equal vectors always hash alike.
            return 0;
        }


    }
}
