/*
 * Builds and applies 4x4 homogeneous transformation matrices for 3D points and vectors on top of
 * xx_GeMatrix. Static factories create translation, scale, rotation, view and Euler-angle
 * matrices, and composite ones are products of simpler ones. When a point is transformed, the
 * rightmost factor of a product acts first. The * operator and Inverse hide the base versions and
 * rewrap their results as xx_GeMatrix3d, so chains stay in this type. Columns 0 to 2 of the upper
 * 3x3 block hold the axis vectors and column 3 the translation, the layout SetCoordSystem writes,
 * GetCoordSystem reads and Transform applies.
 */
using System;

namespace melrorio
{
	/// <summary>
	/// Represents a 3-dimensional transformation matrix
	/// </summary>
	[Serializable]
	public class xx_GeMatrix3d : xx_GeMatrix
	{
		/// <summary>
		/// Starts as the 4x4 zero matrix, not the identity; kIdentity or Translation of a zero
		/// vector give an identity.
		/// </summary>
		public xx_GeMatrix3d()
			: base(4, 4)
		{
			
		}

		/// <summary>
		/// Takes over the row arrays of m through the Values setter, so m and the new matrix share
		/// storage.
		/// </summary>
		public xx_GeMatrix3d(xx_GeMatrix m)
            : this(m.Values)
		{
		}

        /// <summary>
        /// this() allocates a zero 4x4 first; mat then replaces it and is expected to be 4x4 since
        /// Rows and Cols stay 4.
        /// </summary>
        public xx_GeMatrix3d(double[][] mat)
			: this()
		{
			Values = mat;
		}

        public xx_GeMatrix3d(xx_GePoint3d origin, xx_GeVector3d xVec, xx_GeVector3d yVec, xx_GeVector3d zVec)
			: this()
		{
			SetCoordSystem(origin, xVec, yVec, zVec);
		}

        /// <summary>
        /// Each axis goes into a column and origin into column 3; only [3][3] of the bottom row is
        /// set, the rest keeps its old values, zero for a new matrix. With origin (5,0,0) and unit
        /// axes, point (1,2,3) maps to (6,2,3).
        /// </summary>
        public void SetCoordSystem(xx_GePoint3d origin, xx_GeVector3d xVec, xx_GeVector3d yVec, xx_GeVector3d zVec)
		{
			// https://de.wikipedia.org/wiki/Homogene_Koordinaten
			// http://www.geometrie.tuwien.ac.at/casagrande/pdf/Homogene_Koordinaten.pdf
			Values[0][0] = xVec.X;
			Values[1][0] = xVec.Y;
			Values[2][0] = xVec.Z;

            Values[0][1] = yVec.X;
            Values[1][1] = yVec.Y;
            Values[2][1] = yVec.Z;

            Values[0][2] = zVec.X;
            Values[1][2] = zVec.Y;
            Values[2][2] = zVec.Z;

            Values[0][3] = origin.X;
            Values[1][3] = origin.Y;
            Values[2][3] = origin.Z;

			Values[3][3] = 1;
		}
        /// <summary>
        /// Reads back the columns SetCoordSystem writes, storing them through the X, Y and Z
        /// setters of the given arguments.
        /// </summary>
        public void GetCoordSystem(xx_GePoint3d origin, xx_GeVector3d xVec, xx_GeVector3d yVec, xx_GeVector3d zVec)
		{
			xVec.X = Values[0][0];
			xVec.Y = Values[1][0];
			xVec.Z = Values[2][0];

			yVec.X = Values[0][1];
			yVec.Y = Values[1][1];
			yVec.Z = Values[2][1];

			zVec.X = Values[0][2];
			zVec.Y = Values[1][2];
			zVec.Z = Values[2][2];

			origin.X = Values[0][3];
			origin.Y = Values[1][3];
			origin.Z = Values[2][3];
		}
		
		public static xx_GeMatrix3d Scale(double scale)
		{
			xx_GeMatrix3d s = new xx_GeMatrix3d();
			s.Values[0][0] = scale;
			s.Values[1][1] = scale;
			s.Values[2][2] = scale;
			s.Values[3][3] = 1;
			return s;
		}

