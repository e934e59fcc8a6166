/*
 * Holds four edge sizes for a margin, all zero by default. Width and Height read as the sum of
 * opposite edges and, when set, split the value evenly between the two edges, as the two-value
 * constructor does; All sets every edge to one value. Every constructor chains down to the
 * four-edge one.
 */
namespace melrorio
{
    public class xx_Margin
    {
        private double m_left = 0;
        private double m_right = 0;
        private double m_top = 0;
        private double m_bottom = 0;

        public xx_Margin()
            : this(0)
        {
        }

        public xx_Margin(double all)
            : this(all, all, all, all)
        {
        }

        /// <summary>
        /// Each total is halved: width 10 and height 6 give left and right 5, top and bottom 3.
        /// </summary>
        public xx_Margin(double width, double height)
            : this(width / 2, width / 2, height / 2, height / 2)
        {
        }

        public xx_Margin(double left, double right, double top, double bottom)
        {
            this.m_left = left;
            this.m_right = right;
            this.m_top = top;
            this.m_bottom = bottom;
        }

        /// <summary>
        /// Write-only, since there is no single value to read back once the edges differ.
        /// </summary>
        public double All
        {
            set
            {
                this.Left = value;
                this.Right = value;
                this.Top = value;
                this.Bottom = value;
            }
        }

        public double Width
        {
            get
            {
                return m_left + m_right;
            }
            set
            {
                // Both sides get half, because m_right copies the Left just set: setting Width to
                // 7 gives 3.5 on each side, and Width reads back 7.
                m_left = value / 2;
                m_right = this.Left;
            }
        }

        public double Height
        {
            get
            {
                return m_top + m_bottom;
            }
            set
            {
                // Same split as Width: top and bottom each get half of the value.
                m_top = value / 2;
                m_bottom = this.Top;
            }
        }

        public double Left
        {
            get
            {
                return m_left;
            }
            set
            {
                m_left = value;
            }
        }

        public double Right
        {
            get
            {
                return m_right;
            }
            set
            {
                m_right = value;
            }
        }

        public double Top
        {
            get
            {
                return m_top;
            }
            set
            {
                m_top = value;
            }
        }

        public double Bottom
        {
            get
            {
                return m_bottom;
            }
            set
            {
                m_bottom = value;
            }
        }

    }
}
