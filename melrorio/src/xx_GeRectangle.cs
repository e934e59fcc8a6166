/*
 * Models an axis-aligned rectangle as a corner point, a width and a height, and rebuilds the
 * inherited polygon point list from them as four corners. GetUpdateInfo derives the corners as the
 * corner point, then that point plus the width, plus both sizes, and plus the height, and stores
 * them in m_points. Constructors set the fields between BeginUpdate and EndUpdate, while the
 * Point, Width and Height setters call AssertUpdate. TransformBy works the other way, reading the
 * sizes back from the transformed corners, and the Offset methods grow or shrink the rectangle by
 * margins.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

namespace melrorio
{
    [Serializable]
    public class xx_GeRectangle : xx_GePolygon
    {
        /// <summary>
        /// The other corners are measured from this point; with positive sizes it is the corner
        /// with the smallest X and Y.
        /// </summary>
        xx_GePoint3d m_point;
        /// <summary>
        /// Signed extents along Y and X; nothing here forces them to be positive.
        /// </summary>
        double m_height;
        double m_width;

        public xx_GeRectangle()
            : this(0, 0, 0, 0)
        {
        }

        //! <summary>Creates a rectangle defined by two points</summary>
        public xx_GeRectangle(xx_GePoint3d p1, xx_GePoint3d p2)
        {
            // Width and height are p2 minus p1 and keep their sign: p1 (1,1) and p2 (4,3) give
            // width 3 and height 2, while swapping the points gives -3 and -2. The Z of p2 is
            // ignored.
            this.BeginUpdate();
            m_point = p1;
            m_width = p2.X - p1.X;
            m_height = p2.Y - p1.Y;
            this.EndUpdate();
        }

        //! <summary>Creates a rectangle defined by a point and the width and height</summary>
        public xx_GeRectangle(double x, double y, double width, double height)
            : this(new xx_GePoint3d(x, y, 0), width, height)
        {
        }

        public xx_GeRectangle(xx_GePoint3d p1, double width, double height)
        {
            this.BeginUpdate();
            m_point = p1;
            m_width = width;
            m_height = height;
            this.EndUpdate();
        }

        //! <summary>Converts the Rectangle to a xx_GeRectangle</summary>
        public xx_GeRectangle(System.Drawing.Rectangle rect)
            : this(new xx_GePoint3d((double)rect.X, (double)rect.Y, 0), (double)rect.Width, (double)rect.Height)
        {
        }

        //! <summary>Converts the RectangleF to a xx_GeRectangle</summary>
        public xx_GeRectangle(System.Drawing.RectangleF rect)
            : this(new xx_GePoint3d((double)rect.X, (double)rect.Y, 0), (double)rect.Width, (double)rect.Height)
        {
        }

        //! <summary>Creates a rectangle with a size and at location (0,0)</summary>
        public xx_GeRectangle(System.Drawing.Size size)
            : this(new xx_GePoint3d(), size.Width, size.Height)
        {
        }

        //! <summary>Creates a rectangle with a size and at location (0,0)</summary>
        public xx_GeRectangle(System.Drawing.SizeF size)
            : this(new xx_GePoint3d(), size.Width, size.Height)
        {
        }

        //! <summary>Creates a rectangle at location (0,0) with the given width and height</summary>
        public xx_GeRectangle(double width, double height)
        {
            this.BeginUpdate();
            m_point = xx_GePoint3d.kOrigin;
            m_width = width;
            m_height = height;
            this.EndUpdate();
        }

        /// <summary>
        /// Recomputes the four corners from m_point, m_width and m_height and replaces m_points
        /// with them, so the inherited polygon methods see the current corners. For corner (1,1),
        /// width 3 and height 2, the corners are (1,1), (4,1), (4,3), (1,3).
        /// </summary>
        protected override xx_GePoint3d[] GetUpdateInfo()
        {
            xx_GePoint3d[] members = new xx_GePoint3d[4];
            
            xx_GeVector3d xVect = new xx_GeVector3d(m_width, 0, 0);
            xx_GeVector3d yVect = new xx_GeVector3d(0, m_height, 0);

            members[0] = m_point;
            members[1] = xVect + m_point;
            members[2] = yVect + members[1];
            members[3] = yVect + m_point;

            this.m_points.Clear();
            this.m_points.AddRange(members);

            return members;
        }

        public override String ToString()
        {
            return String.Format("X = {0} Y = {1} Z = {2} Width = {3} Height = {4}", Point.X, Point.Y, Point.Z, Width, Height);
        }

        public override void TransformBy(xx_GeMatrix3d trans)
        {
            // After the base transform, width is read as the X distance between corners 0 and 1,
            // and height as the Y distance between corners 0 and 3. Both are taken as absolute
            // values, so a mirrored rectangle keeps positive sizes. Any other point count is
            // reported through xx_Debug.Fail and leaves the sizes unchanged. m_point is not
            // reassigned here.
            base.TransformBy(trans);

            if (m_points.Count == 4)
            {
                m_width = Math.Abs(Points[0].X - Points[1].X);
                m_height = Math.Abs(Points[0].Y - Points[3].Y);
            }
            else
            {
                xx_Debug.Fail("Invalid point count", 10400); 
            }
        }

        //! <summary>Offsets the rectangle by the margin</summary>
        public void Offset(double all)
        {
            Offset(new xx_Margin(all));
        }

        //! <summary>Offsets the rectangle by the width and height</summary>
        public void Offset(double width, double height)
        {
            Offset(new xx_Margin(width, height));
        }

        //! <summary>Offsets the rectangle by the margins</summary>
        public void Offset(double left, double right, double top, double bottom)
        {
            Offset(new xx_Margin(left, right, top, bottom));
        }

        //! <summary>Offsets the rectangle by the margins</summary>
        public void Offset(xx_Margin offset)
        {
            // Moves the corner by (-Left, -Top) and adds Left+Right to the width and Top+Bottom to
            // the height, so Top extends toward smaller Y. Corner (0,0) at 10 by 5 with every
            // margin 2 becomes corner (-2,-2) at 14 by 9. Negative margins shrink the rectangle.
            xx_GeMatrix3d m = xx_GeMatrix3d.Translation(new xx_GeVector3d(-offset.Left, -offset.Top, 0));
            BeginUpdate();
            Point.TransformBy(m);
            Width += offset.Left + offset.Right;
            Height += offset.Top + offset.Bottom;
            EndUpdate();
        }

        public xx_GeRectangle GetOffsetRectangle(xx_Margin offset)
        {
            // Applies the offset to the result of Clone() and returns that rectangle.
            xx_GeRectangle result = this.Clone() as xx_GeRectangle;
            result.Offset(offset);
            return result;
        }

        public xx_GeRectangle GetOffsetRectangle(double left, double right, double top, double bottom)
        {
            xx_GeRectangle result = this.Clone() as xx_GeRectangle;
            result.Offset(left, right, top, bottom);
            return result;
        }

        public xx_GeRectangle GetOffsetRectangle(double width, double height)
        {
            xx_GeRectangle result = this.Clone() as xx_GeRectangle;
            result.Offset(width, height);
            return result;
        }

        public xx_GeRectangle GetOffsetRectangle(double all)
        {
            xx_GeRectangle result = this.Clone() as xx_GeRectangle;
            result.Offset(all);
            return result;
        }

        public xx_GePoint3d GetCenter()
        {
            // Adds half of each size to the corner: corner (1,1) at 3 by 2 gives (2.5, 2), and the
            // corner's Z is kept.
            xx_GeVector3d center = new xx_GeVector3d(m_width * 0.5, m_height * 0.5, 0);
            return center + m_point;
        }

        public Size ToSize()
        {
            // The int casts truncate toward zero, so 3.9 by 2.5 becomes 3 by 2.
            return new Size((int)m_width, (int)m_height);
        }

        public SizeF ToSizeF()
        {
            return new SizeF((float)m_width, (float)m_height);
        }

        public Rectangle ToRectangle()
        {
            return new Rectangle(Point.ToPoint(), this.ToSize());
        }

        public RectangleF ToRectangleF()
        {
            return new RectangleF(Point.ToPointF(), this.ToSizeF());
        }

        public xx_GePoint3d Point
        {
            get { return m_point; }
            set
            {
                m_point = value;
                AssertUpdate();
            }
        }

        public double Width
        {
            get { return m_width; }
            set
            {
                m_width = value;
                AssertUpdate();
            }
        }

        public double Height
        {
            get { return m_height; }
            set
            {
                m_height = value;
                AssertUpdate();
            }
        }


    }
}