        public static xx_GeMatrix3d Scale(double scaleX, double scaleY, double scaleZ)
		{
			xx_GeMatrix3d s = new xx_GeMatrix3d();
			s.Values[0][0] = scaleX;
			s.Values[1][1] = scaleY;
			s.Values[2][2] = scaleZ;
			s.Values[3][3] = 1;
            return s;
		}

        /// <summary>
        /// Scales about pt: t translates by the negated pt, s scales, t.Inverse() moves back; scale
        /// 2 about (1,0,0) sends (2,0,0) to (1,0,0), then (2,0,0), then (3,0,0).
        /// </summary>
        public static xx_GeMatrix3d Scale(double scale, xx_GePoint3d pt)
		{
            xx_GeMatrix3d t = xx_GeMatrix3d.Translation(pt.asVector().Negate());
            xx_GeMatrix3d s = xx_GeMatrix3d.Scale(scale);
            return t.Inverse() * s * t;
		}

        public static xx_GeMatrix3d Scale(double scaleX, double scaleY, double scaleZ, xx_GePoint3d pt)
		{
            xx_GeMatrix3d t = xx_GeMatrix3d.Translation(pt.asVector().Negate());
            xx_GeMatrix3d s = xx_GeMatrix3d.Scale(scaleX, scaleY, scaleZ);
            return t.Inverse() * s * t;
		}

        /// <summary>
        /// Identity with vec placed in column 3.
        /// </summary>
        public static xx_GeMatrix3d Translation(xx_GeVector3d vec)
		{
			xx_GeMatrix3d ret = new xx_GeMatrix3d();
			ret.Values[0][0] = 1;
			ret.Values[1][1] = 1;
			ret.Values[2][2] = 1;
			ret.Values[3][3] = 1;
			ret.Values[0][3] = vec.X;
			ret.Values[1][3] = vec.Y;
			ret.Values[2][3] = vec.Z;
			return ret;
		}

        /// <summary>
        /// Hides the base Inverse so the result keeps the 4x4 type; exceptions from the base
        /// elimination pass through.
        /// </summary>
        public new xx_GeMatrix3d Inverse()
		{
			return new xx_GeMatrix3d(base.Inverse());
		}

        /// <summary>
        /// The casts select the base product; without them this operator would call itself.
        /// </summary>
        public static xx_GeMatrix3d operator *(xx_GeMatrix3d m1, xx_GeMatrix3d m2)
		{
			return new xx_GeMatrix3d((xx_GeMatrix)m1 * (xx_GeMatrix)m2);
		}

        /// <summary>
        /// Applies the matrix with an implied w of 1, so column 3 adds the translation; the bottom
        /// row is not used, so no perspective divide takes place.
        /// </summary>
        public xx_GePoint3d Transform(xx_GePoint3d pt)
        {
            return new xx_GePoint3d()
            {
                X = pt.X * Values[0][0] + pt.Y * Values[0][1] + pt.Z * Values[0][2] + Values[0][3],
                Y = pt.X * Values[1][0] + pt.Y * Values[1][1] + pt.Z * Values[1][2] + Values[1][3],
                Z = pt.X * Values[2][0] + pt.Y * Values[2][1] + pt.Z * Values[2][2] + Values[2][3]
            };
        }

        /// <summary>
        /// Transforms a segment from the origin to the vector's tip with this matrix and returns
        /// the result as a vector, leaving the vector rule to xx_GeLineSeg3d.
        /// </summary>
        public xx_GeVector3d Transform(xx_GeVector3d vec)
        {
            xx_GeLineSeg3d lineSeg = new xx_GeLineSeg3d(xx_GePoint3d.kOrigin, vec.asPoint3d());
            lineSeg.TransformBy(this);
            return lineSeg.asVector3d();
        }

