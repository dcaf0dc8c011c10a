/*
 * Creates access-right cache lists for a data item type from a cache, a message service and a
 * refresh data type. The second overload also takes an explicit load type.
 */
using Cyritia.Main.Message.Server.Library;
using WeakEvent;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.Implementation;

public interface IAccessRightCacheItemListFactory
{
    AccessRightCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType) where T : DataItem;

    AccessRightCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType,
        CacheLoadTypes cacheLoadTypes) where T : DataItem;
}
