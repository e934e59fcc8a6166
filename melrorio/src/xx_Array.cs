/*
 * Tests whether two arrays share any element.
 */
using System;

namespace melrorio
{
    public class xx_Array
    {
        #region ----- Methods/Functions -----
        /// <summary>
        /// Compares every element of a with every element of b through Equals and stops at the
        /// first match; if either array is empty, the result is false. Elements of a must not be
        /// null, because Equals is called on them.
        /// </summary>
        public static bool HasDuplicates(Array a, Array b)
        {
            bool retVal = false;

            foreach (Object objA in a)
            {
                foreach (Object objB in b)
                {
                    if (objA.Equals(objB) == true)
                    {
                        retVal = true;
                        break;
                    }
                }
                if (retVal == true)
                {
                    break;
                }
            }

            return retVal;
        }
        #endregion

    }
}
