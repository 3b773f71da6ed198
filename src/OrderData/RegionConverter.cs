/*
 * Turns a nullable Region into its UI display name, giving the wildcard "*" when no name applies.
 */

namespace Jaltelio.Common.Logic.ProductionOrderCore.OrderData
{
    /// <summary>
    /// Converter Helper for Region
    /// </summary>
    public static class RegionConverter
    {
        /// <summary>
        /// UI Region Names
        /// </summary>
        private const string StrEMEA = "EMEA";

        /// <summary>
        /// Region.NA is shown as "NA", the text held in the constant named for North America.
        /// </summary>
        private const string StrNorthAmerica = "NA";
        private const string StrChina = "China";

        /// <summary>
        /// Converts Region Enum into Region Name.
        /// </summary>
        /// <param name="regionId">ID</param>
        /// <returns>Region Name</returns>
        public static string ConvertRegionEnumToRegionName(Region? regionId)
        {
            // Validate input
            if (regionId == null)
                return "*";

            // Convert into string
            switch (regionId)
            {
                // Only EMEA, NA and China have names; null and any other Region value both end at
                // "*", so the result is never null.
                case Region.EMEA:
                    return StrEMEA;
                case Region.NA:
                    return StrNorthAmerica;
                case Region.China:
                    return StrChina;
            }

            // In case of error return default
            return "*";
        }
    }
}
