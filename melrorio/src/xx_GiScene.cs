using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using melrorio;


namespace melrorio
{
    /// <summary>
    /// Implementa un Documento que agrupa entidades (os) y propiedades graficas para su representacion.
    /// Mantiene acopladas virtualmente las coordenadas en que se van a dibujar las entidades con las coordenadas reales del mouse.
    /// </summary>
    public class xx_GiScene
    {
        private struct PointNLabel
        {
            public xx_GePoint3d Point;
            public char Label;
            public Color Color;

            public PointNLabel(xx_GePoint3d p, char l, Color c)
            {
                Point = p;
                Label = l;
                Color = c;
            }

            public class Comparer : IComparer<PointNLabel>
            {
                public int Compare(PointNLabel x, PointNLabel y)
                {
                    if (x.Point.Z < y.Point.Z)
                        return 1;
                    else if (x.Point.Z > y.Point.Z)
                        return -1;
                    else
                        return 0;
                }
            }
        }

        /// <summary>
        /// Occurs whenever the graphics object is modified.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event argument.</param>
        public delegate void GraphicsModifiedDelegate(object sender, System.EventArgs e);

        /// <summary>
        /// Occurs whenever the graphics object is modified.
        /// </summary>
        public event GraphicsModifiedDelegate GraphicsModified;

        private xx_IGraphics m_graphics = null;

        /// <summary>
        /// Prepares the GiScene to make some modifications. To optimize calculations.
        /// </summary>
        public void BeginUpdate()
        {
            m_updating = true;
        }

        /// <summary>
        /// The GiScene is done to make some modifications. To optimize calculations.
        /// </summary>
        public void EndUpdate()
        {
            m_updating = false;
            OnGraphicsModified(EventArgs.Empty);
        }

        /// <summary>
        /// On modify-event of the graphics object.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected void OnGraphicsModified(EventArgs e)
        {
            if (GraphicsModified != null && !m_updating)
                GraphicsModified(this, e);
        }

        private void m_scaleInfo_Changed(object sender, EventArgs e)
        {
            this.OnGraphicsModified(EventArgs.Empty);
        }

        /// <summary>
        /// The rectangle that encloses all the entities.
        /// </summary>
        public xx_GeRectangle Bounds
        {
            get { return m_bounds; }
            set { m_bounds = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="graphics">The IGraphics object onto which the entities will be drawn.</param>
        public xx_GiScene(xx_IGraphics graphics)
        {
            this.m_maxZoom = 1.0;
            this.m_maxZoomFactor = 20.0;
            Graphics = graphics;
            m_entities = new ArrayList();
            m_scaleInfo = new xx_GiScaleInfo();
            m_scaleType = ScaleType.Proportional;
            m_updating = false;
            m_center = true;
            m_panMatrix = xx_GeMatrix3d.kIdentity;
            m_matrix = new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(1, 0, 0),
                new xx_GeVector3d(0, -1, 0), new xx_GeVector3d(0, 0, 1));
            m_verticalExaggeration = null;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public xx_GiScene()
            : this(null as xx_IGraphics)
        {
        }

        private xx_GeMatrix3d m_matrix;

        /// <summary>
        /// The matrix that transforms the local coordinates of the entities of the GiScene to 
        /// the World Coordinate System.
        /// </summary>
        public xx_GeMatrix3d Matrix
        {
            get
            {
                if (m_matrix == null)
                {
                    return new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(1, 0, 0),
                            new xx_GeVector3d(0, -1, 0), new xx_GeVector3d(0, 0, 1));
                }

                return new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(1, 0, 0),
                        new xx_GeVector3d(0, -1, 0), new xx_GeVector3d(0, 0, 1)) * m_matrix;
            }

            set
            {
                if (value == null)
                {
                    m_matrix = new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(1, 0, 0),
                                new xx_GeVector3d(0, -1, 0), new xx_GeVector3d(0, 0, 1));
                }
                else
                {
                    m_matrix = new xx_GeMatrix3d(new xx_GePoint3d(0, 0, 0), new xx_GeVector3d(1, 0, 0),
                              new xx_GeVector3d(0, -1, 0), new xx_GeVector3d(0, 0, 1)) * value;
                }

                OnGraphicsModified(EventArgs.Empty);
            }
        }

        private ArrayList m_entities;

