/*
 * Builds CacheItemList instances for a DataItem type from a cache, an optional message service and
 * a refresh data type, plus a cache load type in the second overload. The office-level factory is
 * held in a Lazy and resolved through Value no earlier than the first Create call. All lists built
 * here then share that one resolved factory.
 */
using Cyritia.Main.Message.Server.Library;
using static Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class CacheItemListFactory : ICacheItemListFactory
    {
        private readonly Lazy<ICacheItemListOfficeFactory> _implementationCacheItemListOfficeFactory;

        public CacheItemListFactory(Lazy<ICacheItemListOfficeFactory> implementationCacheItemListOfficeFactory)
        {
            _implementationCacheItemListOfficeFactory = implementationCacheItemListOfficeFactory;
        }

        public CacheItemList<T> Create<T>(ICache cache, IMessageServiceV2? messageService, DataTypes refreshDataType) where T : DataItem
        {
            return new CacheItemList<T>(_implementationCacheItemListOfficeFactory.Value, cache, messageService, refreshDataType);
        }

        public CacheItemList<T> Create<T>(ICache cache, IMessageServiceV2? messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) where T : DataItem
        {
            return new CacheItemList<T>(_implementationCacheItemListOfficeFactory.Value, cache, messageService, refreshDataType, cacheLoadTypes);
        }
    }
}
