// Stand-in for the old Clipper library (ClipperLib), which is not served: the members melrorio calls,
// handing the polygon offsetting on to the NuGet package Clipper2.
using System.Collections.Generic;
using Clipper2Lib;

namespace ClipperLib
{
	public struct IntPoint
	{
		public long X;
		public long Y;
	}

	public enum JoinType { jtMiter }

	public static class Clipper
	{
		// delta: the offset in integer units (positive grows the polygons); MiterLimit: in multiples of delta
		public static List<List<IntPoint>> OffsetPolygons(List<List<IntPoint>> polys, double delta, JoinType jointype, double MiterLimit)
		{
			Paths64 paths = new Paths64();
			foreach (List<IntPoint> poly in polys)
				paths.Add(new Path64(poly.ConvertAll(pt => new Point64(pt.X, pt.Y))));
			List<List<IntPoint>> result = new List<List<IntPoint>>();
			foreach (Path64 path in Clipper2Lib.Clipper.InflatePaths(paths, delta, Clipper2Lib.JoinType.Miter, EndType.Polygon, MiterLimit))
				result.Add(path.ConvertAll(pt => new IntPoint { X = pt.X, Y = pt.Y }));
			return result;
		}
	}
}
