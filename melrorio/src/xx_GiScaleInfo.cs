using System;

namespace melrorio
{
    ///<summary>
    /// Represents a scale and a displacement from its origin.
    ///</summary>
    public class xx_GiScaleInfo
    {
        /// <summary>
        /// Occurs whenever a property of the ScaleInfo is changed.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event argument.</param>
        public delegate void ChangedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Occurs whenever a property of the ScaleInfo is changed.
        /// </summary>
        public event ChangedDelegate Changed;

        /// <summary>
        /// On change-event of an entity.
        /// </summary>
        /// <param name="e">Event argument.</param>
        protected void OnChanged(EventArgs e)
        {
            if (Changed != null)
                Changed(this, e);
        }

        /// <summary>
        /// Cleared by every scale change, but not by changing Point.
        /// </summary>
        private bool m_zoomExtents = false;

        /// <summary>
        /// Initializes a new instance of ScaleInfo with the given width, height and zero location.
        /// </summary>
        public xx_GiScaleInfo()
            : this(1.0, 1.0, new xx_GePoint3d())
        {
        }

        private double m_scaleX = 1.0;

        private double m_scaleY = 1.0;

        /// <summary>
        /// Field initializers run before any constructor body. Constructors that take no point
        /// therefore keep this origin, and both factors start at 1.
        /// </summary>
        private xx_GePoint3d m_point = new xx_GePoint3d();

        /// <summary>
        /// Initializes a new instance of ScaleInfo with the given scale and zero location.
        /// </summary>
        /// <param name="scale">The scale.</param>
        public xx_GiScaleInfo(double scale)
        {
            // Constructors store the factors unchecked; only the setters reject values that are
            // zero or negative.
            m_scaleX = scale;
            m_scaleY = scale;
        }

        /// <summary>
        /// Initializes a new instance of ScaleInfo with the given scale and zero location.
        /// </summary>
        /// <param name="scaleX">The scale x for the width of the entities.</param>
        /// <param name="scaleY">The scale y for the height of the entities.</param>
        public xx_GiScaleInfo(double scaleX, double scaleY)
        {
            m_scaleX = scaleX;
            m_scaleY = scaleY;
        }

        /// <summary>
        /// Initializes a new instance of ScaleInfo with the given scale and point.
        /// </summary>
        /// <param name="scale">The scale for the width and height of the entities.</param>
        /// <param name="point">The scaling point.</param>
        public xx_GiScaleInfo(double scale, xx_GePoint3d point)
        {
            m_scaleX = scale;
            m_scaleY = scale;
            m_point = point;
        }

        /// <summary>
        /// Initializes a new instance of ScaleInfo with the given scale and point.
        /// </summary>
        /// <param name="scaleX">The scale x for the width of the entities.</param>
        /// <param name="scaleY">The scale y for the height of the entities.</param>
        /// <param name="point">The scaling point.</param>
        public xx_GiScaleInfo(double scaleX, double scaleY, xx_GePoint3d point)
        {
            m_scaleX = scaleX;
            m_scaleY = scaleY;
            m_point = point;
        }

        /// <summary>
        /// The scale value factor for the width of the entities.
        /// </summary>
        public double ScaleX
        {
            set
            {
                // A zero or negative value is ignored, yet ZoomExtents is still cleared and
                // Changed is still raised.
                if (value > 0)
                    m_scaleX = value;

                m_zoomExtents = false;

                OnChanged(EventArgs.Empty);
            }

            get { return m_scaleX; }
        }

        /// <summary>
        /// The scale value factor for the height of the entities.
        /// </summary>
        public double ScaleY
        {
            set
            {
                if (value > 0)
                    m_scaleY = value;

                m_zoomExtents = false;

                OnChanged(EventArgs.Empty);
            }
            get { return m_scaleY; }
        }

        /// <summary>
        /// Fija los factores de escala de la entidad.
        /// Sus valores tienen que ser mayores que cero.
        /// </summary>
        /// <param name="ScaleXVal">Factor de escala a lo largo del eje X.</param>
        /// <param name="scaleYVal">Factor de escala a lo largo del eje Y.</param>
        public void SetScale(double ScaleXVal, double scaleYVal)
        {
            // Each factor is checked on its own. SetScale(2, 0) sets X to 2, keeps the old Y,
            // clears ZoomExtents and raises Changed.
            if (ScaleXVal > 0)
                m_scaleX = ScaleXVal;

            if (scaleYVal > 0)
                m_scaleY = scaleYVal;

            m_zoomExtents = false;

            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The value scale factor for the entities.
        /// </summary>
        public double Scale
        {
            set
            {
                if (value > 0)
                {
                    m_scaleX = value;
                    m_scaleY = value;
                }

                m_zoomExtents = false;

                OnChanged(EventArgs.Empty);
            }
            // Reports the X factor only; after SetScale(2, 3) it returns 2.
            get { return m_scaleX; }
        }

        /// <summary>
        /// The displacement point from the zero location.
        /// </summary>
        public xx_GePoint3d Point
        {
            set
            {
                m_point = value;
                // Changing the displacement leaves ZoomExtents as it is.
                OnChanged(EventArgs.Empty);
            }

            get { return m_point; }
        }

        /// <summary>
        /// Determines whether the scale shoud be zoomextents or not.
        /// </summary>
        public bool ZoomExtents
        {
            set
            {
                m_zoomExtents = value;
                OnChanged(EventArgs.Empty);
            }
            get { return m_zoomExtents; }
        }

        /// <summary>
        /// Returns the respective scale matrix given the ScaleInfo.
        /// </summary>
        /// <returns>The scale matrix.</returns>
        public xx_GeMatrix3d GetScaleMatrix()
        {
            // Z is scaled by 1, so only X and Y change, with m_point passed as the scaling point.
            return xx_GeMatrix3d.Scale(m_scaleX, m_scaleY, 1.0, m_point);
        }
    }
}
