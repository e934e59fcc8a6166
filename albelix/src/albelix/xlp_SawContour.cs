/*
 * Brings two things together: a 3D point type that also carries a reinforcement extension and an
 * inward direction, and static wrappers around native saw-contour routines in an unmanaged DLL.
 * The wrappers flatten a polygon into x, y, z doubles and pass them, together with a leg vector,
 * to the native code. GetSawContour copies the doubles the native code returns back into polygon
 * points. Segment moves its inward vector together with the point when it is rotated, so that
 * reinforcement lengths can be derived from it later.
 */
using System;
using System.Runtime.InteropServices;
using melrorio;

namespace albelix
{
    [Serializable]
    public class Segment : xx_GePoint3d
    {
        private double m_extendedReinforcement;
        /// <summary>
        /// Stays null until it is set from inside this assembly; neither constructor assigns it.
        /// </summary>
        private xx_GeVector3d m_inwards;

        public Segment()
        {
            m_extendedReinforcement = 0;
        }

        /// <summary>
        /// Copies the contour point's coordinates and its ExtReinf value. Inwards is left unset.
        /// </summary>
        public Segment(Xml.ContourPoint contourPoint)
            : base(contourPoint.X, contourPoint.Y, contourPoint.Z)
        {
            m_extendedReinforcement = contourPoint.ExtReinf;
        }

        public Segment(xx_GePoint3d pt)
            : base(pt.X, pt.Y, pt.Z)
        {
            m_extendedReinforcement = 0;
        }

        public double ExtendedReinforcement
        {
            get { return m_extendedReinforcement; }
            set { m_extendedReinforcement = value; }
        }

        public xx_GeVector3d Inwards
        {
            get { return m_inwards; }
            internal set { m_inwards = value;}
        }

        /// <summary>
        /// Only the point moves; Inwards is left as it is, because a translation does not change a
        /// direction.
        /// </summary>
        public void TranslateBy(xx_GeVector3d offset)
        {
            TransformBy(xx_GeMatrix3d.Translation(offset));
        }

        /// <summary>
        /// The inward vector is rotated with the same matrix as the point, so it stays aligned with
        /// the rotated contour.
        /// </summary>
        public void RotateBy(double angle, xx_GeVector3d axis, xx_GePoint3d center)
        {
            xx_GeMatrix3d matrix = xx_GeMatrix3d.Rotation(angle, axis, center);
            TransformBy(matrix);
            if (m_inwards != null)
            {
                m_inwards = matrix.Transform(m_inwards);
            }
        }

        /// <summary>
        /// Divides the extension by the cosine between legvec and the reversed inward direction.
        /// Example: extension 10, Inwards (0,-1,0), legvec (0,1,0) gives a dot product of 1, so the
        /// result is 10; at 60 degrees with unit vectors the dot product is 0.5, giving 20. If the
        /// extension or the dot product is within epsilon, the extension is returned unchanged.
        /// Inwards is read only when the extension is larger than epsilon.
        /// </summary>
        public double CalculateReinforcementLength(xx_GeVector3d legvec, double epsilon)
        {
            double length = ExtendedReinforcement;

            if (Math.Abs(length) > epsilon)
            {
                xx_GeVector3d vIn = Inwards * -1;
                double dotProduct = legvec.DotProduct(vIn);
                if (Math.Abs(dotProduct) > epsilon)
                {
                    length = length / dotProduct;
                }
            }

            return length;
        }
    }

    public class SawContour
    {
        const string XLPLIB = "xlp_gener.dll";

        /// <summary>
        /// EntryPoint gives the export name exactly as the DLL exposes it, so it must match the
        /// native function signature.
        /// </summary>
        [DllImport(XLPLIB, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "?xlp_getSawContour@xlp_gener@@YAHPEANH0PEAPEANPEAH@Z")]
        private static extern int interop_GetSawContour(double[] pts, int nco, double[] legvec, ref IntPtr respts, ref int nrzptn);

        [DllImport(XLPLIB, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "?xlp_getSawData@xlp_gener@@YAHPEANH0PEAH1@Z")]
        private static extern int interop_GetSawData(double[] pts, int nco, double[] legvec, ref int nrSawBegin, ref int nrSawEnd);

