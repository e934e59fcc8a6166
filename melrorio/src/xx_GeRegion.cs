using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace melrorio
{
    /// <summary>
    /// A planar area bounded by outer rings, with holes bounded by inner rings.
    /// The rings hold the same point objects as the entity's points, so transforming the entity moves the rings.
    /// </summary>
    [Serializable()]
    public class xx_GeRegion : xx_GeEntity
    {
        private List<xx_GePoint3dArray> m_outerRings = new List<xx_GePoint3dArray>();
        private List<xx_GePoint3dArray> m_innerRings = new List<xx_GePoint3dArray>();

        public xx_GeRegion(xx_GePoint3d[] outerRing)
        {
            m_outerRings.Add(new xx_GePoint3dArray(outerRing));
            m_points.AddRange(outerRing);
        }

        public int OuterRings
        {
            get { return m_outerRings.Count; }
        }
        public int InnerRings
        {
            get { return m_innerRings.Count; }
        }

        public xx_GePoint3dArray GetOuterRingPoints(int index)
        {
            return m_outerRings[index];
        }
        public xx_GePoint3dArray GetInnerRingPoints(int index)
        {
            return m_innerRings[index];
        }

        protected override xx_GePoint3d[] GetUpdateInfo()
        {
            return m_points.ToArray();
        }

        public GraphicsPath ToOuterGraphicsPath()
        {
            return ToGraphicsPath(m_outerRings);
        }
        public GraphicsPath ToInnerGraphicsPath()
        {
            return ToGraphicsPath(m_innerRings);
        }

        /// The area of the outer rings without the inner rings
        public Region ToRegion()
        {
            Region region = new Region(ToOuterGraphicsPath());
            GraphicsPath inner = ToInnerGraphicsPath();
            if (inner != null)
                region.Exclude(inner);
            return region;
        }

        private static GraphicsPath ToGraphicsPath(List<xx_GePoint3dArray> rings)
        {
            GraphicsPath path = null;
            foreach (xx_GePoint3dArray ring in rings)
            {
                if (ring.Count < 2)
                    continue;
                if (path == null)
                    path = new GraphicsPath(FillMode.Alternate);
                path.AddPolygon(ring.ConvertAll(pt => pt.ToPointF()).ToArray());
            }
            return path;
        }
    }
}
