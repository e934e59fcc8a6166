// Stand-in for Revit: points, vectors, transforms, planes, curves and the solids of elements (Autodesk.Revit.DB).
// Lengths are in feet and angles in radians, as in Revit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public class XYZ
	{
		public XYZ() : this(0, 0, 0) { }
		public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

		public double X { get; }
		public double Y { get; }
		public double Z { get; }
		public static XYZ Zero => new XYZ(0, 0, 0);
		public static XYZ BasisX => new XYZ(1, 0, 0);
		public static XYZ BasisY => new XYZ(0, 1, 0);
		public static XYZ BasisZ => new XYZ(0, 0, 1);

		public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
		public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		public static XYZ operator -(XYZ a) => new XYZ(-a.X, -a.Y, -a.Z);
		public static XYZ operator *(double d, XYZ a) => new XYZ(d * a.X, d * a.Y, d * a.Z);
		public static XYZ operator *(XYZ a, double d) => d * a;
		public static XYZ operator /(XYZ a, double d) => new XYZ(a.X / d, a.Y / d, a.Z / d);

		public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
		public double DistanceTo(XYZ p) => (p - this).GetLength();
		public double DotProduct(XYZ v) => X * v.X + Y * v.Y + Z * v.Z;
		public XYZ CrossProduct(XYZ v) => new XYZ(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
		public bool IsZeroLength() => GetLength() < 1e-9;
		public bool IsAlmostEqualTo(XYZ p) => IsAlmostEqualTo(p, 1e-9);
		public bool IsAlmostEqualTo(XYZ p, double tolerance) => DistanceTo(p) <= tolerance;

		public XYZ Normalize()
		{
			double l = GetLength();
			return l < 1e-12 ? Zero : this / l;
		}

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.######}, {1:0.######}, {2:0.######})", X, Y, Z);
	}

	public class Transform
	{
		public Transform(Transform source)
		{
			BasisX = source.BasisX; BasisY = source.BasisY; BasisZ = source.BasisZ; Origin = source.Origin;
		}
		private Transform() { }

		public XYZ BasisX { get; set; }
		public XYZ BasisY { get; set; }
		public XYZ BasisZ { get; set; }
		public XYZ Origin { get; set; }

		public static Transform Identity => new Transform { BasisX = XYZ.BasisX, BasisY = XYZ.BasisY, BasisZ = XYZ.BasisZ, Origin = XYZ.Zero };

		public static Transform CreateTranslation(XYZ v)
		{
			Transform t = Identity;
			t.Origin = v;
			return t;
		}

		public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ point)
		{
			XYZ k = axis.Normalize();
			Func<XYZ, XYZ> rotate = v => v * Math.Cos(angle) + k.CrossProduct(v) * Math.Sin(angle) + k * (k.DotProduct(v) * (1 - Math.Cos(angle)));
			Transform t = new Transform { BasisX = rotate(XYZ.BasisX), BasisY = rotate(XYZ.BasisY), BasisZ = rotate(XYZ.BasisZ) };
			t.Origin = point - t.OfVector(point);
			return t;
		}

		public XYZ OfVector(XYZ v) => BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;
		public XYZ OfPoint(XYZ p) => Origin + OfVector(p);

		/// <summary>This transform applied after <paramref name="right"/>.</summary>
		public Transform Multiply(Transform right)
		{
			return new Transform { BasisX = OfVector(right.BasisX), BasisY = OfVector(right.BasisY), BasisZ = OfVector(right.BasisZ), Origin = OfPoint(right.Origin) };
		}

		public Transform Inverse
		{
			get
			{
				XYZ a = BasisX, b = BasisY, c = BasisZ;
				double det = a.DotProduct(b.CrossProduct(c));
				if (Math.Abs(det) < 1e-12)
					throw new InvalidOperationException("The transform is not invertible.");
				// rows of the inverse matrix are the cross products divided by the determinant
				XYZ r0 = b.CrossProduct(c) / det, r1 = c.CrossProduct(a) / det, r2 = a.CrossProduct(b) / det;
				Transform t = new Transform { BasisX = new XYZ(r0.X, r1.X, r2.X), BasisY = new XYZ(r0.Y, r1.Y, r2.Y), BasisZ = new XYZ(r0.Z, r1.Z, r2.Z) };
				t.Origin = -t.OfVector(Origin);
				return t;
			}
		}
	}

	public class Plane
	{
		private Plane(XYZ normal, XYZ origin) { Normal = normal.Normalize(); Origin = origin; }

		public XYZ Normal { get; }
		public XYZ Origin { get; }

		public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
		{
			if (normal.IsZeroLength())
				throw new ArgumentException("The normal is zero length.", nameof(normal));
			return new Plane(normal, origin);
		}

		public static Plane CreateByThreePoints(XYZ point1, XYZ point2, XYZ point3)
		{
			XYZ normal = (point2 - point1).CrossProduct(point3 - point1);
			if (normal.IsZeroLength())
				throw new ArgumentException("The points lie on one line.");
			return new Plane(normal, point1);
		}
	}

	public abstract class GeometryObject { }

	public abstract class Curve : GeometryObject
	{
		public abstract XYZ GetEndPoint(int index);
		public abstract IList<XYZ> Tessellate();
		public abstract Curve CreateTransformed(Transform transform);
	}

	public class Line : Curve
	{
		private readonly XYZ m_start, m_end;

		private Line(XYZ start, XYZ end) { m_start = start; m_end = end; }

		public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
		{
			if (endpoint1.DistanceTo(endpoint2) < 1e-9)
				throw new ArgumentException("The points are too close to make a line.");
			return new Line(endpoint1, endpoint2);
		}

		public override XYZ GetEndPoint(int index) => index == 0 ? m_start : m_end;
		public override IList<XYZ> Tessellate() => new List<XYZ> { m_start, m_end };
		public override Curve CreateTransformed(Transform transform) => new Line(transform.OfPoint(m_start), transform.OfPoint(m_end));
	}

	public class CurveArray : IEnumerable
	{
		private readonly List<Curve> m_curves = new List<Curve>();

		public int Size => m_curves.Count;
		public void Append(Curve curve) { m_curves.Add(curve); }
		public IEnumerator GetEnumerator() => m_curves.GetEnumerator();
	}

	public class Options { }

	public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
	{
		internal readonly List<GeometryObject> m_objects = new List<GeometryObject>();

		public IEnumerator<GeometryObject> GetEnumerator() => m_objects.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A prism: plan loops (the first is the outer one) between a bottom and a top elevation.</summary>
	public class Solid : GeometryObject
	{
		internal Solid(List<List<XYZ>> loops, double bottom, double top)
		{
			Faces = new FaceArray { new Face(loops, top), new Face(loops, bottom) };
			double area = Face.Area(loops[0]) - loops.Skip(1).Sum(Face.Area);
			Volume = area * (top - bottom);
		}

		public FaceArray Faces { get; }
		public double Volume { get; }
	}

	public class FaceArray : List<Face>
	{
		public int Size => Count;
	}

	public class Face : GeometryObject
	{
		internal Face(List<List<XYZ>> loops, double z)
		{
			EdgeLoops = new EdgeArrayArray();
			foreach (List<XYZ> loop in loops)
			{
				EdgeArray edges = new EdgeArray();
				for (int i = 0; i < loop.Count; i++)
				{
					XYZ p = loop[i], q = loop[(i + 1) % loop.Count];
					edges.Add(new Edge(new XYZ(p.X, p.Y, z), new XYZ(q.X, q.Y, z)));
				}
				EdgeLoops.Add(edges);
			}
		}

		public EdgeArrayArray EdgeLoops { get; }

		internal static double Area(List<XYZ> loop)
		{
			double a = 0;
			for (int i = 0; i < loop.Count; i++)
			{
				XYZ p = loop[i], q = loop[(i + 1) % loop.Count];
				a += p.X * q.Y - q.X * p.Y;
			}
			return Math.Abs(a) / 2;
		}
	}

	public class EdgeArrayArray : List<EdgeArray>
	{
		public int Size => Count;
	}

	public class EdgeArray : List<Edge>
	{
		public int Size => Count;
	}

	public class Edge : GeometryObject
	{
		private readonly XYZ m_start, m_end;

		internal Edge(XYZ start, XYZ end) { m_start = start; m_end = end; }

		public IList<XYZ> Tessellate() => new List<XYZ> { m_start, m_end };
	}
}
