using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Message.Server.Library;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.Implementation;

public interface ICacheItemList2Factory
{
    CacheItemList2<I, T> Create<I, T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType)
        where I : ICacheItemInterface
        where T : DataItem, I;

    /// <summary>
    /// Same as above, with an explicit load type.
    /// </summary>
    CacheItemList2<I, T> Create<I, T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType,
        CacheLoadTypes cacheLoadTypes)
        where I : ICacheItemInterface
        where T : DataItem, I;
}
