// Stand-in for Revit: parts and their divisions (Autodesk.Revit.DB). CreateParts makes one part per layer of a
// floor; DivideParts cuts each part's plan loops along the open curves (as lines across the part) and cuts one
// piece out per closed curve loop that its extrusion along the sketch plane's normal meets. The first piece
// of a closed-loop division is the rest of the part. What the code sets on a division is kept on it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public enum PartEdgeConditionOrientation { Centered, Normal }

	public class Part : Element
	{
		internal ElementId m_source;
		private bool m_excluded;

		public bool Excluded
		{
			get { return m_excluded; }
			set { Document.Modify(); m_excluded = value; }
		}

		public ICollection<ElementId> GetSourceElementIds() => new List<ElementId> { m_source };
	}

	public class PartMaker : Element
	{
		internal List<ElementId> m_sources;
		internal PartMakerMethodToDivideVolumes m_method;

		public ICollection<ElementId> GetSourceElementIds() => new List<ElementId>(m_sources);
	}

	public class PartMakerMethodToDivideVolumes
	{
		private readonly Document m_document;
		private readonly List<Curve> m_curves;
		private readonly ElementId m_sketchPlaneId;
		private ElementId m_profileType = ElementId.InvalidElementId;
		private double m_divisionGap;
		private PartEdgeConditionOrientation m_profileMatch;

		internal PartMakerMethodToDivideVolumes(Document document, List<Curve> curves, ElementId sketchPlaneId)
		{
			m_document = document; m_curves = curves; m_sketchPlaneId = sketchPlaneId;
		}

		public ElementId ProfileType { get { return m_profileType; } set { m_document.Modify(); m_profileType = value; } }
		public double DivisionGap { get { return m_divisionGap; } set { m_document.Modify(); m_divisionGap = value; } }
		public PartEdgeConditionOrientation ProfileMatch { get { return m_profileMatch; } set { m_document.Modify(); m_profileMatch = value; } }

		public bool CanBeDivisionProfile(ElementId familySymbolId) => m_document.GetElement(familySymbolId) is FamilySymbol;

		public IList<Curve> GetSplittingCurves(out ElementId sketchPlaneId)
		{
			sketchPlaneId = m_sketchPlaneId;
			return new List<Curve>(m_curves);
		}
	}

	public static class PartUtils
	{
		public static bool AreElementsValidForCreateParts(Document document, ICollection<ElementId> elementIds)
		{
			return elementIds.All(id => document.GetElement(id) is Floor && GetAssociatedParts(document, id, true, false).Count == 0);
		}

		/// <summary>One part per layer of non-zero width, from the top down.</summary>
		public static void CreateParts(Document document, ICollection<ElementId> elementIds)
		{
			document.Modify();
			if (!AreElementsValidForCreateParts(document, elementIds))
				throw new ArgumentException("The elements are not valid for creating parts.");
			foreach (Floor floor in elementIds.Select(document.GetElement))
			{
				CompoundStructure cs = floor.FloorType.GetCompoundStructure();
				double top = floor.m_top;
				for (int i = 0; i < cs.LayerCount; i++)
				{
					if (cs.GetLayerWidth(i) <= 0)
						continue;
					NewPart(document, floor.Id, floor.m_loops, top - cs.GetLayerWidth(i), top);
					top -= cs.GetLayerWidth(i);
				}
			}
		}

		public static ICollection<ElementId> GetAssociatedParts(Document document, ElementId elementId, bool includePartsFromMergedParts, bool includeAllChildren)
		{
			List<ElementId> parts = document.Elements.OfType<Part>().Where(p => p.m_source == elementId).Select(p => p.Id).ToList();
			if (includeAllChildren)
				foreach (ElementId id in parts.ToList())
					parts.AddRange(GetAssociatedParts(document, id, includePartsFromMergedParts, true));
			return parts;
		}

		public static bool ArePartsValidForDivide(Document document, ICollection<ElementId> elementIds)
		{
			return elementIds.Count > 0 && elementIds.All(id => document.GetElement(id) is Part && GetAssociatedParts(document, id, true, false).Count == 0);
		}

		public static PartMaker DivideParts(Document document, ICollection<ElementId> elementIdsToDivide, ICollection<ElementId> intersectingReferenceIds, IList<Curve> curveArray, ElementId sketchPlaneId)
		{
			document.Modify();
			if (!ArePartsValidForDivide(document, elementIdsToDivide))
				throw new ArgumentException("The parts are not valid for dividing.");
			PartMaker maker = document.Add(new PartMaker { Name = "Division", m_sources = elementIdsToDivide.ToList() });
			maker.m_method = new PartMakerMethodToDivideVolumes(document, curveArray.ToList(), sketchPlaneId);
			XYZ normal = ((SketchPlane)document.GetElement(sketchPlaneId)).GetPlane().Normal;
			List<List<Curve>> chains = Chains(curveArray);
			foreach (Part part in elementIdsToDivide.Select(document.GetElement).ToList())
			{
				List<Part> pieces = new List<Part> { new Part { m_loops = part.m_loops, m_bottom = part.m_bottom, m_top = part.m_top } };
				foreach (List<Curve> chain in chains.Where(c => !IsClosed(c)))
					foreach (Curve c in chain)
						pieces = pieces.SelectMany(p => Cut(p, c.GetEndPoint(0), c.GetEndPoint(1))).ToList();
				foreach (List<Curve> loop in chains.Where(IsClosed))
				{
					Part piece = CutOut(part, loop, normal);
					if (piece != null)
						pieces.Add(piece);
				}
				if (pieces.Count > 1)
					foreach (Part p in pieces)
						NewPart(document, part.Id, p.m_loops, p.m_bottom, p.m_top);
			}
			return maker;
		}

		public static PartMakerMethodToDivideVolumes GetPartMakerMethodToDivideVolumeFW(PartMaker partMaker) => partMaker.m_method;

		private static void NewPart(Document document, ElementId source, List<List<XYZ>> loops, double bottom, double top)
		{
			Part part = document.Add(new Part { Name = "Part", m_source = source, m_loops = loops, m_bottom = bottom, m_top = top });
			part.Category = document.Settings.Categories.get_Item(BuiltInCategory.OST_Parts);
		}

		/// <summary>Consecutive curves joined end to start.</summary>
		private static List<List<Curve>> Chains(IList<Curve> curves)
		{
			List<List<Curve>> chains = new List<List<Curve>>();
			foreach (Curve c in curves)
			{
				List<Curve> last = chains.LastOrDefault();
				if (last != null && !IsClosed(last) && last.Last().GetEndPoint(1).IsAlmostEqualTo(c.GetEndPoint(0), 1e-6))
					last.Add(c);
				else
					chains.Add(new List<Curve> { c });
			}
			return chains;
		}

		private static bool IsClosed(List<Curve> chain) => chain.Count > 1 && chain.Last().GetEndPoint(1).IsAlmostEqualTo(chain[0].GetEndPoint(0), 1e-6);

		/// <summary>The part's loops on each side of the line through a and b (in plan); the part alone when the line misses it.</summary>
		private static IEnumerable<Part> Cut(Part part, XYZ a, XYZ b)
		{
			XYZ d = new XYZ(b.X - a.X, b.Y - a.Y, 0);
			Func<XYZ, double> left = p => d.X * (p.Y - a.Y) - d.Y * (p.X - a.X);
			Part l = Clip(part, left), r = Clip(part, p => -left(p));
			return l == null || r == null ? new[] { part } : new[] { l, r };
		}

		/// <summary>The band of the part that the loop's extrusion along the normal passes through, or null.</summary>
		private static Part CutOut(Part part, List<Curve> loop, XYZ normal)
		{
			XYZ h = XYZ.BasisZ.CrossProduct(normal).Normalize();
			if (h.IsZeroLength())
				return null;
			List<XYZ> pts = loop.Select(c => c.GetEndPoint(0)).ToList();
			double hMin = pts.Min(p => p.DotProduct(h)), hMax = pts.Max(p => p.DotProduct(h));
			double bottom = Math.Max(part.m_bottom, pts.Min(p => p.Z)), top = Math.Min(part.m_top, pts.Max(p => p.Z));
			if (top - bottom < 1e-9)
				return null;
			Part piece = Clip(part, p => p.DotProduct(h) - hMin);
			piece = piece == null ? null : Clip(piece, p => hMax - p.DotProduct(h));
			if (piece != null)
			{
				piece.m_bottom = bottom;
				piece.m_top = top;
			}
			return piece;
		}

		/// <summary>Keeps what of each loop lies where side(p) >= 0 (Sutherland-Hodgman); null when no area is left.</summary>
		private static Part Clip(Part part, Func<XYZ, double> side)
		{
			List<List<XYZ>> loops = new List<List<XYZ>>();
			foreach (List<XYZ> loop in part.m_loops)
			{
				List<XYZ> result = new List<XYZ>();
				for (int i = 0; i < loop.Count; i++)
				{
					XYZ p = loop[i], q = loop[(i + 1) % loop.Count];
					double sp = side(p), sq = side(q);
					if (sp >= 0)
						result.Add(p);
					if ((sp > 0 && sq < 0) || (sp < 0 && sq > 0))
						result.Add(p + (q - p) * (sp / (sp - sq)));
				}
				if (result.Count > 2 && Face.Area(result) > 1e-9)
					loops.Add(result);
				else if (loops.Count == 0)
					return null;
			}
			return new Part { m_loops = loops, m_bottom = part.m_bottom, m_top = part.m_top };
		}
	}
}
