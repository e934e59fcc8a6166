/*
 * Draws a filled, outlined polygon. Draw clones the geometry, applies the base Matrix to the
 * clone, fills it with Brush and outlines it with the highlight pen. The clone is stored as
 * TransformedEntity, which the inherited IsOn tests against, so hit tests use the geometry from
 * the last completed Draw.
 */
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace melrorio
{
    public class xx_GiPolygon : xx_GiEntity
    {
        xx_GePolygon m_polygon;

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public xx_GePolygon Polygon
        {
            get { return m_polygon; }
            set { m_polygon = value; }
        }

        protected override xx_GeEntity GeObject
        {
            get
            {
                return this.Polygon;
            }
            set
            {
                // Unlike xx_GiLine, this `is` test also accepts types derived from xx_GePolygon.
                if (value is xx_GePolygon)
                    Polygon = value as xx_GePolygon;
            }
        }

        Brush m_brush = new SolidBrush(Color.Black);

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Brush Brush
        {
            set { m_brush = value; }
            get { return m_brush; }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Color ForeColor
        {
            set
            {
                // A SolidBrush is recolored in place. A HatchBrush's colors are read-only, so it
                // is replaced by a new one with the same style and background. Other brush types
                // are left unchanged.
                if (Brush is SolidBrush)
                {
                    (Brush as SolidBrush).Color = value;
                }
                else if (Brush is HatchBrush)
                {
                    HatchBrush br = Brush as HatchBrush;
                    Brush = new HatchBrush(br.HatchStyle, value, br.BackgroundColor);
                }
            }
            get
            {
                if (Brush is SolidBrush)
                {
                    SolidBrush br = Brush as SolidBrush;
                    return br.Color;
                }
                else if (Brush is HatchBrush)
                {
                    HatchBrush br = Brush as HatchBrush;
                    return br.ForegroundColor;
                }

                // Any brush other than solid or hatch reports black.
                return Color.Black;
            }
        }

        public xx_GiPolygon()
            : this(new xx_GePolygon())
        {
        }

        public xx_GiPolygon(xx_GePolygon polygon)
        {
            this.Polygon = polygon;
        }

        /// <summary>
        /// The points sequence is enumerated twice, once by the chained constructor and once below,
        /// so it must be re-enumerable.
        /// </summary>
        public xx_GiPolygon(IEnumerable<xx_GePoint3d> points)
            : this(new xx_GePolygon(points))
        {
            this.Polygon = new xx_GePolygon(points);
        }

        public override void Draw(xx_IGraphics graphics)
        {
            // An early return keeps TransformedEntity from the previous draw.
            if (!Visible || graphics == null || m_polygon == null)
                return;

            Pen p = GetHighlightPen(Pen);
            // Transforming a clone keeps m_polygon in local coordinates across repeated draws.
            TransformedEntity = m_polygon.Clone() as xx_GeEntity;

            if (Matrix != null)
                TransformedEntity.TransformBy(Matrix);

            PointF[] pts = (TransformedEntity as xx_GePolygon).ToPointFArray();
            // The fill comes first so the outline is painted over it.
            graphics.FillPolygon(m_brush, pts);
            graphics.DrawPolygon(p, pts);
        }
    }
}
