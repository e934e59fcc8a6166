using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;

namespace melrorio {

    /// <summary>
    /// Interval datatype with boundaries.
    /// </summary>
    /// <example>
    /// ]2 6]
    /// [8 1001]
    /// 80
    /// </example>
    public class xx_GeInterval {

        #region Member variables
        private bool m_includeMin;
        private double m_min;
        private bool m_includeMax;
        private double m_max;
        private string m_stringValue;
        #endregion

        #region Constructors

        /// <summary>
        /// Initalizes a new instance of GeInterval
        /// </summary>
        /// <param name="includeMin">Should include lower boundary?</param>
        /// <param name="min">Minimum value</param>
        /// <param name="max">Maximum value</param>
        /// <param name="includeMax">Should include upper boundary?</param>
        public xx_GeInterval(bool includeMin, double min, double max, bool includeMax) {
            m_includeMin = includeMin;
            m_includeMax = includeMax;

            m_min = min;
            m_max = max;

            m_stringValue = BuildStringRepresentation();
        }

        /// <summary>
        /// Initalizes a new instance of GeInterval (empty)
        /// </summary>
        public xx_GeInterval() {
            m_includeMin = m_includeMax = false;

            m_min = m_max = 0;

            m_stringValue = BuildStringRepresentation();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets the minimum value
        /// </summary>
        /// <returns>Minimum value</returns>
        public double Min {
            get {
                return m_min;
            }
        }

        /// <summary>
        /// Gets the maximum value
        /// </summary>
        /// <returns>Max value</returns>
        public double Max {
            get {
                return m_max;
            }
        }


        /// <summary>
        /// Gets whether or not the minimum boundary should be included in the interval.
        /// </summary>
        public bool IncludeMin {
            get {
                return m_includeMin;
            }
        }

        /// <summary>
        /// Gets whether or not the maximum boundary is should be in the interval.
        /// </summary>
        public bool IncludeMax {
            get {
                return m_includeMax;
            }
        }
        #endregion

        #region Instance Methods

        /// <summary>
        /// Determines if the supplied value is within this interval
        /// </summary>
        /// <param name="val">Value</param>
        /// <param name="tol">Tolerance (epsilon)</param>
        /// <returns>True if value is within this interval</returns>
        public bool InInterval(double val, xx_GeTol tol) {
            if(tol == null) {
                throw new ArgumentNullException("tol cannot be null");
            }
            return InInterval(val, tol.EqualPoint);
        }

        /// <summary>
        /// Determines if the supplied value is within this interval
        /// </summary>
        /// <param name="val">Value</param>
        /// <param name="epsilon">Tolerance epsilon value</param>
        /// <returns>True if value is within this interval</returns>
        /// <remarks>If defined in interval, minimum and maximum bounds are inclusive within the epsilon</remarks>
        public bool InInterval(double val, double epsilon) {
            bool minIn = false;
            bool maxIn = false;

            if(m_includeMin) {
                minIn = val >= m_min - epsilon;
            } else {
                minIn = val > m_min + epsilon;
            }

            if(m_includeMax) {
                maxIn = val <= m_max + epsilon;
            } else {
                maxIn = val < m_max - epsilon;
            }

            return minIn && maxIn;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public override string ToString() {
            return m_stringValue;
        }
        #endregion

        #region Private class methods
        // BuildStringRepresentation
        private string BuildStringRepresentation() {
            StringBuilder sb = new StringBuilder();

            if(m_includeMin) {
                sb.Append('[');
            } else {
                sb.Append(']');
            }

            // Add minimum representation
            if(m_min > Double.MinValue) {
                sb.Append(m_min.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            }
            sb.Append(' ');

            // Add maximum representation
            if(m_max < Double.MaxValue) {
                sb.Append(m_max.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            }

            if(m_includeMax) {
                sb.Append(']');
            } else {
                sb.Append('[');
            }

            return sb.ToString();
        }
        #endregion

        #region Class Methods

        /// <summary>
        /// Parses and creates a new GeInterval from the given
        /// string representation.
        /// </summary>
        /// <param name="interval">Interval string</param>
        /// <returns>New GeInterval object or null</returns>
        public static xx_GeInterval Parse(string interval) {
            xx_GeInterval geInterval = null;

            if(!string.IsNullOrEmpty(interval)) {

                // First check if the input is a static value
                double? minMaxValue = xx_Convert.ToNullableDouble(interval);

                if(minMaxValue != null) {
                    geInterval = new xx_GeInterval(true, minMaxValue.Value, minMaxValue.Value, true);
                } else {

                    interval = interval.Trim();

                    // Match interval (<[|]<double0>:{<double1>}>|<[|]>)
                    string intervalPattern = @"^(?<min_in>[\[\]])(?<min>-?[0-9]*\.?[0-9]*)(?:[ ]*[, ][ ]*)(?<max>-?[0-9]*\.?[0-9]*)(?<max_in>[\[\]])$";
                    Match m = Regex.Match(interval, intervalPattern);
                    if(m.Success) {
                        Group minInGroup = m.Groups["min_in"];
                        Group minGroup = m.Groups["min"];

                        Group maxInGroup = m.Groups["max_in"];
                        Group maxGroup = m.Groups["max"];

                        if(minInGroup != null && minInGroup.Success && minGroup != null && minGroup.Success &&
                            maxInGroup != null && maxInGroup.Success && maxGroup != null && maxGroup.Success) {


                            double? min = xx_Convert.ToNullableDouble(minGroup.Value, true);

                            if(string.IsNullOrEmpty(minGroup.Value) && min == null) {
                                min = Double.MinValue;
                            }

                            double? max = xx_Convert.ToNullableDouble(maxGroup.Value, true);
                            if(string.IsNullOrEmpty(maxGroup.Value) && max == null) {
                                max = Double.MaxValue;
                            }

                            if(min != null && max != null) {
                                geInterval = new xx_GeInterval(minInGroup.Value.Equals("["), min.Value, max.Value, maxInGroup.Value.Equals("]"));
                            }
                        }
                    }
                }
            }

            return geInterval;
        }
        #endregion

        #region Class functions

        #region join intervals
        // Determines whether or not two intervals can be joined
        // Intervals can be joined when min/max values overlap (given the in enclosing variables)
        private static bool CanBeJoined(xx_GeInterval interval1, xx_GeInterval interval2) {
            bool canBeJoined = true;

            if(interval1.Max < interval2.Min || interval2.Max < interval1.Min) {
                canBeJoined = false;

                // Corner case not OK
            } else if(interval1.Max == interval2.Min && !interval1.IncludeMax && !interval2.IncludeMin) {
                canBeJoined = false;

                // Corner case not OK
            } else if(interval2.Max == interval1.Min && !interval2.IncludeMax && !interval1.IncludeMin) {
                canBeJoined = false;

            }
            return canBeJoined;
        }

        // Joins a collection of interval structures (lines)
        // such that the resulting structure object contains as few splits
        // as possible.

        // Example: the input
        // [0 5], [3 10], [12 15] should be joined into a list of two
        // interval objects containing
        // [0 10], [12 15]
        public static List<xx_GeInterval> JoinIntervals(List<xx_GeInterval> intervals) {
            if(intervals.Count > 0) {
                if(intervals.Count == 1) {
                    return intervals;
                } else {
                    for(int i = 0; i < intervals.Count - 1; ++i) {

                        bool joinSucceeded = false;

                        for(int j = i + 1; !joinSucceeded && j < intervals.Count; ++j) {

                            if(CanBeJoined(intervals[i], intervals[j])) {
                                intervals[i] = JoinIntervals(intervals[i], intervals[j]);
                                intervals.RemoveAt(j);
                                joinSucceeded = true;
                            }
                        }

                        if(joinSucceeded) {
                            --i;
                        }
                    }
                }
            }
            // Finally sort the intervals by increasing minimum value
            xx_GeIntervalComparer comparer = new xx_GeIntervalComparer();
            intervals.Sort(comparer);
            return intervals;
        }
        #endregion

        private static xx_GeInterval JoinIntervals(xx_GeInterval interval1, xx_GeInterval interval2) {
            double newMin = Double.MaxValue;
            double newMax = Double.MinValue;

            bool newIncludeMin = true;
            bool newIncludeMax = true;

            if(interval1.Min < interval2.Min) {
                newMin = interval1.Min;
                newIncludeMin = interval1.IncludeMin;
            } else if(interval2.Min < interval1.Min) {
                newMin = interval2.Min;
                newIncludeMin = interval2.IncludeMin;

                // Special logic for equal minimum
            } else {
                newMin = interval1.Min;
                newIncludeMin = interval1.IncludeMin || interval2.IncludeMin;

            }

            if(interval1.Max > interval2.Max) {
                newMax = interval1.Max;
                newIncludeMax = interval1.IncludeMax;
            } else if(interval2.Max > interval1.Max) {
                newMax = interval2.Max;
                newIncludeMax = interval2.IncludeMax;
            } else {
                newMax = interval1.Max;
                newIncludeMax = interval1.IncludeMax || interval2.IncludeMax;
            }

            return new xx_GeInterval(newIncludeMin, newMin, newMax, newIncludeMax);
        }
        #endregion
    }
}
