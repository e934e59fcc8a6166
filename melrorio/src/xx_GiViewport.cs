/*
 * Hosts an xx_GiScene in a WinForms control and turns mouse input into zoom, pan, orbit and
 * selection on that scene. Painting hands the scene a wrapper around the paint Graphics and lets
 * it draw itself. Scene changes come back through GraphicsModified, which invalidates the control.
 * Zoom and zoom-extents raise events first, so handlers can adjust the request before it reaches
 * the scene's scale. Panning has two modes chosen by CanRotate. With it off, StartPan renders the
 * scene into a bitmap that Paint slides around until EndPan commits one translation; with it on,
 * each mouse move adds a translation to the scene's pan matrix directly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace melrorio
{
    public class xx_GiViewport : System.Windows.Forms.UserControl
    {

        xx_GiScene m_scene;
        
        /// <summary>
        /// Factor applied to the scene scale per zoom step: zooming in multiplies by it and zooming
        /// out divides, so 1.2 takes a scale of 1.0 to 1.2 and back again.
        /// </summary>
        double m_zoomStep = 1.2;

        /// <summary>
        /// Screen position, in pixels, where the current middle-button drag started; in bitmap mode
        /// EndPan measures the whole drag from here.
        /// </summary>
        xx_GePoint3d m_panBeginPoint;
        /// <summary>
        /// Latest mouse position during a pan. Paint offsets the pan bitmap by the vector from the
        /// begin point to this one, and orbit-mode UpdatePan translates by the step from this point
        /// to the new one.
        /// </summary>
        xx_GePoint3d m_panCurPoint;

        /// <summary>
        /// True between StartPan and EndPan. While set, Paint shows the cached bitmap instead of
        /// redrawing the scene, and mouse moves pan instead of hit-testing.
        /// </summary>
        bool m_panning;
        bool m_rotating;
        xx_GiEntity m_selectedEntity;
        /// <summary>
        /// Entity under the cursor at the last non-panning mouse move, or null; OnMouseHover
        /// forwards to it.
        /// </summary>
        xx_GiEntity m_hoveredEntity;

        // variables for pan
        Bitmap m_panBitmap;
        /// <summary>
        /// Screen-space minimum corner of the graphics when the pan bitmap was rendered, so Paint
        /// can place the bitmap where the graphics were.
        /// </summary>
        xx_GePoint3d m_panBitmapStartPoint;

        // variales for orbit
        private bool m_CanOrbit;
        /// <summary>
        /// Extents of the whole scene taken when an orbit starts; their midpoint is the pivot for
        /// the rotation.
        /// </summary>
        private xx_GeExtents m_TotalExtents = new xx_GeExtents(new xx_GePoint3dArray());
        /// <summary>
        /// Mouse position and Scene.Matrix captured when an orbit starts. Every move rotates from
        /// these rather than from the previous move, so the angle reflects the total drag since the
        /// button went down.
        /// </summary>
        private Point m_prevMousePoint = Point.Empty;
        private xx_GeMatrix3d m_prevEyeTrf = xx_GeMatrix3d.kIdentity;

        /// <summary>
        /// Chooses the navigation mode. True enables Shift+middle-drag orbiting and makes panning
        /// update the pan matrix live; false pans by sliding a cached bitmap and commits once on
        /// release.
        /// </summary>
        public bool CanRotate
        {
            get { return m_CanOrbit; }
            set { m_CanOrbit = value; }
        }

        #region Constructors
        public xx_GiViewport()
            : base()
        {
            m_zoomStep = 1.2;
            m_panning = false;
            m_rotating = false;
            m_scene = new xx_GiScene();
            
            m_panBeginPoint = new xx_GePoint3d();
            m_panCurPoint = new xx_GePoint3d();
            
            // Double buffering keeps the full repaint on every pan and orbit step from flickering.
            this.DoubleBuffered = true;

            // Any change the scene reports repaints the control through Invalidate.
            m_scene.GraphicsModified += new xx_GiScene.GraphicsModifiedDelegate(m_graphics_GraphicsModified);

            this.Paint += new PaintEventHandler(xx_GiViewport_Paint);
            this.MouseWheel += new MouseEventHandler(xx_GiViewport_MouseWheel);

            // rotation (orbit)
            this.m_CanOrbit = false;
        }

        void m_graphics_GraphicsModified(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }
        #endregion

        #region Mouse wheel zooming
        void xx_GiViewport_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive delta means the wheel rolled away from the user; a zero or negative delta
            // zooms out.
            if (e.Delta > 0)
                this.ZoomIn();
            else
                this.ZoomOut();
        }

        public void ZoomOut()
        {
            this.ZoomOut(Scene.ScaleType);
        }
        public void ZoomOut(ScaleType scaleType)
        {
            // Handlers of ViewportZoom may change the scale type and step in eargs before they are
            // applied.
            xx_GiViewportZoomEventArgs eargs = new xx_GiViewportZoomEventArgs(scaleType, m_zoomStep, false);
            this.OnViewportZoom(eargs);
            // Proportional divides the single scale and NonProportional divides both axes. FitX
            // leaves X fitted and divides only Y, and FitY does the reverse. Unlike ZoomIn, no
            // limit is checked here.
            switch (eargs.ScaleType)
            {
                case ScaleType.Proportional:
                    this.Scene.Scale.Scale /= eargs.ZoomStep;
                    break;
                case ScaleType.NonProportional:
                    double xScale = Scene.Scale.ScaleX / eargs.ZoomStep;
                    double yScale = Scene.Scale.ScaleY / eargs.ZoomStep;
                    this.Scene.Scale.SetScale(xScale, yScale);
                    break;
                case ScaleType.FitX:
                    this.Scene.Scale.ScaleY /= eargs.ZoomStep;
                    break;
                case ScaleType.FitY:
                    this.Scene.Scale.ScaleX /= eargs.ZoomStep;
                    break;
            }
        }

        public void ZoomIn()
        {
            this.ZoomIn(Scene.ScaleType);
        }
        public void ZoomIn(ScaleType scaleType)
        {
            xx_GiViewportZoomEventArgs eargs = new xx_GiViewportZoomEventArgs(scaleType, m_zoomStep, true);
            this.OnViewportZoom(eargs);
            // Each case applies the step only if the result stays below Scene.MaxZoom; otherwise
            // the call does nothing. With MaxZoom 10, a scale of 9 and a step of 1.2, the result
            // 10.8 is refused and the scale stays 9.
            switch (eargs.ScaleType)
            {
                case ScaleType.Proportional:
                    if (this.Scene.Scale.Scale * eargs.ZoomStep < this.Scene.MaxZoom)
                        this.Scene.Scale.Scale *= eargs.ZoomStep;
                    break;
                case ScaleType.NonProportional:
                    // Both axes must stay under the limit, so one axis near MaxZoom blocks zooming
                    // the other.
                    if ((this.Scene.Scale.ScaleX * eargs.ZoomStep < this.Scene.MaxZoom) &&
                        (this.Scene.Scale.ScaleY * eargs.ZoomStep < this.Scene.MaxZoom))
                    {
                        double xScale = Scene.Scale.ScaleX * eargs.ZoomStep;
                        double yScale = Scene.Scale.ScaleY * eargs.ZoomStep;
                        this.Scene.Scale.SetScale(xScale, yScale);
                    }
                    break;
                case ScaleType.FitX:
                    if (this.Scene.Scale.ScaleY * eargs.ZoomStep < this.Scene.MaxZoom)
                        this.Scene.Scale.ScaleY *= eargs.ZoomStep;
                    break;
                case ScaleType.FitY:
                    if (this.Scene.Scale.ScaleX * eargs.ZoomStep < this.Scene.MaxZoom)
                        this.Scene.Scale.ScaleX *= eargs.ZoomStep;
                    break;
            }
        }
        #endregion

        #region Save viewport
        public void SaveAs(string fileName, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            // Renders a fresh image at the control's current size off screen, rather than
            // capturing pixels already on screen.
            Bitmap savebitmap = new Bitmap(this.Width, this.Height);
            Graphics savegrap = Graphics.FromImage(savebitmap);
            // The scene draws into whatever Graphics it was last handed, so it is pointed at the
            // bitmap before Draw.
            this.Scene.Graphics = new xx_GraphicsWrapper(savegrap);
            savegrap.FillRectangle(new SolidBrush(this.BackColor), 0, 0, this.Width, this.Height);
            this.Scene.Draw();
            savebitmap.Save(fileName, imageFormat);
        }
        #endregion

        #region Painting
        void xx_GiViewport_Paint(object sender, PaintEventArgs e)
        {
            // Only the invalidated area is cleared; the scene then draws over it.
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.ClipRectangle);
            Rectangle rect = new Rectangle(-1, -1, this.Bounds.Size.Width + 1, this.Bounds.Height + 1);
            if (this.BorderStyle == BorderStyle.FixedSingle)
            {
                e.Graphics.SetClip(e.ClipRectangle);
                e.Graphics.DrawRectangle(new Pen(Brushes.Black, 1), rect);
            }

            // During a bitmap-mode pan the scene is not redrawn; its cached image is moved
            // instead. For example, begin (100,100), current (130,90) and bitmap start (20,40)
            // place the image at (50,30).
            if (m_panning && m_panBitmap != null)
            {
                // draw pan image (lines)
                xx_GeVector3d tempvector = new xx_GeVector3d(m_panBeginPoint, m_panCurPoint);
                xx_GePoint3d tmppt = tempvector + m_panBitmapStartPoint;
                e.Graphics.DrawImageUnscaled(m_panBitmap, (int)tmppt.X, (int)tmppt.Y);
            }
            else
            if (Scene != null)
            {
                // set scene bounds
                this.Scene.Bounds = new xx_GeRectangle(this.Size);

                // draw the scene
                this.Scene.Graphics = new xx_GraphicsWrapper(e.Graphics);
                // Bounds and Graphics are reset just above on every paint, because StartPan and
                // SaveAs leave them pointing at their own bitmaps.
                this.Scene.Draw();
            }
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // xx_GiViewport
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Name = "xx_GiViewport";
            this.ResumeLayout(false);
        }

        #region Public Properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(false)]
        [DefaultValue(null)]
        public xx_GiEntity SelectedEntity
        {
            get { return this.m_selectedEntity; }
            // Moves the highlight from the old entity to the new one, repaints, and raises
            // SelectedEntityChanged on every assignment, even when the same entity or null is
            // assigned again.
            set
            {
                if (m_selectedEntity != null)
                    m_selectedEntity.Highlight = false;
                
                m_selectedEntity = value;

                if (m_selectedEntity != null)
                    m_selectedEntity.Highlight = true;

                this.Invalidate();
                OnSelectedEntityChanged(new EventArgs());
            }

        }

        [Bindable(false)]
        [DefaultValue(1.2)]
        public double ZoomStep
        {
            get { return m_zoomStep; }
            set { m_zoomStep = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(false)]
        [DefaultValue(null)]
        public xx_GiScene Scene { 
            get { return this.m_scene; }
            // Subscribes to the new scene's GraphicsModified so its changes repaint this control;
            // with null assigned, Paint skips drawing the scene.
            set { 
                this.m_scene = value;
                if (this.m_scene != null)
                    m_scene.GraphicsModified += new xx_GiScene.GraphicsModifiedDelegate(m_graphics_GraphicsModified);
            }
        }
        /// <summary>
        /// Forwards to the scene; without one it reads false and ignores writes.
        /// </summary>
        public bool DrawWCSIcon
        {
            get
            {
                if (m_scene == null)
                    return false;
                return m_scene.DrawWCSIcon;
            }

            set
            {
                if (m_scene != null)
                    m_scene.DrawWCSIcon = value;
            }
        }
        #endregion

        #region Public Events
        public delegate void SelectedEntityChangedDelegate(object sender, EventArgs e);
        public event SelectedEntityChangedDelegate SelectedEntityChanged;

        public delegate void ViewportZoomExtentsDelegate(object sender, xx_GiViewportZoomExtentsEventArgs e);
        /// <summary>
        /// Raised by ZoomExtents; whatever the handler leaves in Center, PanMatrix and ScaleType is
        /// what gets copied to the scene.
        /// </summary>
        public event ViewportZoomExtentsDelegate ViewportZoomExtents;

        public delegate void ViewportZoomDelegate(object sender, xx_GiViewportZoomEventArgs e);
        /// <summary>
        /// Raised by ZoomIn and ZoomOut before the scale changes, so a handler can alter the step
        /// or the scale type.
        /// </summary>
        public event ViewportZoomDelegate ViewportZoom;
        #endregion

        #region Protected Event Invocators
        protected virtual void OnSelectedEntityChanged(EventArgs e)
        {
            if (SelectedEntityChanged != null)
                SelectedEntityChanged(this, e);
        }
        protected virtual void OnViewportZoomExtents(xx_GiViewportZoomExtentsEventArgs e)
        {
            if (ViewportZoomExtents != null)
                ViewportZoomExtents(this, e);
        }
        protected virtual void OnViewportZoom(xx_GiViewportZoomEventArgs e)
        {
            if (ViewportZoom != null)
                ViewportZoom(this, e);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Transform a point in screen coordinates to graphics coordinates
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public xx_GePoint3d ScreenToGraphics(xx_GePoint3d pt)
        {
            // Transforms a clone rather than pt itself. If the clone is not an xx_GePoint3d, the
            // origin is returned; with no scene or no matrix, the clone comes back untransformed.
            xx_GePoint3d tmppt = pt.Clone() as xx_GePoint3d;
            if (Scene != null && tmppt != null)
            {
                xx_GeMatrix3d mtx = Scene.GetScreenToGraphicsMatrix();
                if (mtx != null)
                    tmppt.TransformBy(mtx);
            }
            else if (tmppt == null)
                tmppt = xx_GePoint3d.kOrigin;
            return tmppt;
        }

        #endregion

        #region Mouse events
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // A middle double-click fits the graphics; a left double-click goes to whichever
            // entity is currently selected.
            if (e.Button == MouseButtons.Middle)
                this.ZoomExtents();
            else if (e.Button == MouseButtons.Left && this.SelectedEntity != null)
                this.SelectedEntity.OnMouseDoubleClick(e);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A left click selects the entity under the cursor, or clears the selection when
            // nothing is hit.
            if (e.Button == MouseButtons.Left)
            {
                bool invalidate = false;
                
                if (SelectedEntity != null)
                {
                    SelectedEntity.Highlight = false;
                    invalidate = true;
                }
                
                SelectedEntity = this.GetSelectedEnity(new xx_GePoint3d(e.X, e.Y, 0));
                
                if (SelectedEntity != null)
                {
                    SelectedEntity.OnMouseClick(e);
                    invalidate = true;
                }
                
                if (invalidate)
                    this.Invalidate();
            }
        }
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            if (m_hoveredEntity != null)
                m_hoveredEntity.OnMouseHover(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // During a pan, moves only update the pan; hit-testing and orbiting are skipped.
            if (m_panning)
            {
                this.UpdatePan(e.X, e.Y);
            }
            else
            {
                // Hit-testing on every move keeps m_hoveredEntity current for OnMouseHover.
                m_hoveredEntity = GetSelectedEnity(new xx_GePoint3d(e.X, e.Y, 0));
                if (m_hoveredEntity != null)
                    m_hoveredEntity.OnMouseMove(e);

                // Orbiting needs both CanRotate and a Shift+middle press recorded by OnMouseDown.
                if (m_CanOrbit && this.m_rotating)
                {
                    Point mousePoint = new Point(e.X, e.Y);

                    xx_GeMatrix3d undoTransform = m_prevEyeTrf.Inverse();
                    xx_GePoint3d prevCP = new xx_GePoint3d(mousePoint.X, mousePoint.Y, 0);
                    prevCP.TransformBy(undoTransform);

                    // center of Total Extents
                    double dx = (double)(mousePoint.X - m_prevMousePoint.X);
                    double dy = (double)(mousePoint.Y - m_prevMousePoint.Y);
                    // Each pixel of drag counts as one degree: a 10-pixel move to the right gives
                    // angleX = 10·π/180 ≈ 0.175 rad.
                    double angleX = dx * Math.PI / 180.0;
                    double angleY = dy * Math.PI / 180.0;
                    xx_GeVector3d vector = m_TotalExtents.MinPt.GetVectorTo(m_TotalExtents.MaxPt);
                    // The pivot is the midpoint of the extents: min (0,0,0) and max (100,50,0)
                    // give (50,25,0).
                    xx_GePoint3d basePt = m_TotalExtents.MinPt + 0.5 * vector;


                    // A horizontal drag spins about the Z axis through the pivot, composed with
                    // the saved eye transform.
                    xx_GeMatrix3d newTransformV = m_prevEyeTrf * xx_GeMatrix3d.Rotation(angleX, xx_GeVector3d.kZAxis, basePt);
                    // The pivot is carried through the saved eye transform, so a vertical drag
                    // tilts about an X axis through where the pivot now sits.
                    basePt.TransformBy(m_prevEyeTrf);
                    xx_GeMatrix3d newTransform = xx_GeMatrix3d.Rotation(angleY, xx_GeVector3d.kXAxis, basePt);

                    // The matrix is rebuilt from the saved start transform on each move rather
                    // than accumulated.
                    this.Scene.Matrix = newTransform * newTransformV;

                    this.Invalidate();

                }
            }
        }

        /// <summary>
        ///  Recurse through scene in reverse order to get graphical layer
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public  xx_GiEntity GetSelectedEnity(xx_GePoint3d point)
        {
            xx_GiEntity entity = null;
            // Walks from the last entity to the first, so the latest match in the list wins.
            // Entries that are not xx_GiEntity are skipped, and null is returned if none report
            // IsOn.
            for (int s = Scene.Entities.Count - 1; s >= 0; s--)
            {
                xx_GiEntity tmpentity = Scene.Entities[s] as xx_GiEntity;
                if (tmpentity != null && tmpentity.IsOn(point))
                {
                    entity = tmpentity;
                    break; // must be reverse
                }
            }
            return entity;
        }

        /// <summary>
        /// Zoom extents, call when no changes are made after imports or so.
        /// Otherwise, the viewport keeps updating the new positions of the graphics.
        /// </summary> 
        public void ZoomExtents()
        {
            // The Scale.ZoomExtents flag is set before the event, then the handler's values are
            // copied to the scene. By default that means centering on, a null pan matrix and the
            // current scale type.
            Scene.Scale.ZoomExtents = true;
            xx_GiViewportZoomExtentsEventArgs e = new xx_GiViewportZoomExtentsEventArgs(Scene.ScaleType, true); // indentity
            OnViewportZoomExtents(e);
            Scene.Center = e.Center; // open up center lock
            Scene.PanMatrix = e.PanMatrix; // Start scene from identity
            Scene.ScaleType = e.ScaleType;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // The repaint handler is detached while the press is handled, so the Draw that
            // StartPan makes into its pan bitmap does not invalidate the control; it is attached
            // again at the end.
            m_scene.GraphicsModified -= m_graphics_GraphicsModified;
            
            if (e.Button == MouseButtons.Middle)
            {
            // Only a single middle click starts a pan or an orbit; the second click of a
            // double-click does neither.
            if (e.Clicks == 1)
            {

                // Without Shift the drag pans; with Shift it orbits, though mouse moves rotate
                // only when CanRotate is true.
                if ((Control.ModifierKeys & Keys.Shift) == 0)
                {
                    this.StartPan(e.X, e.Y);
                }
                else // rotating
                {
                    this.m_rotating = true;

                    //get total extents of all 
                    this.m_TotalExtents = this.Scene.GetGeExtents(xx_GeMatrix3d.kIdentity);
                    this.m_prevEyeTrf = Scene.Matrix;
                    this.m_prevMousePoint = new Point(e.X, e.Y);
                            Scene.Center = false;
                }

            }
            }
            m_scene.GraphicsModified += m_graphics_GraphicsModified;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A release ends any pan and any orbit, whichever button was released.
            if (m_panning)
                this.EndPan(e.X, e.Y);
            m_rotating = false;

        }
        #endregion

        #region Panning public methods
        public void StartPan(double x, double y)
        {
            // initialize variables
            m_panCurPoint.X = m_panBeginPoint.X = x;
            m_panCurPoint.Y = m_panBeginPoint.Y = y;

            // Bitmap mode only; orbit mode pans through the pan matrix and needs no cached image.
            if (!m_CanOrbit && this.Scene != null) // old way
            {
                // set the scale of the Pan bitmap
                Bitmap tmpBitmap = new Bitmap(10, 10);
                Graphics g = Graphics.FromImage(tmpBitmap);
                this.Scene.Graphics = new xx_GraphicsWrapper(g);

                xx_GeExtents extents = this.Scene.GetGeExtents(this.Scene.GetGraphicsToScreenMatrix());
                // The bitmap covers the graphics' screen extents, with the origin zeroed so the
                // scene draws relative to the bitmap's top-left. A width of 199.6 rounds to 200,
                // and the bitmap gets 201 pixels.
                xx_GeRectangle Rect = extents.ToGeRectangle();
                Rect.Point.X = 0;
                Rect.Point.Y = 0;

                int width = (int)Math.Round(Rect.Width);
                int height = (int)Math.Round(Rect.Height);

                // Center and PanMatrix are saved because drawing into the bitmap sets Center. Both
                // are restored after the try block, even when creating the bitmap fails.
                bool tmpCenter = this.Scene.Center;
                xx_GeMatrix3d panTransform = this.Scene.PanMatrix;

                try
                {

                    m_panBitmap = new Bitmap(width + 1, height + 1);
                    Graphics tmpgr = Graphics.FromImage(m_panBitmap);

                    // paint background white
                    if (this.BackColor == Color.White)
                        tmpgr.FillRectangle(Brushes.White, 0, 0, width + 1, height + 1);
                    else
                    {
                        SolidBrush brush = new SolidBrush(this.BackColor);
                        tmpgr.FillRectangle(brush, 0, 0, width + 1, height + 1);
                    }

                    // get starting point for the bitmap, so less graphics will be translated into bitmap (profit)
                    extents = this.Scene.GetGeExtents(this.Scene.GetGraphicsToScreenMatrix());
                    // The extents' minimum in screen pixels is where the bitmap's top-left
                    // belongs; Paint adds the drag vector to it.
                    m_panBitmapStartPoint = extents.MinPt.Clone() as xx_GePoint3d;
                    m_panBitmapStartPoint.Z = 0; // remove translation for pan

                    // adjust bitmap for pan, by adjusting the scene
                    this.Scene.Bounds = Rect;
                    this.Scene.Graphics = new xx_GraphicsWrapper(tmpgr);
                    this.Scene.Center = true;

                    xx_Debug.Message("Nu draw vanuit startpan");
                    this.Scene.Draw(); // scene will call graphics modified, which invalidates the viewport..



                }
                catch (Exception ex)
                {
                    // A failure is reported and the pan still starts; with no bitmap, Paint keeps
                    // redrawing the scene normally.
                    xx_Debug.Fail("unable to create pan bitmap", ex);
                }

                this.Scene.Center = tmpCenter;
                this.Scene.PanMatrix = panTransform;
            }





            // Set in both modes; it routes later mouse moves to UpdatePan.
            m_panning = true;
        }
        public void UpdatePan(double x, double y)
        {
            if (m_panning)
            {
                // Orbit mode translates by the step since the previous move: going from (100,100)
                // to (105,98) appends a (5,-2) translation and makes (105,98) the current point.
                if (m_CanOrbit) // new way
                {
                    xx_GeVector3d panDist = new xx_GeVector3d(m_panCurPoint, new xx_GePoint3d(x, y, 0));
                    if (this.Scene.PanMatrix == null)
                        this.Scene.PanMatrix = xx_GeMatrix3d.Translation(panDist);
                    else
                        this.Scene.PanMatrix = this.Scene.PanMatrix * xx_GeMatrix3d.Translation(panDist);
                    
                    this.m_panCurPoint.X = x;
                    this.m_panCurPoint.Y = y;
                }
                else // old way
                {
                    // Bitmap mode only records the point; Paint turns it into the image offset.
                    this.m_panCurPoint.X = x;
                    this.m_panCurPoint.Y = y;
                }

                this.Invalidate();
            }
        }
        public void EndPan(double x, double y)
        {
            // Bitmap mode commits the whole drag at once: begin (100,100) and release (130,90)
            // append a (30,-10) translation. Orbit mode has already applied it move by move.
            if (!m_CanOrbit) // old way
            {
                xx_GeVector3d panDist = new xx_GeVector3d(m_panBeginPoint, new xx_GePoint3d(x, y, 0));
                if (this.Scene.PanMatrix == null)
                    this.Scene.PanMatrix = xx_GeMatrix3d.Translation(panDist);
                else
                    this.Scene.PanMatrix = this.Scene.PanMatrix * xx_GeMatrix3d.Translation(panDist);
            }

            m_panning = false;

            // The cached image is dropped and the current point reset; the next StartPan
            // overwrites the begin point.
            m_panBitmap = null;
            m_panCurPoint.X = 0;
            m_panCurPoint.Y = 0;
        }
        #endregion

        #region Begin/End update

        /// <summary>
        /// Begin updating graphics to the viewport, 
        /// when the update is finished the ending update function
        /// must be called to update the viewport
        /// </summary>
        public void BeginUpdate()
        {
            // BeginUpdate and EndUpdate forward to the scene and do nothing without one.
            if (this.Scene != null)
            {
                this.Scene.BeginUpdate();
            }
        }

        /// <summary>
        /// End updating the viewport, 
        /// must be called, after the beginupdate function was called.
        /// </summary>
        public void EndUpdate()
        {
            if (this.Scene != null)
            {
                this.Scene.EndUpdate();
            }
        }
        #endregion

    }




}
