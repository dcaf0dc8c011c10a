/*
 * Creates AddressFormatElementCacheItemList instances, passing the lazily resolved office factory
 * plus the caller's cache, message service and refresh data type, and the load types when the
 * second overload is used.
 */
using System;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class AddressFormatElementCacheItemListFactory : IAddressFormatElementCacheItemListFactory
    {
        /// <summary>
        /// Lazy defers resolving the office factory until the first Create call, after which every
        /// created list shares the same instance.
        /// </summary>
        private readonly Lazy<ICacheItemListOfficeFactory> _implementationCacheItemListOfficeFactory;

        public AddressFormatElementCacheItemListFactory(Lazy<ICacheItemListOfficeFactory> implementationCacheItemListOfficeFactory)
        {
            _implementationCacheItemListOfficeFactory = implementationCacheItemListOfficeFactory;
        }

        public AddressFormatElementCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType) where T : DataItem
        {
            return new AddressFormatElementCacheItemList<T>(_implementationCacheItemListOfficeFactory.Value, cache, messageService, refreshDataType);
        }

        /// <summary>
        /// Without cacheLoadTypes, a list built by the first overload keeps its base default of
        /// CacheLoadTypes.All.
        /// </summary>
        public AddressFormatElementCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) where T : DataItem
        {
            return new AddressFormatElementCacheItemList<T>(_implementationCacheItemListOfficeFactory.Value, cache, messageService, refreshDataType, cacheLoadTypes);
        }
    }
}
