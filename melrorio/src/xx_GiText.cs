/*
 * A drawable text entity that keeps a string, font, alignment, bounding rectangle, border and wrap
 * flags and a rotation, and renders them through an xx_IGraphics. Draw maps the bounds through the
 * entity's Matrix when one is set and multiplies a rotation about the mapped point into the
 * graphics transform. It then draws the string, either wrapped inside the rectangle or anchored at
 * its point, and calls GetBorder to measure the text. The measured rectangle becomes
 * TransformedEntity and the optional border, and the rotation is undone afterwards. GetBorder
 * repeats the same mapping and rotation, and GetGeExtents builds extents from its corners. The
 * alignment is kept as a ContentAlignment and also copied into the shared StringFormat that every
 * draw and measure call uses.
 */
namespace melrorio {
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class xx_GiText : xx_GiEntity {
        private string m_text;
        private Font m_font;
        private xx_GeRectangle m_bounds;
        /// <summary>
        /// Shared by every DrawString and MeasureString call; the Alignment setter writes its two
        /// alignment fields and Trimming reads and writes its trimming, so both settings persist
        /// across draws.
        /// </summary>
        private StringFormat m_format;
        private ContentAlignment m_alignment;
        private bool m_border;
        private bool m_autowrapped;
        private double m_rotation; // in radians

        /// <summary>
        /// The shorter constructors default to BottomLeft alignment, no border and no wrapping;
        /// those without a font use SystemFonts.DefaultFont.
        /// </summary>
        public xx_GiText()
            : this("", SystemFonts.DefaultFont, ContentAlignment.BottomLeft, false, false) {
        }

        public xx_GiText(string text)
            : this(text, SystemFonts.DefaultFont, ContentAlignment.BottomLeft, false, false) {
        }

        public xx_GiText(string text, Font font)
            : this(text, font, ContentAlignment.BottomLeft, false, false) {
        }

        public xx_GiText(string text, ContentAlignment alignment, bool autowrapped)
            : this(text, SystemFonts.DefaultFont, alignment, false, autowrapped) {
        }

        public xx_GiText(string text, ContentAlignment alignment,
            bool border, bool autowrapped)
            : this(text, SystemFonts.DefaultFont, alignment, border, autowrapped) {
        }

        public xx_GiText(string text, Font font, ContentAlignment alignment,
                        bool border, bool autowrapped) {
            m_text = text;
            m_border = border;
            m_font = font;
            // Must exist before the Alignment setter runs two lines below, because that setter
            // writes into m_format.
            m_format = new StringFormat();
            m_bounds = new xx_GeRectangle(0, 0, 0, 0);
            Alignment = alignment;
            m_autowrapped = autowrapped;
            m_rotation = 0;
        }

        public StringTrimming Trimming {
            get {
                return m_format.Trimming;
            }
            set {
                m_format.Trimming = value;
            }
        }

        // Entity implement
        protected override xx_GeEntity GeObject {
            get {
                return m_bounds;
            }
            set {
                // A value that is not an xx_GeRectangle leaves m_bounds null.
                m_bounds = value as xx_GeRectangle;
            }
        }

        public ContentAlignment Alignment {
            get {
                return m_alignment;
            }
            set {
                m_alignment = value;
                // Only Alignment and LineAlignment are copied from the converted format, so the
                // trimming already set on m_format survives an alignment change.
                StringFormat fm = ContentAlignmentToStringFormat(m_alignment);
                m_format.Alignment = fm.Alignment;
                m_format.LineAlignment = fm.LineAlignment;
            }
        }

        public string Text {
            get {
                return m_text;
            }
            set {
                m_text = value;
            }
        }

        public Font Font {
            get {
                return m_font;
            }
            set {
                m_font = value;
            }
        }

        public xx_GeRectangle Bounds {
            get {
                return m_bounds;
            }
            set {
                m_bounds = value;
            }
        }

        /// <summary>
        /// Reads and writes the Point of whatever rectangle m_bounds holds at the time, so after
        /// Bounds is replaced it follows the new rectangle.
        /// </summary>
        public xx_GePoint3d Location {
            get {
                return m_bounds.Point;
            }
            set {
                m_bounds.Point = value;
            }
        }

        public bool Border {
            get {
                return m_border;
            }
            set {
                m_border = value;
            }
        }

        public bool Autowrapped {
            get {
                return m_autowrapped;
            }
            set {
                m_autowrapped = value;
            }
        }

        public double Rotation // Radians
        {
            get {
                return m_rotation;
            }
            set {
                m_rotation = value;
            }
        }
        
        /// <summary>
        /// The stored angle is negated before conversion, so a positive m_rotation turns opposite
        /// to RotateAt's positive angle; the rotation pivots on the given point rather than the
        /// origin.
        /// </summary>
        protected Matrix GetRotationMatrix(xx_GePoint3d pt) {
            Matrix m = new Matrix();
            m.RotateAt((float)xx_UnitConvert.Rad2Grad(-m_rotation), pt.ToPointF());
            return m;
        }

        public override void Draw(xx_IGraphics graphics) {
            if (!Visible) return;
            
            // Reset on every call so a Matrix removed since the last draw no longer affects the
            // result.
            TransformedEntity = m_bounds;
            if (Matrix != null)
                TransformedEntity = m_bounds.GetTransformedCopy(Matrix);

            xx_GeRectangle geRect = TransformedEntity as xx_GeRectangle;
            if (geRect != null) { // Draw Text
                xx_GePoint3d pt = geRect.Point;

                Matrix m = GetRotationMatrix(pt);

                // This rotation stays in the graphics transform until the inverse is multiplied in
                // at the end; returning early between these points would leave later drawing
                // rotated.
                graphics.MultiplyTransform(m);

                SolidBrush sb = new SolidBrush(this.Color);
                if (m_autowrapped) {
                    Matrix m_ = null;
                    // With no Matrix, or one that keeps the Y axis pointing to positive Y, the
                    // layout rectangle is shifted up by its height so the rectangle's point acts
                    // as its lower corner; when the Y axis is flipped the rectangle is used as is.
                    if (Matrix == null || Matrix.Transform(xx_GeVector3d.kYAxis).Y > double.Epsilon) {
                        m_ = new Matrix();
                        m_.Translate(0, (float)-geRect.Height);
                        graphics.MultiplyTransform(m_);
                        graphics.DrawString(m_text, m_font, sb, geRect.ToRectangleF(), m_format);
                        // Invert changes m_ in place, so multiplying it in cancels the translation
                        // before the border is measured.
                        m_.Invert();
                        graphics.MultiplyTransform(m_);
                    }
                    else {
                        graphics.DrawString(m_text, m_font, sb, geRect.ToRectangleF(), m_format);
                    }
                }
                else {
                    // Without wrapping, the text has no layout box; m_format's alignment places it
                    // relative to the single point.
                    graphics.DrawString(m_text, m_font, sb, geRect.Point.ToPointF(), m_format);
                }

                // Measured while the rotation is still applied; GetBorder adds and removes its own
                // rotation, so the net transform is unchanged when it returns.
                xx_GeRectangle rect = GetBorder(graphics);
                TransformedEntity = rect;
                if (Border)
                    graphics.DrawRectangle(Pen, rect.ToRectangle());

                // Inverting m in place and multiplying it back restores the transform that was
                // current before Draw.
                m.Invert();
                graphics.MultiplyTransform(m);
            }
        }

        public xx_GeRectangle GetBorder(xx_IGraphics g) {
            // With a null graphics there is nothing to measure, so the result is a copy of the
            // untransformed bounds.
            xx_GeRectangle retVal = m_bounds.Clone() as xx_GeRectangle;
            if (g != null) {
                TransformedEntity = m_bounds;
                if (Matrix != null)
                    TransformedEntity = m_bounds.GetTransformedCopy(Matrix);

                xx_GeRectangle geRect = TransformedEntity as xx_GeRectangle;
                if (geRect != null) {
                    xx_GePoint3d pt = geRect.Point;

                    Matrix m = GetRotationMatrix(pt);

                    g.MultiplyTransform(m);

                    SizeF sizef = new SizeF();
                    if (m_autowrapped) {
                        // Wrapped text is measured against the integer width of the mapped
                        // rectangle, matching the box used by Draw.
                        sizef = g.MeasureString(m_text, m_font, geRect.ToRectangle().Width, m_format);
                    }
                    else {
                        sizef = g.MeasureString(m_text, m_font, geRect.Point.ToPointF(), m_format);
                    }
                    // The measured size is turned into a rectangle whose corner is found from the
                    // anchor point and the alignment.
                    retVal = new xx_GeRectangle(PointToBottomLeftPoint(m_alignment, geRect.Point, 
                        sizef.Width, sizef.Height), sizef.Width, sizef.Height);

                    m.Invert();
                    g.MultiplyTransform(m);
                }
            }

            return retVal;
        }

        public override xx_GeExtents GetGeExtents(xx_IGraphics g) {
            // With a null graphics these extents come from the untransformed bounds.
            return new xx_GeExtents(new ArrayList(GetBorder(g).Points));
        }

        /// <summary>
        /// Left, Center and Right map to Near, Center and Far for Alignment, and Top, Middle and
        /// Bottom map to the same three for LineAlignment; any other value leaves the new
        /// StringFormat's defaults.
        /// </summary>
        public static StringFormat ContentAlignmentToStringFormat(ContentAlignment align) {
            StringFormat str = new StringFormat();
            switch (align) {
                case ContentAlignment.TopLeft:
                    str.Alignment = StringAlignment.Near;
                    str.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    str.Alignment = StringAlignment.Far;
                    str.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                    str.Alignment = StringAlignment.Near;
                    str.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleCenter:
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    str.Alignment = StringAlignment.Far;
                    str.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    str.Alignment = StringAlignment.Near;
                    str.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomCenter:
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomRight:
                    str.Alignment = StringAlignment.Far;
                    str.LineAlignment = StringAlignment.Far;
                    break;
            }
            return str;
        }

        public static xx_GePoint3d PointToBottomLeftPoint(ContentAlignment align, xx_GePoint3d pt, double width,
                double height) {
            xx_GePoint3d retVal = pt;
            xx_GeVector3d vec = null;
            // Both sizes are negated so each case only adds, moving the point left and down by
            // whole or half sizes.
            height = -height;
            width = -width;
            switch (align) {
                case ContentAlignment.TopLeft:
                    break;
                case ContentAlignment.TopCenter:
                    vec = new xx_GeVector3d(width * 0.5, 0, 0);
                    break;
                case ContentAlignment.TopRight:
                    vec = new xx_GeVector3d(width, 0, 0);
                    break;
                case ContentAlignment.MiddleLeft:
                    vec = new xx_GeVector3d(0, height * 0.5, 0);
                    break;
                case ContentAlignment.MiddleCenter:
                    // Example: pt (10, 20), width 40, height 8 gives vec (-20, -4), so the result
                    // is (-10, 16).
                    vec = new xx_GeVector3d(width * 0.5, height * 0.5, 0);
                    break;
                case ContentAlignment.MiddleRight:
                    vec = new xx_GeVector3d(width, height * 0.5, 0);
                    break;
                case ContentAlignment.BottomLeft:
                    vec = new xx_GeVector3d(0, height, 0);
                    break;
                case ContentAlignment.BottomCenter:
                    vec = new xx_GeVector3d(width * 0.5, height, 0);
                    break;
                case ContentAlignment.BottomRight:
                    vec = new xx_GeVector3d(width, height, 0);
                    break;
            }
            if (vec != null) {
                retVal = vec + pt;
            }
            else
                retVal = retVal.Clone() as xx_GePoint3d;
            return retVal;
        }
    }
}
