/*
 * Declares the search modes for city-distance lookups; the class has no state or behaviour.
 */
namespace Cyritia.Main.Model.Settings
{
    public class CityDistance
    {
        /// <summary>
        /// The listed modes are the only search choices this type offers.
        /// </summary>
        public enum SearchMode
        {
            CityName,
            CityIsUserData,
            CityHasUserDistances,
            All,
        }

        public CityDistance()
        {
        }
    }
}
