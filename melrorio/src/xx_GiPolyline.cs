/*
 * Draws a polyline entity stored as an xx_GePolygon. On each Draw the polygon is cloned into
 * TransformedEntity, the optional Matrix is applied to that clone, and the result is turned into a
 * PointF array and drawn as connected lines with the highlight pen.
 */
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace melrorio
{
	public class xx_GiPolyline : xx_GiEntity
	{
		private xx_GePolygon m_polygon;

		#region -- Constructors

		public xx_GiPolyline()
			: this(new xx_GePolygon())
		{ }

		public xx_GiPolyline(xx_GePolygon polygon)
		{
			Polygon = polygon;
		}

		public xx_GiPolyline(System.Collections.Generic.IEnumerable<xx_GePoint3d> points)
			: this(new xx_GePolygon(points))
		{
			Polygon = new xx_GePolygon(points);
		}

		#endregion // Constructors

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public xx_GePolygon Polygon
		{
			get
			{
				return m_polygon;
			}
			set
			{
				m_polygon = value;
			}
		}

		protected override xx_GeEntity GeObject
		{
			get
			{
				return Polygon;
			}
			set
			{
				// Only an exact xx_GePolygon is accepted; values of any other type, including
				// derived types, are ignored and the current polygon stays.
				if (value.GetType() == typeof(xx_GePolygon))
				{
					Polygon = value as xx_GePolygon;
				}
			}
		}

		public override void Draw(xx_IGraphics graphics)
		{
			// Nothing is drawn when the entity is hidden, no graphics target is given, or no
			// polygon is set.
			if (Visible && graphics != null && m_polygon != null)
			{
				System.Drawing.Pen pen = GetHighlightPen(Pen);

				// Transforming a clone leaves the stored polygon in its own coordinates, so
				// repeated draws do not compound the matrix.
				TransformedEntity = m_polygon.Clone() as xx_GeEntity;
				if (Matrix != null)
				{
					TransformedEntity.TransformBy(Matrix);
				}
				System.Drawing.PointF[] pts = (TransformedEntity as xx_GePolygon).ToPointFArray();

				graphics.DrawLines(pen, pts);
			}
		}
	}
}