        /// <summary>
        /// The entities (graphical objects) that the GiScene has. Those entities will be drawn, but some
        /// considerations must be remark:
        ///     - The graphics object onto which the entities will be drawn has its orign point in the top-left
        ///         corner and the y-axis is even heading down.
        ///     - The entities are drawn using local coodinates. The GiScene uses a Matrix that bridges between
        ///         the local coordinates and the wold coordinate system, and then, to graphics coordinates.
        /// </summary>
        public ArrayList Entities
        {
            set { m_entities = value; }
            get { return m_entities; }
        }

        public xx_IGraphics Graphics
        {
            set { m_graphics = value; }
            get { return m_graphics; }
        }

        private bool m_center;

        /// <summary>
        /// Determines whether the entities are centered or not on the graphics object.
        /// </summary>
        public bool Center
        {
            set
            {
                m_center = value;
                OnGraphicsModified(EventArgs.Empty);
            }
            get { return m_center; }
        }

        private xx_GiScaleInfo m_scaleInfo;

        /// <summary>
        /// The scale of the entities.
        /// </summary>
        public xx_GiScaleInfo Scale
        {
            set
            {
                m_scaleInfo = value;
                if (m_scaleInfo != null)
                    m_scaleInfo.Changed += new xx_GiScaleInfo.ChangedDelegate(m_scaleInfo_Changed);
            }

            get { return m_scaleInfo; }
        }

        private bool m_updating;

        private ScaleType m_scaleType;

        private xx_GeMatrix3d m_panMatrix;

        private xx_GeRectangle m_bounds;

        private double m_maxZoomFactor;

        private double m_maxZoom;

        private double? m_verticalExaggeration;

        /// <summary>
        /// The translation matrix that allows to change the position where the entities will be drawn.
        /// </summary>
        public xx_GeMatrix3d PanMatrix
        {
            set
            {
                m_panMatrix = value;
                if (m_panMatrix == null)
                    m_panMatrix = xx_GeMatrix3d.kIdentity;
                else
                    m_center = false;

                OnGraphicsModified(EventArgs.Empty);
            }
            get { return m_panMatrix; }
        }

        /// <summary>
        /// Determines the type of scale. Proportional of Non Proportional.
        /// </summary>
        public ScaleType ScaleType
        {
            set { m_scaleType = value; }
            get { return m_scaleType; }
        }

        /// <summary>
        /// Draws the entities in the graphics object.
        /// </summary>
        public virtual void Draw()
        {
            if (m_graphics == null)
                return;

            if (m_center || m_scaleInfo.ZoomExtents)
            {
                xx_GeRectangle rect = this.GetGeExtents().ToGeRectangle();
                if (m_center)
                    m_panMatrix = GetCenterMatrix(rect);

                if (m_scaleInfo.ZoomExtents)
                {
                    this.Scale = GetZoomExtentsScale(rect);

                    switch (this.ScaleType)
                    {
                        case melrorio.ScaleType.FitX:
                            m_maxZoom = this.Scale.ScaleY * m_maxZoomFactor;
                            break;
                        case melrorio.ScaleType.FitY:
                            m_maxZoom = this.Scale.ScaleX * m_maxZoomFactor;
                            break;
                        case melrorio.ScaleType.NonProportional:
                            m_maxZoom = this.Scale.Scale * m_maxZoomFactor;
                            break;
                        case melrorio.ScaleType.Proportional:
                            {
                                m_maxZoom = this.Scale.ScaleX * m_maxZoomFactor;
                                if (m_maxZoom > this.Scale.ScaleY * m_maxZoomFactor)
                                    m_maxZoom = this.Scale.ScaleY * m_maxZoomFactor;
                            }
                            break;
                    }
                }
            }

            if (m_entities != null)
            {
                xx_GeMatrix3d mat = this.GetGraphicsToScreenMatrix();
                foreach (xx_GiEntity en in m_entities)
                {
                    if (!en.Visible)
                        continue;

                    en.Matrix = mat;
                    en.Draw(this.Graphics);
                }
            }

            if (m_drawWCSIcon)
                this.PaintWcsIcon(m_graphics);
        }

        private bool m_drawWCSIcon;

        public bool DrawWCSIcon
        {
            get { return m_drawWCSIcon; }
            set { m_drawWCSIcon = value; }
        }