        /// <summary>
        /// Axis-angle rotation, angle in radians as Math.Cos takes it, about a line through center:
        /// the 3x3 block rotates about the axis through the origin, and translation * ret *
        /// invTranslation moves center to the origin, rotates and moves back. For axis (0,0,1) and
        /// angle pi/2 the block maps (1,0,0) to (0,1,0).
        /// </summary>
        public static xx_GeMatrix3d Rotation(double angle, xx_GeVector3d axis, xx_GePoint3d center)
		{
			xx_GeMatrix3d ret = new xx_GeMatrix3d();
		    double cosAngle = Math.Cos(angle); 
		    double sinAngle = Math.Sin(angle);
            xx_GeVector3d tmp = axis;
            // The formula relies on x*x + y*y + z*z being 1.
            tmp.Normalize();
            double x = tmp.X;
            double y = tmp.Y;
            double z = tmp.Z;

            xx_GePoint3d pt = center;
            xx_GeMatrix3d translation = xx_GeMatrix3d.Translation(pt.asVector());
            xx_GeMatrix3d invTranslation = xx_GeMatrix3d.Translation(pt.asVector().Negate());
		    
		    ret.Values[0][0] = 1.0 + (1.0 - cosAngle) * (x * x - 1.0);
			ret.Values[1][0] = z * sinAngle + (1.0 - cosAngle) * x * y;
			ret.Values[2][0] = -y * sinAngle + (1.0 - cosAngle) * x * z;
			ret.Values[3][0] = 0;

            ret.Values[0][1] = -z * sinAngle + (1.0 - cosAngle) * x * y;
			ret.Values[1][1] = 1.0 + (1.0 - cosAngle) * (y * y - 1.0);
			ret.Values[2][1] = x * sinAngle + (1.0 - cosAngle) * y * z;
			ret.Values[3][1] = 0;

			ret.Values[0][2] = y * sinAngle + (1.0 - cosAngle) * x * z;
			ret.Values[1][2] = -x * sinAngle + (1.0 - cosAngle) * y * z;
			ret.Values[2][2] =  1.0 + (1.0 - cosAngle) * (z * z - 1.0);
			ret.Values[3][2] = 0;

			ret.Values[0][3] = 0;
			ret.Values[1][3] = 0;
			ret.Values[2][3] = 0;
			ret.Values[3][3] = 1;

			ret = translation * ret * invTranslation;

			return ret;
		}

        /// <summary>
        /// Distance between the images of the origin and of (1,0,0); Scale(3) gives 3, while
        /// Scale(2,5,1) gives only the x factor 2.
        /// </summary>
        public double GetScale()
        {
            xx_GePoint3d pt1 = Transform(new xx_GePoint3d(0, 0, 0));
            xx_GePoint3d pt2 = Transform(new xx_GePoint3d(1, 0, 0));
            return pt1.DistanceTo(pt2);
        }

		/// <summary>
		/// Reverses MatrixFromEulerAngles, where r31 = -sin(pitch); when r31 is beyond ±0.999,
		/// pitch is near ±90 degrees and yaw and roll cannot be told apart, so roll is set to 0 and
		/// yaw carries the whole rotation.
		/// </summary>
		public void GetEulerAngles(out double yaw, out double pitch, out double roll)
		{
            // http://planning.cs.uiuc.edu/node102.html
			yaw = 0;
			pitch = 0;
			roll = 0;

            double r11 = Values[0][0];
            double r21 = Values[1][0];
            double r31 = Values[2][0];
            double r12 = Values[0][1];
            double r22 = Values[1][1]; 
            double r32 = Values[2][1];
            double r13 = Values[0][2];
            double r23 = Values[1][2];
            double r33 = Values[2][2];

			if (r31 > 0.999)
			{
				yaw = Math.Atan2(-r12, -r13);
				pitch = -Math.PI * 0.5;
				roll = 0;
			}
			else if (r31 < -0.999) 
			{
				yaw = -Math.Atan2(r12, r13);
				pitch = Math.PI * 0.5;
				roll = 0;
			}
			else 
			{
				yaw = Math.Atan2(r21, r11);
				pitch = -Math.Asin(r31);
				roll = Math.Atan2(r32, r33); 
			}
		}

        /// <summary>
        /// Each read builds a new instance, so changing the returned matrix does not affect later
        /// reads.
        /// </summary>
        public static xx_GeMatrix3d kIdentity
        {
            get { return new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(1, 0, 0), new xx_GeVector3d(0, 1, 0), new xx_GeVector3d(0, 0, 1)); }
        }

        /// <summary>
        /// The arrays are rows of the rotation block, each of length 1 and mutually perpendicular,
        /// passed directly instead of through SetCoordSystem.
        /// </summary>
        public static xx_GeMatrix3d kIsometricView
        {
            // normiert deswegen 1/sqrt(6) etc
            // just to make sure it really is a rotation matrix
            get { return new xx_GeMatrix3d(new double[][]{
                new double[]{-1/Math.Sqrt(2), 1/Math.Sqrt(2), 0, 0},
                new double[]{-1/Math.Sqrt(6), -1/Math.Sqrt(6), 2/Math.Sqrt(6), 0},
                new double[]{1/Math.Sqrt(3), 1/Math.Sqrt(3), 1/Math.Sqrt(3), 0},
                new double[]{0, 0, 0, 1}}); }
        }

