/*
 * Holds the settings for generating linear dimensions, each with a default. The class also
 * classifies direction vectors as horizontal, vertical or splay using ParallelEpsilon, and checks
 * lengths against MinLength and MaxLength. The three tolerance properties reject null; the others
 * accept any value.
 */
using System;

namespace melrorio.Dimensioning
{
    public class xx_LinearDimensionOptions
    {
        public xx_LinearDimensionOptions()
        {
            // Local dimension margin defaults to an xx_Margin built from 0.5.
            m_localDimensionMargin = new xx_Margin(0.5);
        }
        /// <summary>
        /// By default all segment kinds are generated.
        /// </summary>
        private xx_DimensionGeneratorSegments m_defaultGeneratedSegments = xx_DimensionGeneratorSegments.All;
        public xx_DimensionGeneratorSegments DefaultGeneratedSegments
        {
            get
            {
                return m_defaultGeneratedSegments;
            }
            set
            {
                m_defaultGeneratedSegments = value;
            }
        }

        private bool m_filterCollinearPoints = true;
        public bool FilterCollinearPoints
        {
            get
            {
                 return m_filterCollinearPoints;
            }
            set
            {
                m_filterCollinearPoints = value;
            }
        }

        /// <summary>
        /// Default tolerance used by IsSplay, IsVertical and IsHorizontal.
        /// </summary>
        private xx_GeTol m_parallelEpsilon = new xx_GeTol(1.0E-13);
        public xx_GeTol ParallelEpsilon
        {
            get
            {
                return m_parallelEpsilon;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("ParallelEpsilon cannot be null");

                m_parallelEpsilon = value;
            }
        }

        /// <summary>
        /// Plain number rather than an xx_GeTol, so it has no null check.
        /// </summary>
        private double m_directionEpsilon = 0.001;
        public double DirectionEpsilon
        {
            get
            {
                return m_directionEpsilon;
            }
            set
            {
                m_directionEpsilon = value;
            }
        }

        /// <summary>
        /// Inclusive lower bound in IsValidLength.
        /// </summary>
        private double m_minLength = 1.0;
        public double MinLength
        {
            get
            {
                return m_minLength;
            }
            set
            {
                m_minLength = value;
            }
        }

        /// <summary>
        /// Exclusive upper bound in IsValidLength; by default only double.MaxValue itself fails.
        /// </summary>
        private double m_maxLength = double.MaxValue;
        public double MaxLength
        {
            get
            {
                return m_maxLength;
            }
            set
            {
                m_maxLength = value;
            }
        }

        /// <summary>
        /// Defaults to a tolerance of 0.5.
        /// </summary>
        private xx_GeTol m_equalDimensionTolerance = new xx_GeTol(0.5);
        public xx_GeTol EqualDimensionTolerance
        {
            get
            {
                return m_equalDimensionTolerance;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("EqualDimensionTolerance cannot be null");

                m_equalDimensionTolerance = value;
            }
        }

        /// <summary>
        /// Defaults to a tolerance of 0.001.
        /// </summary>
        private xx_GeTol m_intersectDimensionTolerance = new xx_GeTol(0.001);
        public xx_GeTol IntersectDimensionTolerance
        {
            get
            {
                return m_intersectDimensionTolerance;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("IntersectDimensionTolerance cannot be null");

                m_intersectDimensionTolerance = value;
            }
        }

        private xx_Margin m_localDimensionMargin;
        public xx_Margin LocalDimensionMargin
        {
            get
            {
                return m_localDimensionMargin;
            }
            set
            {
                m_localDimensionMargin = value;
            }
        }

        private bool m_projectAlignedDimensions = true;
        public bool ProjectAlignedDimensions
        {
            get
            {
                return m_projectAlignedDimensions;
            }
            set
            {
                m_projectAlignedDimensions = value;
            }
        }

        /// <summary>
        /// Defaults to false, as does UseFarestGroupAsPossible.
        /// </summary>
        private bool m_fillGapsBetween;
        public bool FillGapsBetween
        {
            get
            {
                return m_fillGapsBetween;
            }
            set
            {
                m_fillGapsBetween = value;
            }
        }

        private bool m_useFarestGroupAsPossible;
        public bool UseFarestGroupAsPossible
        {
            get
            {
                return m_useFarestGroupAsPossible;
            }
            set
            {
                m_useFarestGroupAsPossible = value;
            }
        }

        /// <summary>
        /// Splay means the vector is parallel to neither the X axis nor the Y axis under
        /// ParallelEpsilon.
        /// </summary>
        public bool IsSplay(xx_GeVector3d vec)
        {
            if (vec == null) 
                throw new ArgumentNullException("vec cannot be null");

            return (!vec.IsParallelTo(xx_GeVector3d.kXAxis, m_parallelEpsilon)) 
                && (!vec.IsParallelTo(xx_GeVector3d.kYAxis, m_parallelEpsilon));
        }

        /// <summary>
        /// Unlike IsSplay, there is no null check here, so a null vector raises
        /// NullReferenceException; the same holds for IsHorizontal.
        /// </summary>
        public bool IsVertical(xx_GeVector3d vec)
        {
            return vec.IsParallelTo(xx_GeVector3d.kYAxis, m_parallelEpsilon);
        }

        public bool IsHorizontal(xx_GeVector3d vec)
        {
            return vec.IsParallelTo(xx_GeVector3d.kXAxis, m_parallelEpsilon);
        }

        /// <summary>
        /// Uses the absolute value, so the sign is ignored. Example with defaults: -0.5 fails, 1.0
        /// passes, and -3.0 passes.
        /// </summary>
        public bool IsValidLength(double length)
        {
            double absoluteLength = Math.Abs(length);
            return ((absoluteLength >= m_minLength) && (absoluteLength < m_maxLength));
        }
    } // public class xx_LinearDimensionOptions
} // namespace melrorio
