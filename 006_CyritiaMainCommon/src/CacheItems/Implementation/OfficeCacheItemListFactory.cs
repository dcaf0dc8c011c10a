/*
 * Builds OfficeCacheItemList instances for a given interface type and data item type. Each list
 * gets the shared office list factory and the global data, along with the caller's cache, message
 * service and refresh type.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Message.Server.Library;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class OfficeCacheItemListFactory : IOfficeCacheItemListFactory
    {
        private readonly Lazy<ICacheItemListOfficeFactory> _implementationCacheItemListOfficeFactory;
        private readonly IGlobalData _globalData;

        public OfficeCacheItemListFactory(Lazy<ICacheItemListOfficeFactory> implementationCacheItemListOfficeFactory, IGlobalData globalData) 
        {
            _implementationCacheItemListOfficeFactory = implementationCacheItemListOfficeFactory;
            _globalData = globalData;
        }

        public OfficeCacheItemList<I, T> Create<I, T>(ICache cache, IMessageServiceV2 messageService, Model.RefreshDataMessage.DataTypes refreshDataType) 
			where I : ICacheItemInterface
			where T : DataItem, I
		{
            // The Lazy office list factory is resolved on the first call, and later calls reuse
            // that same instance.
            return new OfficeCacheItemList<I, T>(_implementationCacheItemListOfficeFactory.Value, _globalData, cache, messageService, refreshDataType);
        }

        public OfficeCacheItemList<I, T> Create<I, T>(ICache cache, IMessageServiceV2 messageService, Model.RefreshDataMessage.DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) 
			where I : ICacheItemInterface
			where T : DataItem, I
		{
			// Works like the other overload, except that the load types are also forwarded to the
			// list's base.
			return new OfficeCacheItemList<I, T>(_implementationCacheItemListOfficeFactory.Value, _globalData, cache, messageService, refreshDataType, cacheLoadTypes);
        }
    }
}
