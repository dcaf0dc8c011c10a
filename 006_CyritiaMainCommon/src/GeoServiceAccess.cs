using System.Collections.Concurrent;

namespace Cyritia.Main.Common
{
    /// <summary>
    /// Holds one initialized geo service per office. The services come from the delegate given
    /// at construction, so each office gets its own instance.
    /// </summary>
    public class GeoServiceAccess : IGeoServiceAccess
    {
        private readonly Func<IGeoService> _geoServiceFactory;
        private readonly ConcurrentDictionary<int, Lazy<IGeoService>> _services = new();

        public GeoServiceAccess(Func<IGeoService> geoServiceFactory)
        {
            _geoServiceFactory = geoServiceFactory;
        }

        public IGeoService GetGeoServiceForOffice(int OFF_Id)
        {
            // The Lazy makes concurrent first calls for one office share a single Init.
            return _services.GetOrAdd(OFF_Id, id => new Lazy<IGeoService>(() =>
            {
                var geoService = _geoServiceFactory();
                geoService.Init(id);
                return geoService;
            })).Value;
        }

        public void ClearService(int OFF_Id)
        {
            _services.TryRemove(OFF_Id, out _);
        }
    }
}
