using System;
using System.Collections.Generic;

// These are the Clipper Glue classes the go between the Clipper library and the Autocad calls.  They handle converting
// from ints to doubles, tranformation between kind of 3d points, etc.

namespace ClipperLib {
    // Exception thrown by this library
    class ClipperException : Exception {
        public ClipperException(string description) : base(description) { }
    }

    // Provides a bunch of converters between object in this library (xx_GePoint3d) and the Clipper one (IntPoint).
    class ClipperGlue {
        const double EPS_CLIPPING = 0.001;       // Tolerance for convert autocad <-> clipper
        const double EPS_INVCLIPPING = 1000.0;   // Ralioed inverse of the above

        // Convert from a xx_GePoint3d array to a List<IntPoint>
        internal static List<IntPoint> ToClipperPoints(IEnumerable<melrorio.xx_GePoint3d> pts) {
            List<IntPoint> result = new List<IntPoint>();
            foreach (melrorio.xx_GePoint3d pt in pts) {
                IntPoint clipperPoint = new IntPoint();
                clipperPoint.X = (Int64) (Math.Round(pt.X * EPS_INVCLIPPING, 0));
                clipperPoint.Y = (Int64) (Math.Round(pt.Y * EPS_INVCLIPPING, 0));
                result.Add(clipperPoint);
            }
            return result;
        }

        // Convert from a IntPoint list to an xx_gepoint3d array
        internal static melrorio.xx_GePoint3d[] FromClipperPoints(IEnumerable<IntPoint> pts) {
            List<melrorio.xx_GePoint3d> result = new List<melrorio.xx_GePoint3d>();
            foreach (IntPoint pt in pts) {
                melrorio.xx_GePoint3d point = new melrorio.xx_GePoint3d(pt.X * EPS_CLIPPING, pt.Y * EPS_CLIPPING, 0);
                result.Add(point);
            }
            return result.ToArray();
        }

        // Convert between the unit used by clipper and this library
        internal static double ToClipperUnit(double value) {
            return value * EPS_INVCLIPPING;
        }

        // Convert to clipper
        internal static double FromClipperUnit(double value) {
            return value * EPS_CLIPPING;
        }
    }
}
