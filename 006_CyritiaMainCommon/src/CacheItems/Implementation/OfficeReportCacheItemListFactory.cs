/*
 * Builds OfficeReportCacheItemList instances for a given data item type. Each list gets the shared
 * office list factory along with the caller's cache, message service and refresh type, and one
 * overload also forwards the load types.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Message.Server.Library;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class OfficeReportCacheItemListFactory : IOfficeReportCacheItemListFactory
    {
        /// <summary>
        /// Held as Lazy so the office list factory is resolved on the first Create; every list
        /// built after that receives the same instance.
        /// </summary>
        private readonly Lazy<ICacheItemListOfficeFactory> _implementationCacheItemListOfficeFactory;

        public OfficeReportCacheItemListFactory(Lazy<ICacheItemListOfficeFactory> implementationCacheItemListOfficeFactory)
        {
            _implementationCacheItemListOfficeFactory = implementationCacheItemListOfficeFactory;
        }

        public OfficeReportCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, Model.RefreshDataMessage.DataTypes refreshDataType) 
			where T : DataItem
		{
            return new OfficeReportCacheItemList<T>(_implementationCacheItemListOfficeFactory.Value, cache, messageService, refreshDataType);
        }

        public OfficeReportCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, Model.RefreshDataMessage.DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) 
			where T : DataItem
		{
			return new OfficeReportCacheItemList<T>(_implementationCacheItemListOfficeFactory.Value, cache, messageService, refreshDataType, cacheLoadTypes);
        }
    }
}