        /// <summary>
        /// Axes go in as columns, so kFrontView maps x to (0,0,1), y to (1,0,0) and z to (0,1,0).
        /// </summary>
        public static xx_GeMatrix3d kFrontView
        {
            get { return new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(0, 0, 1), new xx_GeVector3d(1, 0, 0), new xx_GeVector3d(0, 1, 0)); }
        }

        public static xx_GeMatrix3d kBackView
        {
            get { return new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(0, 0, -1), new xx_GeVector3d(-1, 0, 0), new xx_GeVector3d(0, 1, 0)); }
        }

        public static xx_GeMatrix3d kTopView
        {
            get { return new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(1, 0, 0), new xx_GeVector3d(0, 1, 0), new xx_GeVector3d(0, 0, 1)); }
        }

        public static xx_GeMatrix3d kBottomView
        {
            get { return new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(-1, 0, 0), new xx_GeVector3d(0, 1, 0), new xx_GeVector3d(0, 0, -1)); }
        }

        public static xx_GeMatrix3d kLeftView
        {
            get { return new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(1, 0, 0), new xx_GeVector3d(0, 0, -1), new xx_GeVector3d(0, 1, 0)); }
        }

        public static xx_GeMatrix3d kRightView
        {
            get { return new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(-1, 0, 0), new xx_GeVector3d(0, 0, 1), new xx_GeVector3d(0, 1, 0)); }
        }

        /// <summary>
        /// coordSys1.Inverse() takes a point into coordinates local to the from system and
        /// coordSys2 places those coordinates in the to system, so fromOrigin lands on toOrigin;
        /// dependent from axes make Inverse throw.
        /// </summary>
        public static xx_GeMatrix3d AlignCoordinateSystem(xx_GePoint3d fromOrigin, xx_GeVector3d fromXAxis, xx_GeVector3d fromYAxis, xx_GeVector3d fromZAxis,
            xx_GePoint3d toOrigin, xx_GeVector3d toXAxis, xx_GeVector3d toYAxis, xx_GeVector3d toZAxis)
        {
            xx_GeMatrix3d coordSys1 = new xx_GeMatrix3d(fromOrigin, fromXAxis, fromYAxis, fromZAxis);
            xx_GeMatrix3d coordSys2 = new xx_GeMatrix3d(toOrigin, toXAxis, toYAxis, toZAxis);
            return coordSys2 * coordSys1.Inverse();
        }

        // https://de.wikipedia.org/wiki/Roll-Nick-Gier-Winkel#Rollung_um_die_x-Achse,_Nickung_um_die_y-Achse_und_Gierung_um_die_z-Achse
        public static xx_GeMatrix3d MatrixFromEulerAngles(double yaw, double pitch, double roll)
        {
            // Expanded form of Rz(yaw) * Ry(pitch) * Rx(roll), angles in radians, with A to F the
            // cosines and sines of yaw, pitch and roll in that order.
            xx_GeMatrix3d matRet = new xx_GeMatrix3d();

            double A = Math.Cos(yaw);
            double B = Math.Sin(yaw);
            double C = Math.Cos(pitch);
            double D = Math.Sin(pitch);
            double E = Math.Cos(roll);
            double F = Math.Sin(roll);

            matRet.Values[0][0] = C * A;
            matRet.Values[1][0] = C * B;
            matRet.Values[2][0] = -D;
            matRet.Values[3][0] = 0;

            matRet.Values[0][1] = F * D * A - E * B;
            matRet.Values[1][1] = E * A + F * D * B;
            matRet.Values[2][1] = F * C;
            matRet.Values[3][1] = 0;

            matRet.Values[0][2] = F * B + E * D * A;
            matRet.Values[1][2] = E * D * B - F * A;
            matRet.Values[2][2] = E * C;
            matRet.Values[3][2] = 0;

            matRet.Values[0][3] = 0;
            matRet.Values[1][3] = 0;
            matRet.Values[2][3] = 0;
            matRet.Values[3][3] = 1;

            return matRet;
        }
	}
}