        private void PaintWcsIcon(xx_IGraphics graphics)
        {
            List<PointNLabel> pts = new List<PointNLabel>(3);
            xx_GePoint3d xp = new xx_GePoint3d(1, 0, 0);
            xx_GePoint3d yp = new xx_GePoint3d(0, 1, 0);
            xx_GePoint3d zp = new xx_GePoint3d(0, 0, 1);
            xx_GePoint3d origin = xx_GePoint3d.kOrigin;

            xx_GeMatrix3d mat = GetGraphicsToScreenMatrix();
            //comprueba cuales son mas visibles para dibujarlas despues
            xx_GePoint3d zero = origin;
            xp.TransformBy(mat);
            yp.TransformBy(mat);
            zp.TransformBy(mat);
            zero.TransformBy(mat);

            pts.Add(new PointNLabel(xp, 'X', Color.Red));
            pts.Add(new PointNLabel(yp, 'Y', Color.Green));
            pts.Add(new PointNLabel(zp, 'Z', Color.Blue));
            pts.Sort(new PointNLabel.Comparer());

            xx_GeRectangle iconRect = m_bounds != null ? m_bounds : new xx_GeRectangle(graphics.VisibleClipBounds);
            xx_GePoint3d loc2d = new xx_GePoint3d(24, iconRect.Height - 24, 0);

            xx_GeVector3d x2d = new xx_GeVector3d(1, 0, 0);
            xx_GeVector3d y2d = new xx_GeVector3d(0, 1, 0);
            xx_GeVector3d z2d = new xx_GeVector3d(0, 0, 1);
            x2d.TransformBy(mat);
            y2d.TransformBy(mat);
            z2d.TransformBy(mat);

            double maxlength = Math.Max(x2d.Length, Math.Max(y2d.Length, z2d.Length));

            Font font = new Font("Arial", 5f, FontStyle.Regular);

            foreach (PointNLabel pl in pts)
            {
                xx_GeVector3d vpl = zero.GetVectorTo(pl.Point);
                if (vpl.IsParallelTo(xx_GeVector3d.kZAxis))
                    continue;

                if (maxlength <= 0)
                    continue;

                vpl = 15 / maxlength * vpl;
                xx_GePoint3d pt2 = loc2d + vpl;
                xx_GePoint3d pt3 = loc2d + 1.4 * vpl;

                Pen pen = new Pen(pl.Color, 2);
                graphics.DrawLine(pen, new Point((int)(loc2d.X), (int)(loc2d.Y)), new Point((int)(pt2.X), (int)(pt2.Y)));
                pen.Dispose();

                Brush b = new SolidBrush(pl.Color);
                StringFormat format = StringFormat.GenericDefault;
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                graphics.DrawString(pl.Label.ToString(), font, b, new Point(
                            (int)pt3.X, (int)pt3.Y), format);
            }
            font.Dispose();
        }

        /// <summary>
        /// Returns the geometric extents of the entities in this graphics object.
        /// </summary>
        /// <returns>The geometric extents object.</returns>
        public xx_GeExtents GetGeExtents()
        {
            return GetGeExtents(m_matrix);
        }

        public xx_GeExtents GetGeExtents(xx_GeMatrix3d matrix)
        {
            ArrayList list = new ArrayList();

            foreach (xx_GiEntity ent in m_entities)
            {
                if (!ent.Visible)
                    continue;

                ent.Matrix = matrix;
                xx_GeExtents extents = ent.GetGeExtents(m_graphics);
                if (extents != null)
                {
                    list.Add(extents.MinPt);
                    list.Add(extents.MaxPt);
                }
            }

            return new xx_GeExtents(list);
        }

        /// <summary>
        /// Returns the scale that fits all the entities onto the graphics object.
        /// </summary>
        /// <param name="extentsRect">The extents of all the entities.</param>
        /// <returns>The scale object that fits the entities onto the graphics object.</returns>
        public virtual xx_GiScaleInfo GetZoomExtentsScale(xx_GeRectangle extentsRect)
        {
            if (m_graphics != null)
            {
                xx_GeRectangle rect = null;
                if (m_bounds == null)
                    rect = new xx_GeRectangle(m_graphics.VisibleClipBounds);
                else
                    rect = m_bounds;

                return GetScaleInfo(extentsRect, rect);
            }
            return null;
        }

        /// <summary>
        /// Returns the scale that fits the entity extents onto the destination rectangle.
        /// </summary>
        /// <param name="entityExtents">The extents rectangle of the entities.</param>
        /// <param name="destinationRect">The destination rectangle.</param>
        /// <returns>The scale that can be used in order to fit all the entities onto the the destination rectangle.</returns>
        public virtual xx_GiScaleInfo GetScaleInfo(xx_GeRectangle entityExtents, xx_GeRectangle destinationRect)
        {
            xx_GePoint3d pt = entityExtents.GetCenter();
            return GetScaleInfo(entityExtents, destinationRect, pt);
        }

