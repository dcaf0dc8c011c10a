/*
 * Builds CacheItemListOffice instances for a given office id, refresh data type and cache load
 * type. The logger and cache data source are handed over directly. The item list factory and cache
 * items factory are held in Lazy wrappers and read through Value on each Create, so they are built
 * no earlier than the first office cache.
 */
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class CacheItemListOfficeFactory : ICacheItemListOfficeFactory
    {
        private readonly Lazy<IItemListFactory> _implementationItemListFactory;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Server.Interfaces.ICache _cacheDataSource;
        private readonly Lazy<ICacheItemsFactory> _cacheItemsFactory;

        public CacheItemListOfficeFactory(Lazy<IItemListFactory> implementationItemListFactory, ICyritiaLogger cyritiaLogger, Server.Interfaces.ICache cacheDataSource, Lazy<ICacheItemsFactory> cacheItemsFactory)
        {
            _implementationItemListFactory = implementationItemListFactory;
            _cyritiaLogger = cyritiaLogger;
            _cacheDataSource = cacheDataSource;
            _cacheItemsFactory = cacheItemsFactory;
        }

        public CacheItemListOffice<T> Create<T>(int OFF_Id, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) where T : DataItem
        {
            return new CacheItemListOffice<T>(_implementationItemListFactory.Value, _cyritiaLogger, _cacheDataSource, _cacheItemsFactory.Value, OFF_Id, refreshDataType, cacheLoadTypes);
        }
    }
}
