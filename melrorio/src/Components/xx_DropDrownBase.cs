using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace melrorio.Components
{
    /// <summary>
    /// Borderless, manually placed form kept out of the taskbar, painted with rounded corners and a
    /// 1-pixel border. It closes when it loses focus.
    /// </summary>
    public class xx_DropDrownBase : Form
    {
        int topLeftRadius;
        int topRightRadius;
        int bottomLeftRadius;
        int bottomRightRadius;

        Color m_borderColor;

        /// <summary>
        /// The colour of the drop down's 1 pixel border
        /// </summary>
        public Color BorderColor
        {
            get { return m_borderColor; }
            set { m_borderColor = value; }
        }

        public xx_DropDrownBase()
        {
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.None;
            // Keep these equal to the DefaultValue(10) attributes, or the designer treats the
            // defaults as changed.
            topLeftRadius = topRightRadius = bottomLeftRadius = bottomRightRadius = 10;

            BackColor = Color.FromArgb(252, 252, 249);
            BorderColor = Color.FromArgb(138, 134, 122);

            UpdateRegion();
        }

        /// <summary>
        /// Top left radius of the drop down
        /// </summary>
        [DefaultValue(10)]
        public int TopLeftRadius
        {
            get
            {
                return topLeftRadius;
            }
            set
            {
                topLeftRadius = value;
                UpdateRegion();
            }
        }

        /// <summary>
        /// Top right radius of the drop down
        /// </summary>
        [DefaultValue(10)]
        public int TopRightRadius
        {
            get
            {
                return topRightRadius;
            }
            set
            {
                topRightRadius = value;
                UpdateRegion();
            }
        }

        /// <summary>
        /// Bottom left radius of the drop down
        /// </summary>
        [DefaultValue(10)]
        public int BottomLeftRadius
        {
            get
            {
                return bottomLeftRadius;
            }
            set
            {
                bottomLeftRadius = value;
                UpdateRegion();
            }
        }

        /// <summary>
        /// Bottom rigth radius of the drop down
        /// </summary>
        [DefaultValue(10)]
        public int BottomRightRadius
        {
            get
            {
                return bottomRightRadius;
            }
            set
            {
                bottomRightRadius = value;
                UpdateRegion();
            }
        }

        /// <summary>
        /// Update the drop down after the corner radius values have been changed
        /// </summary>
        public void UpdateRegion()
        {
            // Invalidate forces a repaint, so OnPaintBackground redraws the corners with the new
            // radii.
            CreateGraphicsPath();
            Invalidate();
        }

        /// <summary>
        /// Function to create the graphics path that defines the drop down window. Overide to set custom drop down window. Normally the xx_DropDrown will automatically calculate this window.
        /// </summary>
        /// <returns>The new GraphicsPath that is the shape of the windows</returns>
        protected virtual GraphicsPath CreateGraphicsPath()
        {
            // Arguments go clockwise from the top left: top left, top right, bottom right, bottom
            // left.
            return CreateGraphicsPath(TopLeftRadius, TopRightRadius, bottomRightRadius, BottomLeftRadius, Width, Height);
        }

        /// <summary>
        /// Resize the drop down. This is so the window will be redrawn correctly on mouse up after a resize
        /// </summary>
        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            UpdateRegion();
        }

        /// <summary>
        /// Closes the window when the user drops focus on this window
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            Close();
        }

        /// <summary>
        /// Draws the background of this window
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            DrawBackground(e, TopLeftRadius, TopRightRadius, bottomRightRadius, BottomLeftRadius, Width, Height, BackColor, BorderColor);
        }

        /// <summary>
        /// Creates a GraphicsPath that represents the dropdown window given the width, height and corner radius parameters.
        /// </summary>
        /// <param name="topLeftRadius">Top left corner radius</param>
        /// <param name="topRightRadius">Top right corner radius</param>
        /// <param name="bottomRightRadius">Bottom right corner radius</param>
        /// <param name="bottomLeftRadius">Bottom left corner radius</param>
        /// <param name="width">Width of the form</param>
        /// <param name="height">Height of the form</param>
        public static GraphicsPath CreateGraphicsPath(int topLeftRadius, int topRightRadius, int bottomRightRadius, int bottomLeftRadius, int width, int height)
        {
            GraphicsPath gp = new GraphicsPath();

            // These are the last pixel column and row, e.g. a width of 300 puts the right edge at
            // x 299.
            int gwidth = width - 1;
            int gheight = height - 1;

            // Each corner box is radius by radius, so the arc bulges by half the radius. A radius
            // of 10 gives a 10x10 box, with straight edges starting 5 pixels from the corner. A
            // radius of 0 skips the arc and leaves a square corner.
            xx_GeRectangle tl_r = new xx_GeRectangle(0,0,topLeftRadius, topLeftRadius);
            xx_GeRectangle tr_r = new xx_GeRectangle(gwidth - topRightRadius, 0, topRightRadius, topRightRadius);
            xx_GeRectangle br_r = new xx_GeRectangle(gwidth - bottomRightRadius, gheight - bottomRightRadius, bottomRightRadius, bottomRightRadius);
            xx_GeRectangle bl_r = new xx_GeRectangle(0, gheight - bottomLeftRadius, bottomLeftRadius, bottomLeftRadius);

            // Add the corners
            // Top left
            if(tl_r.Width > 0) gp.AddArc(tl_r.ToRectangle(), 180, 90);

            // add the line to the top right corner
            gp.AddLine((float)tl_r.Width * 0.5f, 0, gwidth - (float)tr_r.Width * 0.5f, 0);

            // Top right
            if(tr_r.Width > 0) gp.AddArc(tr_r.ToRectangle(), 270, 90);

            // add the line along the right
            gp.AddLine(gwidth, (float)tr_r.Height * 0.5f, gwidth, gheight - (float)br_r.Height * 0.5f);

            // Bottom right
            if(br_r.Width > 0) gp.AddArc(br_r.ToRectangle(), 0, 90);

            // add the line along the bottom
            gp.AddLine(gwidth - (float)br_r.Width * 0.5f, gheight, (float)bl_r.Width * 0.5f, gheight);

            // Bottom left
            if(bl_r.Width > 0) gp.AddArc(bl_r.ToRectangle(), 90, 90);

            // add the line along the left
            gp.AddLine(0, gheight - (float)bl_r.Height * 0.5f, 0, (float)(tl_r.Height * 0.5));

            // The last line ends at (0, r/2), where the top-left arc begins at 180 degrees, so the
            // outline meets its start without an explicit CloseFigure.
            return gp;
        }

        public static void DrawBackground(PaintEventArgs e, int width, int height)
        {
            // Same 10-pixel corners as the instance defaults.
            DrawBackground(e, 10, 10, 10, 10, width, height);
        }

        public static void DrawBackground(PaintEventArgs e, int topLeftRadius, int topRightRadius, int bottomRightRadius, int bottomLeftRadius, int width, int height)
        {
            // Same colours the constructor sets, for forms that are not a xx_DropDrownBase.
            Color backColor = Color.FromArgb(252, 252, 249);
            Color borderColor = Color.FromArgb(138, 134, 122);

            DrawBackground(e, topLeftRadius, topRightRadius, bottomRightRadius, bottomLeftRadius, width, height, backColor, borderColor);
        }

        public static void DrawBackground(PaintEventArgs e, int topLeftRadius, int topRightRadius, int bottomRightRadius, int bottomLeftRadius, int width, int height, Color backColor, Color borderColor)
        {
            // Width and height are reduced here and again inside CreateGraphicsPath, so the
            // outline's right edge is at x = width - 2, e.g. 298 for a width of 300.
            GraphicsPath gp = CreateGraphicsPath(topLeftRadius, topRightRadius, bottomRightRadius, bottomLeftRadius, width - 1, height - 1);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                
            // We need a border so paint the background of the window border colour. The actual graphics path window shape is painted with the drop down windows background color later
            e.Graphics.FillRectangle(new SolidBrush(borderColor), 0, 0, width, height);
            // Only the inside of the path gets the background colour. The corners outside the arcs
            // keep the border colour.
            e.Graphics.FillPath(new SolidBrush(backColor), gp);
            // The anti-aliased 1-pixel outline blends the edge into the border colour behind it.
            e.Graphics.DrawPath(new Pen(borderColor, 1.0f), gp);
        }


    }
}
