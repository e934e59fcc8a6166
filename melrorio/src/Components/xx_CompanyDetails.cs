/*
 * Exposes one shared, read-only key path string; instances hold no state.
 */
namespace melrorio.Components
{
    public class xx_CompanyDetails
    {
        public static readonly string COMPANYDATAKEY = "SOFTWARE\\pelvoVan bvba\\CompanyData";

        public xx_CompanyDetails() { }

    }

}
