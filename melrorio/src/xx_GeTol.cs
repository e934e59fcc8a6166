/*
 * Holds one distance tolerance, EqualPoint, that geometry code uses when comparing points; it
 * defaults to 1e-11 and can be changed later.
 */
namespace melrorio
{
    public class xx_GeTol
    {
        public xx_GeTol() : this(1e-11)
        {
        }

        private double m_equalPoint = 1e-11;

        public xx_GeTol(double equalPoint)
        {
            m_equalPoint = equalPoint;
        }

        public double EqualPoint
        {
            get { return m_equalPoint; }
            set { m_equalPoint = value; }
        }
    }
}
