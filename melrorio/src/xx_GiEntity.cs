using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace melrorio
{
    /// <summary>
    /// Represents graphical object of an entity.
    /// </summary>
    public abstract class xx_GiEntity
    {
        /// <summary>
        /// Null means no transform: drawing, extents and hit-testing then use the geometry as
        /// stored.
        /// </summary>
        private xx_GeMatrix3d m_matrix;
        private bool m_highlighted;
        private Pen m_pen;
        /// <summary>
        /// Set by subclasses during Draw. Until the first draw it stays null, and IsOn then reports
        /// false.
        /// </summary>
        xx_GeEntity m_transformedEntity = null;

        /// <summary>
        /// The method draws the entity to the graphics object.
        /// </summary>
        /// <param name="graphics">The IGraphics object.</param>
        public abstract void Draw(xx_IGraphics graphics);

        /// <summary>
        /// Returns the geometric object of the entity.
        /// </summary>
        protected abstract xx_GeEntity GeObject { get; set; }

        /// <summary>
        /// The transformed geometric object of the entity.
        /// </summary>
        protected xx_GeEntity TransformedEntity
        {
            get { return m_transformedEntity; }
            set { m_transformedEntity = value; }
        }

        #region ObjectModified member

        /// <summary>
        /// Occurs whenever an object modifies.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event argument.</param>
        public delegate void ObjectModifiedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Occurs whenever an object modifies.
        /// </summary>
        public event ObjectModifiedDelegate ObjectModified;

        /// <summary>
        /// On modifyt-event of an object.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected void OnObjectModifed(EventArgs e)
        {
            if (ObjectModified != null)
                ObjectModified(this, e);
        }

        #endregion

        /// <summary>
        /// Highlights the entity.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool Highlight
        {
            get { return m_highlighted; }
            set
            {
                // Raises ObjectModified even when the value is unchanged, so listeners are
                // notified on every assignment.
                m_highlighted = value;
                OnObjectModifed(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The matrix of the entity.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public xx_GeMatrix3d Matrix
        {
            get { return m_matrix; }
            set
            {
                m_matrix = value;
                OnObjectModifed(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The pen with which the entity will be drawn.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Pen Pen
        {
            get
            {
                // The pen is created lazily, also after null is assigned, so this getter never
                // returns null and Color can rely on it.
                if (m_pen == null)
                    m_pen = new Pen(Color.Black);
                return m_pen;
            }
            set
            {
                // The pen is stored by reference. Entities given the same Pen share it, and the
                // Color setter below changes all of them.
                m_pen = value;
                OnObjectModifed(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The color of the entity.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Color Color
        {
            get { return Pen.Color; }
            set
            {
                Pen.Color = value;
                OnObjectModifed(EventArgs.Empty);
            }
        }

        private bool m_visible = true;

        /// <summary>
        /// Determines whether the feature visible or not.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                OnObjectModifed(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Checks whether the given point is exactly on the entity.
        /// </summary>
        /// <param name="pt">The point to be checked.</param>
        /// <param name="tol">The defined tolerance.</param>
        /// <returns>True, if the given point is exactly on the entity; false otherwise.</returns>
        public virtual bool IsOn(xx_GePoint3d pt, xx_GeTol tol)
        {
            bool bIsOn = false;

            // Hit-testing uses the geometry as transformed by the last Draw, so a Matrix set after
            // that draw is not reflected until the next one.
            if (TransformedEntity != null)
                bIsOn = TransformedEntity.IsOn2D(pt, tol);

            return bIsOn;
        }

        /// <summary>
        /// Checks whether the given point is exactly on the entity.
        /// </summary>
        /// <param name="pt">The point to be checked.</param>
        /// <returns>True, if the given point is exactly on the entity; false otherwise.</returns>
        public virtual bool IsOn(xx_GePoint3d pt)
        {
            // Uses a default-constructed tolerance. Subclasses may override this overload to
            // supply their own.
            return IsOn(pt, new xx_GeTol());
        }

        /// <summary>
        /// Returns a pen that used for highlighting the entity.
        /// </summary>
        /// <param name="pen">The color of the entity.</param>
        /// <returns>The corresponding highlight pen for the given color.</returns>
        public virtual Pen GetHighlightPen(Pen pen)
        {
            // Works on a copy so the dash style never leaks into the entity's own Pen. When not
            // highlighted, the copy is returned unchanged.
            Pen p = pen.Clone() as Pen;
            if (this.Highlight)
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            return p;
        }

        /// <summary>
        /// Returns the geometric extents of this entity.
        /// </summary>
        /// <returns>The geometric extents object.</returns>
        public virtual xx_GeExtents GetGeExtents(xx_IGraphics g)
        {
            // Returns null when there is no geometry. Unlike IsOn, this builds its own transformed
            // copy from the current Matrix instead of relying on the last Draw.
            xx_GeExtents extents = null;
            if (GeObject != null)
            {
                xx_GeEntity ent = GeObject;
                if (m_matrix != null)
                    ent = GeObject.GetTransformedCopy(m_matrix);

                if (ent != null)
                    extents = ent.GetGeExtents();
            }
            return extents;
        }

        /// <summary>
        /// El metodo recibe la notificacion de que ha sido hecho un doble click con el mouse.
        /// </summary>
        /// <param name="e">Los datos del evento del mouse.</param>
        public virtual void OnMouseDoubleClick(MouseEventArgs e)
        {
        }


        /// <summary>
        /// El metodo recibe la notificacion de que ha sido hecho un click con el mouse.
        /// </summary>
        /// <param name="e">Los datos del evento del mouse.</param>
        public virtual void OnMouseClick(MouseEventArgs e)
        {
            // Only turns highlighting on; clearing it is left to the caller.
            Highlight = true;
        }

        /// <summary>
        /// El metodo recibe la notificacion de que ha sido movido el Mouse.
        /// </summary>
        /// <param name="e">Los datos del evento del mouse.</param>
        public virtual void OnMouseMove(MouseEventArgs e)
        {
        }

        /// <summary>
        /// El metodo recibe la notificacion de que el mouse esta sobre la entidad un tiempo.
        /// </summary>
        /// <param name="e">Los datos del evento.</param>
        public virtual void OnMouseHover(EventArgs e)
        {
        }
    }
}
