/*
 * Creates address format element cache lists for a data item type from a cache, a message service
 * and a refresh data type. The second overload also takes an explicit load type.
 */
using Cyritia.Main.Message.Server.Library;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.Implementation;

public interface IAddressFormatElementCacheItemListFactory
{
    AddressFormatElementCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType) where T : DataItem;

    AddressFormatElementCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType,
        CacheLoadTypes cacheLoadTypes) where T : DataItem;
}
