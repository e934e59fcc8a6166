/*
 * Carries zoom-extents settings to ViewportZoomExtents handlers, which may change them before the
 * viewport copies ScaleType, Center and PanMatrix onto its scene. Every constructor chains to the
 * three-argument one. Omitted arguments default to Proportional, centering on and a null pan
 * matrix, except that passing a pan matrix alone turns centering off.
 */
using System;

namespace melrorio
{
    public class xx_GiViewportZoomExtentsEventArgs : EventArgs
    {
        private ScaleType m_scaleType;
        private bool m_center;
        private xx_GeMatrix3d m_panMatrix;

        #region New way
        public xx_GiViewportZoomExtentsEventArgs()
            : this(ScaleType.Proportional, true, null)
        {

        }
        public xx_GiViewportZoomExtentsEventArgs(ScaleType scaleType)
            : this(scaleType, true, null)
        {

        }
        public xx_GiViewportZoomExtentsEventArgs(ScaleType scaleType, bool center)
            : this(scaleType, center, null)
        {

        }
        public xx_GiViewportZoomExtentsEventArgs(ScaleType scaleType, xx_GeMatrix3d panMatrix)
            : this(scaleType, false, panMatrix)
        {

        }
        /// <summary>
        /// Stores the values as given; a null pan matrix is allowed and is copied to the scene
        /// unchanged.
        /// </summary>
        public xx_GiViewportZoomExtentsEventArgs(ScaleType scaleType, bool center, xx_GeMatrix3d panMatrix)
        {
            this.m_scaleType = scaleType;
            this.m_center = center;
            this.m_panMatrix = panMatrix;
        }

        public ScaleType ScaleType
        {
            get { return this.m_scaleType; }
            set { this.m_scaleType = value; }
        }

        public bool Center
        {
            get { return this.m_center; }
            set { this.m_center = value; }
        }

        public xx_GeMatrix3d PanMatrix
        {
            get { return this.m_panMatrix; }
            set { this.m_panMatrix = value; }
        }
        #endregion
    }
}
