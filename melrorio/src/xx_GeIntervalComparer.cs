/*
 * Orders intervals by ascending Min only; Max and boundary inclusion are ignored. JoinIntervals
 * uses this order for its final sort.
 */
using System.Collections.Generic;

namespace melrorio {
    public class xx_GeIntervalComparer : IComparer<xx_GeInterval> {
        #region IComparer<GeInterval> Members

        public int Compare(xx_GeInterval interval1, xx_GeInterval interval2) {
            int ret = 0;

            // Equal minimums give 0, so [2 5] and ]2 9[ compare as equal.
            double diff = interval1.Min - interval2.Min;
            if(diff < 0) {
                ret = -1;
            }
            if(diff > 0) {
                ret = 1;
            }

            return ret;
        }

        #endregion
    }
}
