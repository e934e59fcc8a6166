using System;

namespace melrorio
{
    [Serializable()]
    public class xx_GePlane : xx_GeObject
    {
        private xx_GePoint3d m_origin;
        private xx_GeVector3d m_normal;

        public xx_GePlane(xx_GePoint3d origin, xx_GeVector3d normal)
        {
            m_origin = origin;
            m_normal = normal;
        }

        public xx_GePoint3d Origin
        {
            get { return m_origin; }
        }
        public xx_GeVector3d Normal
        {
            get { return m_normal; }
        }
    }
}
