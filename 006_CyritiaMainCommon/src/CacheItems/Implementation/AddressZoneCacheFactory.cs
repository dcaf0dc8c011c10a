/*
 * Creates AddressZoneCache instances that all query the same server data source; each Create call
 * returns a new, empty cache.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class AddressZoneCacheFactory : IAddressZoneCacheFactory
    {
        private readonly Cyritia.Main.Server.Interfaces.ICache _cacheDataSource;

        public AddressZoneCacheFactory(Cyritia.Main.Server.Interfaces.ICache cacheDataSource)
        {
            _cacheDataSource = cacheDataSource;
        }

        /// <summary>
        /// Each instance keeps its own dictionary, so clearing one leaves the others intact.
        /// </summary>
        public AddressZoneCache Create()
        {
            return new AddressZoneCache(_cacheDataSource);
        }
    }
}