        /// <summary>
        /// Returns the scale that fits the entity extents onto the destination rectangle using a exact scaling point.
        /// </summary>
        /// <param name="entityExtents">The extents rectangle of the entities.</param>
        /// <param name="destinationRect">The destination rectangle.</param>
        /// <param name="scalePoint">The exact point for scaling the entities.</param>
        /// <returns>The scale that can be used in order to fit all the entities onto the the destination rectangle.</returns>
        public virtual xx_GiScaleInfo GetScaleInfo(xx_GeRectangle entityExtents, xx_GeRectangle destinationRect, xx_GePoint3d scalePoint)
        {
            double scaleVal = 1.0;
            double scaleValVert = 1.0;
            double scaleValHor = 1.0;

            if (destinationRect.Width != 0 && entityExtents.Width != 0)
                //entityExtents of all the entities horizontally
                scaleValHor = destinationRect.Width / entityExtents.Width;

            if (destinationRect.Height != 0 && entityExtents.Height != 0)
                //entityExtents of all the entities vertically
                scaleValVert = destinationRect.Height / entityExtents.Height;

            if (m_scaleType == ScaleType.Proportional)
            {
                //gets the minimun between them
                if (Math.Abs(scaleValHor) < Math.Abs(scaleValVert))
                    scaleVal = scaleValHor;
                else
                    scaleVal = scaleValVert;

                return new xx_GiScaleInfo(scaleVal, scalePoint);
            }
            else if (m_scaleType == ScaleType.NonProportional)
            {
                if (m_verticalExaggeration != null)
                {
                    if (Math.Abs(scaleValHor) < Math.Abs(scaleValVert))
                        scaleValVert = scaleValHor * m_verticalExaggeration.Value;
                    else
                        scaleValHor = scaleValVert * (1 / m_verticalExaggeration.Value);
                }
                return new xx_GiScaleInfo(scaleValHor, scaleValVert, scalePoint);
            }
            else if (m_scaleType == ScaleType.FitX)
            {
                return new xx_GiScaleInfo(scaleValHor, scalePoint);
            }
            else if (m_scaleType == ScaleType.FitY)
            {
                return new xx_GiScaleInfo(scaleValVert, scalePoint);
            }

            return null;
        }

        /// <summary>
        /// Returns the matrix that puts the given extents about the center onto the destination rectangle.
        /// </summary>
        /// <param name="extentsRect">The extents rectangle of all the entities.</param>
        /// <returns>The translation matrix.</returns>
        public virtual xx_GeMatrix3d GetCenterMatrix(xx_GeRectangle extentsRect)
        {
            xx_GeRectangle rect;
            if (m_bounds != null)
                rect = m_bounds;
            else
                rect = new xx_GeRectangle(m_graphics.VisibleClipBounds);

            return GetCenterMatrix(extentsRect, rect);
        }

        public virtual xx_GeMatrix3d GetCenterMatrix(xx_GeRectangle entitiesExtents, xx_GeRectangle destinationRect)
        {
            xx_GePoint3d ptIni = entitiesExtents.GetCenter();
            xx_GePoint3d ptEnd = destinationRect.GetCenter();

            return xx_GeMatrix3d.Translation(new xx_GeVector3d(ptIni, ptEnd));
        }

        /// <summary>
        /// Returns the matrix that transforms a point from this graphics object to the assigned host's one.
        /// </summary>
        /// <returns>The matrix.</returns>
        public xx_GeMatrix3d GetGraphicsToScreenMatrix()
        {
            xx_GeMatrix3d matrixScale = xx_GeMatrix3d.kIdentity;
            if (m_scaleInfo != null)
                matrixScale = m_scaleInfo.GetScaleMatrix();

            return this.PanMatrix * matrixScale * m_matrix;
        }

        /// <summary>
        /// Returns the matrix that transforms a point from the assined host's one to this graphics object.
        /// </summary>
        /// <returns>The matrix.</returns>
        public xx_GeMatrix3d GetScreenToGraphicsMatrix()
        {
            xx_GeMatrix3d matrix = GetGraphicsToScreenMatrix();
            if (matrix != null)
                matrix = matrix.Inverse();

            return matrix;
        }

        public double MaxZoomFactor
        {
            get { return m_maxZoomFactor; }
            set { m_maxZoomFactor = value; }
        }

        public double MaxZoom
        {
            get { return m_maxZoom; }
            set { m_maxZoom = value; }
        }

        public double? VerticalExaggeration
        {
            get { return m_verticalExaggeration; }
            set
            {
                m_verticalExaggeration = value;
                OnGraphicsModified(EventArgs.Empty);
            }
        }
    }
}
