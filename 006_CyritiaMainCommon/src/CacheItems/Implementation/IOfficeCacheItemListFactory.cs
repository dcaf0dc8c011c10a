using System.Diagnostics.CodeAnalysis;
using Cyritia.Main.Message.Server.Library;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.Implementation;

using IMessageServiceV2 = Cyritia.Main.Message.Server.Library.IMessageServiceV2;

/// <summary>
/// Builds cache lists keyed by office, whose items are the offices themselves.
/// </summary>
public interface IOfficeCacheItemListFactory
{
    /// <summary>
    /// Uses the default load type.
    /// </summary>
    OfficeCacheItemList<I, T> Create<I, T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType)
        where I : ImplementationV2.ICacheItemInterface
        where T : DataItem, I;

    /// <summary>
    /// Same as above, with an explicit load type.
    /// </summary>
    OfficeCacheItemList<I, T> Create<I, T>(ICache cache, IMessageServiceV2 messageService, RefreshDataMessage.DataTypes refreshDataType,
        CacheLoadTypes cacheLoadTypes)
        where I : ImplementationV2.ICacheItemInterface
        where T : DataItem, I;
}
