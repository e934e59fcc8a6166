using System;
using System.Collections.Generic;

namespace melrorio
{
    [Serializable()]
    public class xx_GePoint3dArray : List<xx_GePoint3d>
    {
        public xx_GePoint3dArray()
        {
        }
        public xx_GePoint3dArray(int capacity) : base(capacity)
        {
        }
        public xx_GePoint3dArray(IEnumerable<xx_GePoint3d> points) : base(points)
        {
        }

        /// Area in the XY plane, positive if the points run counterclockwise (left oriented)
        public double SignedArea()
        {
            double area = 0;
            for (int i = 0; i < Count; i++)
            {
                xx_GePoint3d p1 = this[i];
                xx_GePoint3d p2 = this[(i + 1) % Count];
                area += p1.X * p2.Y - p2.X * p1.Y;
            }
            return area * 0.5;
        }

        /// Sorts the points by their projection on vec
        public void Sort(xx_GeVector3d vec)
        {
            Sort((p1, p2) => p1.asVector().DotProduct(vec).CompareTo(p2.asVector().DotProduct(vec)));
        }

        public bool IsClosed()
        {
            return Count > 1 && this[0].Equals(this[Count - 1], new xx_GeTol());
        }

        public void MakeLeft()
        {
            if (SignedArea() < 0)
                Reverse();
        }

        public void MakeRight()
        {
            if (SignedArea() > 0)
                Reverse();
        }

        /// Removes the points that lie on the line through their neighbours (the last point is followed by the first)
        public void FilterColinearPoints()
        {
            xx_GeTol tol = new xx_GeTol();
            for (int i = 0; Count > 2 && i < Count; )
            {
                xx_GeVector3d v1 = this[(i + Count - 1) % Count].GetVectorTo(this[i]);
                xx_GeVector3d v2 = this[i].GetVectorTo(this[(i + 1) % Count]);
                if (v1.Length <= tol.EqualPoint || v2.Length <= tol.EqualPoint || v1.IsParallelTo(v2, tol))
                    RemoveAt(i);
                else
                    i++;
            }
        }
    }
}
