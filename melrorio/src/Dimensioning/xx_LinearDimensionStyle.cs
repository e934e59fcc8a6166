/*
 * Holds the drawing settings for linear dimensions: baseline offset, text size, extension line
 * offsets, unit format and whether lines are shown. The constructor sets defaults, and every
 * setter accepts any value without checks.
 */
namespace melrorio.Dimensioning
{
    public class xx_LinearDimensionStyle
    {
        /// <summary>
        /// Defaults: baseline offset 150, text size 80, both extension line offsets 20, and lines
        /// shown. UnitFormat stays null until assigned.
        /// </summary>
        public xx_LinearDimensionStyle()
        {
            m_baseLineOffset = 150;
            m_textSize = 80;
            m_extensionLineOffsetFromOrigin = 20;
            m_extensionLineOffsetBeyondDimLine = 20;
            m_showLines = true;
        }
        #region BaseLineOffset
        private double m_baseLineOffset;
        public double BaseLineOffset
        {
            get
            {
                return m_baseLineOffset;
            }
            set
            {
                m_baseLineOffset = value;
            }
        }
        #endregion

        #region TextSize
        private double m_textSize;
        public double TextSize
        {
            get
            {
                return m_textSize;
            }
            set
            {
                m_textSize = value;
            }
        }
        #endregion

        #region ExtensionLineOffsetFromOrigin
        private double m_extensionLineOffsetFromOrigin;
        public double ExtensionLineOffsetFromOrigin
        {
            get
            {
                return m_extensionLineOffsetFromOrigin;
            }
            set
            {
                m_extensionLineOffsetFromOrigin = value;
            }
        }
        #endregion

        private double m_extensionLineOffsetBeyondDimLine;
        public double ExtensionLineOffsetBeyondDimLine
        {
            get
            {
                return m_extensionLineOffsetBeyondDimLine;
            }
            set
            {
                m_extensionLineOffsetBeyondDimLine = value;
            }
        }

        #region UnitFormat
        /// <summary>
        /// Null unless set.
        /// </summary>
        private xx_UnitConversionBinding m_unitFormat;
        public xx_UnitConversionBinding UnitFormat
        {
            get
            {
                return m_unitFormat;
            }
            set
            {
                m_unitFormat = value;
            }
        }
        #endregion

        /// <summary>
        /// Defaults to true in the constructor.
        /// </summary>
        private bool m_showLines;
        public bool ShowLines
        {
            get 
            { 
                return m_showLines; 
            }
            set
            {
                m_showLines = value; 
            }
        }
    } // xx_LinearDimensionStyle
} // namespace melrorio