        /// <summary>
        /// Returns the native result, or -5002 when the plate is null or has no points; in that
        /// case nrSawBegin and nrSawEnd are left untouched.
        /// </summary>
        public static int GetSawData(xx_GePolygon plate, xx_GeVector3d legvec, ref int nrSawBegin, ref int nrSawEnd)
        {
            int reval = -5002;

            System.Collections.Generic.List<double> points = new System.Collections.Generic.List<double>();
            double[] dlegvec = new double[3];

            // Convert / copy data to evaluate
            // Plate
            if (plate != null)
            {
                if ((plate.Points != null) && plate.Points.Count > 0)
                {
                    foreach (xx_GePoint3d pt in plate.Points)
                    {
                        points.Add(pt.X);
                        points.Add(pt.Y);
                        points.Add(pt.Z);
                    }

                    // legvec
                    dlegvec[0] = legvec.X; dlegvec[1] = legvec.Y; dlegvec[2] = legvec.Z;

                    // nco receives the number of doubles, not the number of points: for example, 4
                    // points give 12.
                    reval = interop_GetSawData(points.ToArray(), points.Count, dlegvec, ref nrSawBegin, ref nrSawEnd);
                }
                else
                {
                    xx_Debug.Fail("xlp_gener : plate.Count = 0", 10000);
                }
            }
            else
            {
                xx_Debug.Fail("xlp_gener : GetSawContour plate == null", 10001);
            }

            return reval;
        }


        /// <summary>
        /// Appends the computed points to the caller's sawcontour, which must already exist.
        /// Nothing is added when the plate is null or empty.
        /// </summary>
        public static int GetSawContour(xx_GePolygon plate, xx_GeVector3d legvec, ref xx_GePolygon sawcontour)
        {
            int reval = -5002;

            System.Collections.Generic.List<double> points = new System.Collections.Generic.List<double>();
            double[] dlegvec = new double[3];

            // Convert / copy data to evaluate
            // Plate
            if (plate != null)
            {
                if ((plate.Points != null) && plate.Points.Count > 0)
                {
                    foreach (xx_GePoint3d pt in plate.Points)
                    {
                        points.Add(pt.X);
                        points.Add(pt.Y);
                        points.Add(pt.Z);
                    }

                    // legvec
                    dlegvec[0] = legvec.X; dlegvec[1] = legvec.Y;
                    dlegvec[2] = legvec.Z;


                    // Allocating memory for the result
                    int nrc = 0;
                    // Allocates one double per input double (8 bytes each): 4 points give 12
                    // doubles, or 96 bytes. The pointer is passed by ref, so the native code may
                    // replace it.
                    IntPtr respts = Marshal.AllocCoTaskMem(Marshal.SizeOf(points[0]) * points.Count);
                    reval = interop_GetSawContour(points.ToArray(), points.Count, dlegvec, ref respts, ref nrc);
                    // nrc is the count of doubles written by the native code. They are copied into
                    // managed memory before the buffer is freed.
                    double[] oresdp = new double[nrc];
                    Marshal.Copy(respts, oresdp, 0, nrc);
                    Marshal.FreeCoTaskMem(respts);

                    // Parse result
                    for (int i = 0; i < nrc; i = i + 3)
                    {
                        sawcontour.AddPolyPoint(new xx_GePoint3d(oresdp[i], oresdp[i + 1], oresdp[i + 2]));
                    }
                }
                else
                {
                    xx_Debug.Fail("xlp_gener : plate.Count = 0", 10000);
                }
            }
            else
            {
                xx_Debug.Fail("xlp_gener : GetSawContour plate == null", 10001);
            }

            return reval;
        }

        /// <summary>
        /// Returns the saw contour polygon, or null when it could not be computed
        /// </summary>
        public static xx_GePolygon GetSawContour(xx_GePolygon plate, xx_GeVector3d legvec)
        {
            // A fresh polygon ensures that the result holds only the points from this call.
            xx_GePolygon sawpolygon = new xx_GePolygon();

            // Only code 5100 is treated as success; any other value, including -5002 for missing
            // input, yields null.
            if (SawContour.GetSawContour(plate, legvec, ref sawpolygon) != 5100)
            {
                sawpolygon = null;
            }

            return sawpolygon;
        }
    }
}
