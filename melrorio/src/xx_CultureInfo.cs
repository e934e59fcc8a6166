/*
 * Builds a list of countries, one entry per two-letter region code, from the regions of all
 * specific cultures that the runtime reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace melrorio
{
    public class xx_CultureInfo
    {
        public class xx_Country
        {
            #region -------------------- Properties --------------------
            public string IsoCode { get; set; }
            public string Name { get; set; }
            public string EnglishName { get; set; }
            #endregion
        }

        public static IEnumerable<xx_Country> GetCountries()
        {
            List<xx_Country> retVal = new List<xx_Country>();

            var cultureInfo = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            foreach (var ci in cultureInfo)
            {
                var ri = new RegionInfo(ci.Name);
                // Several cultures can map to the same region, so the Exists check keeps only the
                // first culture seen for each code, and that culture's region fills the names.
                // Entries keep the order in which GetCultures returns them, and the check is a
                // linear scan of the list built so far.
                if (ri != null && retVal.Exists(e => e.IsoCode.Equals(ri.TwoLetterISORegionName)) == false)
                {
                    xx_Country newCountry = new xx_Country();
                    newCountry.IsoCode = ri.TwoLetterISORegionName;
                    newCountry.Name = ri.DisplayName;
                    newCountry.EnglishName = ri.EnglishName;
                    retVal.Add(newCountry);
                }
            }

            return retVal;
        }
    }
}
