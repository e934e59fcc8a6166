using System.Linq;

namespace melrorio.Dimensioning
{
    /// <summary>
    /// Dimension Generator's Segment Option
    /// </summary>
    public enum xx_DimensionGeneratorSegments
    {
        /// <summary>
        /// None segment
        /// </summary>
        None = 0, 

        /// <summary>
        /// horizonal segment
        /// </summary>
        Horizonal = 1, 

        /// <summary>
        /// vertical segment
        /// </summary>
        Vertical = 2, 

        /// <summary>
        /// Junction from horizonal and vertical segment
        /// </summary>
        Splay = 4, 

        /// <summary>
        /// all segments
        /// </summary>
        All = Horizonal | Vertical | Splay
    }

    /// <summary>
    /// Projection Option on X direction
    /// </summary>
    public enum xx_ProjectionOnXDirection
    {
        /// <summary>
        /// Auto based on 1st station
        /// </summary>
        Auto = 0,

        /// <summary>
        /// Project to top
        /// </summary>
        Top = 1,

        /// <summary>
        /// Project to bottom
        /// </summary>
        Bottom = 2
    }
}
