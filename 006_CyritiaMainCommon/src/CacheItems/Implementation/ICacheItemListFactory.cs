/*
 * Creates single-type cache lists for data items from a cache, a message service and a refresh
 * data type, optionally with an explicit load type.
 */
using Cyritia.Main.Message.Server.Library;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.Implementation;


public interface ICacheItemListFactory
{
    CacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType) where T : DataItem;

    CacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType,
        CacheLoadTypes cacheLoadTypes) where T : DataItem;
}
