/*
 * Draws a solid as a list of face regions with a semi-transparent grey fill and outlined edges.
 * Faces come either from point arrays, one region per array, or from existing regions passed
 * through an identity transform. Each draw clones every region, applies the optional Matrix to the
 * clone and renders it, leaving the stored regions untransformed. Points flattens every ring into
 * one point array, and GeObject exposes that array as a polygon.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace melrorio
{
	public class xx_GiSolid3d : xx_GiEntity
	{
		private List<xx_GeRegion> m_regions;

		#region -- Constructors

		public xx_GiSolid3d()
		{
			m_regions = new List<xx_GeRegion>();
		}

		/// <summary>
		/// Each point array in facePoints becomes exactly one face region, in list order.
		/// </summary>
		public xx_GiSolid3d(List<xx_GePoint3dArray> facePoints)
		{
			m_regions = new List<xx_GeRegion>();

			foreach (xx_GePoint3dArray faceData in facePoints)
			{
				xx_GeRegion region = new xx_GeRegion(faceData.ToArray());
				m_regions.Add(region);
			}
		}

		public xx_GiSolid3d(List<xx_GeRegion> faceRegions)
		{
			m_regions = new List<xx_GeRegion>();

			foreach (xx_GeRegion region in faceRegions)
			{
				m_regions.Add(region.GetTransformedCopy(xx_GeMatrix3d.kIdentity) as xx_GeRegion);
			}
		}

		#endregion // Constructors

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public List<xx_GeRegion> Regions
		{
			get
			{
				return m_regions;
			}
			set
			{
				m_regions = value;
			}
		}

		/// <summary>
		/// For each region, inner-ring points are added before outer-ring points, and every point
		/// is a new xx_GePoint3d built from its coordinates.
		/// </summary>
		public xx_GePoint3dArray Points
		{
			get
			{
				xx_GePoint3dArray points = new xx_GePoint3dArray();

				foreach (xx_GeRegion region in m_regions)
				{
					for (int i = 0; i < region.InnerRings; i++)
					{
						foreach (xx_GePoint3d point in region.GetInnerRingPoints(i))
						{
							points.Add(new xx_GePoint3d(point.X, point.Y, point.Z));
						}
					}

					for (int i = 0; i < region.OuterRings; i++)
					{
						foreach (xx_GePoint3d point in region.GetOuterRingPoints(i))
						{
							points.Add(new xx_GePoint3d(point.X, point.Y, point.Z));
						}
					}
				}

				return points;
			}
		}

		protected override xx_GeEntity GeObject
		{
			get
			{
				// A new polygon is built from the flattened points on every read; assignments are
				// ignored.
				return new xx_GePolygon(Points);
			}
			set
			{
			}
		}

		public override void Draw(xx_IGraphics graphics)
		{
			if (Visible && graphics != null && m_regions.Count > 0)
			{
				// draw a semi-transparent fill first, then the outlines
				Pen pen = GetHighlightPen(Pen);
				// Alpha 128 of 255 gives roughly half transparency for the grey fill.
				System.Drawing.Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(128, 100, 100, 100));

				// Pass 0 fills every region and pass 1 outlines every region, so all outlines lie
				// on top of all fills rather than being covered by later faces.
				for (int i = 0; i < 2; i++)
				{
					foreach (xx_GeRegion region in m_regions)
					{
						TransformedEntity = region.Clone() as xx_GeEntity;
						if (Matrix != null)
						{
							TransformedEntity.TransformBy(Matrix);
						}

						xx_GeRegion transformedRegion = TransformedEntity as xx_GeRegion;
						if (transformedRegion != null)
						{
							Region savedClippingRegion = null;
							Region clippingRegion = null;
							System.Drawing.Drawing2D.GraphicsPath outerGraphicsPath = transformedRegion.ToOuterGraphicsPath();
							System.Drawing.Drawing2D.GraphicsPath innerGraphicsPath = transformedRegion.ToInnerGraphicsPath();

							if (i == 0)
							{
								// if there are any inner rings then we need to create a clipping region and backup the current one
								if (transformedRegion.InnerRings > 0)
								{
									// A clip region is built only for faces with inner rings;
									// faces without holes are filled from the outer path with no
									// clip change.
									clippingRegion = transformedRegion.ToRegion();
								}

								// only do the clipping swap if we actually have a (new) clipping region
								if (clippingRegion != null)
								{
									// The current clip is saved and restored right after the fill,
									// so the face clip never leaks into outlines or later faces.
									savedClippingRegion = graphics.Clip;
									graphics.Clip = clippingRegion;
								}

								if (brush != null)
								{
									graphics.FillPath(brush, outerGraphicsPath);
								}

								// only do the clipping swap if we actually have a (new) clipping region
								if (savedClippingRegion != null)
								{
									graphics.Clip = savedClippingRegion;
								}
							}
							else if (i == 1)
							{
								graphics.DrawPath(pen, outerGraphicsPath);
								// Faces without inner rings may yield no inner path, so it is
								// drawn only when present.
								if (innerGraphicsPath != null)
								{
									graphics.DrawPath(pen, innerGraphicsPath);
								}
							}
						}
					}
				}
			}
		}
	}
}
