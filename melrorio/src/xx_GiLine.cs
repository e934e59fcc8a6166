/*
 * Draws one line segment with the base entity's pen and matrix, and answers hit tests against the
 * copy made at the last Draw. IsOn can only return true after Draw has run, because only Draw sets
 * TransformedEntity.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace melrorio
{
    /// <summary>
    /// Represents graphical object of an entity.
    /// </summary>
    public class xx_GiLine : xx_GiEntity
    {
        xx_GeLineSeg3d m_line;

        public xx_GeLineSeg3d Line
        {
            get { return m_line; }
            set { m_line = value; }
        }

        void m_line_ObjectModified(object sender, EventArgs e)
        {
            this.OnObjectModifed(e);
        }

        public xx_GiLine()
            : base()
        {
            this.Line = new xx_GeLineSeg3d();
        }

        public xx_GiLine(xx_GePoint3d p1, xx_GePoint3d p2)
            : this()
        {
            this.Line = new xx_GeLineSeg3d(p1, p2);
        }

        public xx_GiLine(xx_GeLineSeg3d line)
            : this()
        {
            this.Line = line;
        }

        public override void Draw(xx_IGraphics graphics)
        {
            if (!Visible)
                return;

            // With no matrix, the segment itself becomes the hit-test geometry; otherwise a
            // transformed copy does, and Line keeps its local coordinates.
            TransformedEntity = Line;
            if (Matrix != null)
                TransformedEntity = Line.GetTransformedCopy(Matrix);

            xx_GeLineSeg3d line = TransformedEntity as xx_GeLineSeg3d;
            if (line != null && graphics != null)
            {
                Pen p = GetHighlightPen(Pen);
                graphics.DrawLine(p, line.BeginPt.ToPointF(), line.EndPt.ToPointF());
            }
        }

        protected override xx_GeEntity GeObject
        {
            get
            {
                return this.Line;
            }
            set
            {
                // The exact type comparison ignores types derived from xx_GeLineSeg3d as well as
                // other geometry, leaving Line unchanged.
                if (value.GetType() == typeof(xx_GeLineSeg3d))
                    Line = value as xx_GeLineSeg3d;
            }
        }

        public override bool IsOn(xx_GePoint3d pt)
        {
            // Replaces the default xx_GeTol with a fixed tolerance of 0.2.
            return base.IsOn(pt, new xx_GeTol(0.2));
        }
    }
}
