/*
 * Carries a zoom request to ViewportZoom handlers. The scale type and step are settable, so a
 * handler can change how the viewport zooms, while the direction is fixed at construction. The
 * shorter constructors fill in a step of 1.2 or Proportional scaling.
 */
using System;

namespace melrorio
{
    public class xx_GiViewportZoomEventArgs : EventArgs
    {
        private ScaleType m_scaleType;
        private double m_zoomStep;
        private bool m_zoomIn;

        public xx_GiViewportZoomEventArgs(ScaleType scaleType, double zoomStep, bool zoomIn)
        {
            this.m_scaleType = scaleType;
            this.m_zoomStep = zoomStep;
            this.m_zoomIn = zoomIn;
        }
        /// <summary>
        /// Uses 1.2, matching the viewport's default zoom step.
        /// </summary>
        public xx_GiViewportZoomEventArgs(ScaleType scaleType, bool zoomIn)
            : this(scaleType, 1.2, zoomIn)
        {
        }
        public xx_GiViewportZoomEventArgs(double zoomStep, bool zoomIn)
            : this(ScaleType.Proportional, zoomStep, zoomIn)
        {
        }

        public ScaleType ScaleType
        {
            get { return this.m_scaleType; }
            set { this.m_scaleType = value; }
        }

        public double ZoomStep
        {
            get { return this.m_zoomStep; }
            set { this.m_zoomStep = value; }
        }

        public bool ZoomIn
        {
            get { return this.m_zoomIn; }
        }
    }
}
