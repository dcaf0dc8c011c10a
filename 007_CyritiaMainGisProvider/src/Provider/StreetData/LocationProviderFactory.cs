using Cyritia.Main.Server.Interfaces.Gis;
using Cyritia.Main.Utility;

namespace Cyritia.Main.GisProvider.Provider.StreetData
{
    /// <summary>Factory for <see cref="LocationProvider"/>.
    /// </summary>
    public class LocationProviderFactory : ILocationProviderFactory
    {
        private readonly IStreetData _address;
        private readonly ICyritiaLogger _cyritiaLogger;

        public LocationProviderFactory(IStreetData address, ICyritiaLogger cyritiaLogger)
        {
            _address = address;
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>Instance of <see cref="LocationProvider"/>
        /// </summary>
        /// <returns><see cref="LocationProvider"/></returns>
        public LocationProvider Create()
        {
            // Uses OFF_Id 0 for all street data lookups.
            return new LocationProvider(_address, _cyritiaLogger);
        }

        /// <summary>Instance of <see cref="LocationProvider"/> for the given OFF_Id
        /// </summary>
        /// <param name="OFF_Id">OFF_Id</param>
        /// <returns><see cref="LocationProvider"/></returns>
        public LocationProvider Create(int OFF_Id)
        {
            // Creates a provider bound to the given OFF_Id for country and coordinate lookups.
            return new LocationProvider(_address, _cyritiaLogger, OFF_Id);
        }
    }
}
