/*
 * Provides the base for printable report elements that have bounds, margins, an optional border, a
 * visibility flag and an optional transform matrix. Draw runs one object through a fixed sequence:
 * it picks a predecessor from the document's list of already drawn objects, Measure turns that
 * into a translation that places this object directly below the predecessor, the result is stored
 * in Matrix, OnPaint raises Paint, the border is drawn unless a handler marked the draw info as
 * drawn, and the object then adds itself to the document's DrawedObjects. DrawBounds is Bounds
 * moved by Matrix, so each object registered this way becomes the anchor for the next one.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace melrorio.Reports
{
    public abstract class xx_DrawableObject
    {
        /// <summary>
        /// Handlers get this object as sender and the per-page draw info. They can set e.Drawed to
        /// true to suppress the default drawing that follows OnPaint.
        /// </summary>
        public delegate void OnPaintHandler(object sender, xx_DrawableObjectDrawInfo e);
        public event OnPaintHandler Paint;
        //========================================================================
        private bool m_visible;
        /// <summary>
        /// Stores the untransformed position and size. The place where the object actually lands on
        /// the page is DrawBounds, which applies Matrix to these bounds.
        /// </summary>
        private xx_GeRectangle m_bounds;
        private xx_Margin m_margins;
        /// <summary>
        /// This is the object this one is stacked under. Draw overwrites it on every call, so a
        /// value assigned by hand only survives until the next draw.
        /// </summary>
        private xx_DrawableObject m_predecessor;
        private bool m_border;
        private bool m_canGrow;
        private Pen m_borderPen;
        /// <summary>
        /// This is null until the first Draw. It stays null when there is no predecessor, and
        /// DrawBounds then equals Bounds.
        /// </summary>
        private xx_GeMatrix3d m_matrix;
        //========================================================================
        public abstract xx_ReportDocument Document { get; }
        //========================================================================
        public xx_DrawableObject()
        {
            m_visible = true;
            m_bounds = new xx_GeRectangle(0, 0, 0, 0);
            m_margins = new xx_Margin();
            m_predecessor = null;
            m_border = false;
            m_canGrow = false;
            m_borderPen = Pens.Black;
            m_matrix = null;
        }
        //========================================================================
        public virtual void OnPaint(xx_DrawableObjectDrawInfo e)
        {
            if (Paint != null)
            {
                Paint(this, e);
            }
        }
        /// <summary>
        /// Links this object to the object that owns e by making that object the predecessor. It
        /// returns fresh draw info for this object on the same page, with Drawed reset to false.
        /// </summary>
        public xx_DrawableObjectDrawInfo GetDrawableObjectDrawInfo(xx_DrawableObjectDrawInfo e)
        {
            this.Predecessor = e.DrawableObject;
            return new xx_DrawableObjectDrawInfo(this, e);
        }
        //========================================================================
        public virtual xx_GeMatrix3d Measure(Graphics g)
        {
            xx_GeMatrix3d result = null;
            if (Predecessor != null)
            {
                xx_GeRectangle predecessorBounds = Predecessor.DrawBounds;
                xx_GeVector3d v = predecessorBounds.Point.asVector();
                v.Y += predecessorBounds.Height;
                result = xx_GeMatrix3d.Translation(v);
            }
            return result;
        }
        public void Draw(xx_DrawableObjectDrawInfo e)
        {
            if (Visible)
            {
                // A predecessor is only taken from the document when something has already been
                // drawn on this page. For the first object, Predecessor is cleared, so it keeps
                // its own position.
                if (e.DrawableObject != null && e.DrawableObject.Document != null && e.DrawableObject.Document.DrawedObjects != null && e.DrawableObject.Document.DrawedObjects.Last != null)
                {
                    SetPredecessor(e.DrawableObject);
                }
                else
                {
                    Predecessor = null;
                }
                // Measure must run after the predecessor is chosen and before OnPaint, because
                // handlers and DrawBounds read the matrix stored here.
                Matrix = Measure(e.Graphics);
                OnPaint(e);
                // The border uses the draw info's Bounds, which is the DrawBounds of the object
                // that owns e. A Paint handler that sets Drawed skips the border.
                if (!e.Drawed && Border)
                {
                    DrawBorder(e);
                }
                // Registration goes into the document of the object that owns the draw info. This
                // happens after painting, so the object only becomes the "last drawn" entry for
                // objects drawn after it.
                if (e.DrawableObject != null && e.DrawableObject.Document != null && e.DrawableObject.Document.DrawedObjects != null)
                {
                    RegisterDrawedObjectInDocument(e.DrawableObject);
                }
            }
        }

        protected virtual void DrawBorder(xx_DrawableObjectDrawInfo e)
        {
            e.Graphics.DrawRectangle(m_borderPen, e.Bounds.ToRectangle());
        }

        protected virtual void RegisterDrawedObjectInDocument(xx_DrawableObject drawableObject)
        {
            drawableObject.Document.DrawedObjects.Add(this);
        }


        /// <summary>
        /// Takes the most recently drawn object of any type. Subclasses narrow this choice:
        /// sections pick the last section, and fields pick none.
        /// </summary>
        protected virtual void SetPredecessor(xx_DrawableObject drawableObject)
        {
            Predecessor = drawableObject.Document.DrawedObjects.Last;
        }
        //========================================================================
        public xx_Margin Margins { get { return m_margins; } set { m_margins = value; } }
        //========================================================================
        public xx_GeRectangle MarginBounds
        {
            get
            {
                xx_GeRectangle result = this.Bounds.Clone() as xx_GeRectangle;
                result.Offset(m_margins);
                return result;
            }
        }
        //========================================================================
        public xx_GeRectangle DrawBounds
        {
            get
            {
                xx_GeRectangle result = this.Bounds.Clone() as xx_GeRectangle;
                if (Matrix != null)
                {
                    result.TransformBy(Matrix);
                }
                return result;
            }
        }
        //========================================================================
        public virtual xx_GeMatrix3d Matrix { get { return m_matrix; } set { m_matrix = value; } }
        //========================================================================
        public virtual bool Border
        {
            get
            {
                return m_border;
            }
            set
            {
                m_border = value;
            }
        }
        //========================================================================
        public bool CanGrow
        {
            get
            {
                return m_canGrow;
            }
            set
            {
                m_canGrow = value;
            }
        }
        //========================================================================
        public xx_DrawableObject Predecessor { get { return m_predecessor; } set { m_predecessor = value; } }
        //========================================================================
        public Pen BorderPen { get { return m_borderPen; } set { m_borderPen = value; } }
        //========================================================================
        public Color BorderColor { get { return BorderPen.Color; } set { Pen pen = (Pen)BorderPen.Clone(); pen.Color = value; BorderPen = pen; } }
        //========================================================================
        public virtual double Height { get { return Bounds.Height; } set { Bounds.Height = value; } }
        //========================================================================
        public virtual double Width { get { return Bounds.Width; } set { Bounds.Width = value; } }
        //========================================================================
        public bool Visible { get { return m_visible; } set { m_visible = value; } }
        //========================================================================
        public virtual xx_GeRectangle Bounds { get { return m_bounds; } set { m_bounds = value; } }
        //========================================================================
        public virtual xx_GePoint3d Location { get { return m_bounds.Point; } set { m_bounds.Point = value; } }
        //========================================================================
        public SizeF Size
        {
            get
            {
                return this.m_bounds.ToSizeF();
            }
            set
            {
                m_bounds.Width = value.Width;
                m_bounds.Height = value.Height;
            }
        }
        //========================================================================
    }
}
