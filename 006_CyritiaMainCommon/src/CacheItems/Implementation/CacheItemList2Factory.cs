/*
 * Builds CacheItemList2 instances from a cache, an optional message service and a refresh data
 * type, plus a cache load type in the second overload. The office-level factory is held in a Lazy
 * and resolved through Value no earlier than the first Create call. Every list built here then
 * receives that same resolved factory instance.
 */
using Cyritia.Main.Message.Server.Library;
using static Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class CacheItemList2Factory : ICacheItemList2Factory
    {
        private readonly Lazy<ICacheItemListOfficeFactory> _implementationCacheItemListOfficeFactory;

        public CacheItemList2Factory(Lazy<ICacheItemListOfficeFactory> implementationCacheItemListOfficeFactory)
        {
            _implementationCacheItemListOfficeFactory = implementationCacheItemListOfficeFactory;
        }

        /// <summary>
        /// T must be a DataItem that also implements the interface type I, so one object serves as
        /// both the stored row and its public view.
        /// </summary>
        public CacheItemList2<I, T> Create<I, T>(ICache cache, IMessageServiceV2? messageService, DataTypes refreshDataType)
            where I : ImplementationV2.ICacheItemInterface
            where T : DataItem, I
        {
            return new CacheItemList2<I, T>(_implementationCacheItemListOfficeFactory.Value, cache, messageService, refreshDataType);
        }

        public CacheItemList2<I, T> Create<I, T>(ICache cache, IMessageServiceV2? messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes)
            where I : ImplementationV2.ICacheItemInterface
            where T : DataItem, I
        {
            return new CacheItemList2<I, T>(_implementationCacheItemListOfficeFactory.Value, cache, messageService, refreshDataType, cacheLoadTypes);
        }
    }
}
