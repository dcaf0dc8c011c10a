/*
 * Creates office report cache lists for a data item type from the cache, a message service and a
 * refresh type. An optional overload takes an explicit load type.
 */
using Cyritia.Main.Message.Server.Library;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.Implementation;


public interface IOfficeReportCacheItemListFactory
{
    OfficeReportCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType) where T : DataItem;

    OfficeReportCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType,
        CacheLoadTypes cacheLoadTypes) where T : DataItem;
}
