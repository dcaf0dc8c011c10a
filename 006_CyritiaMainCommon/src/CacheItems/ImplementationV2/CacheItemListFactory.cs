/*
 * Creates CacheItemList instances and passes each the same office factory, so every list builds
 * its per-OFF_Id offices the same way.
 */
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model.Cache;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Server.Interfaces;
using static Cyritia.Main.Model.Cache.ResultContainer;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public class CacheItemListFactory : ICacheItemListFactory
{
    /// <summary>
    /// Lazy, so the office factory is resolved only when the first list is created, not when this
    /// factory is constructed.
    /// </summary>
    private readonly Lazy<ICacheItemListOfficeFactory> _implementationV2CacheItemListOfficeFactory;

    public CacheItemListFactory(Lazy<ICacheItemListOfficeFactory> implementationV2CacheItemListOfficeFactory)
    {
        _implementationV2CacheItemListOfficeFactory = implementationV2CacheItemListOfficeFactory;
    }

    /// <summary>
    /// Returns a new list on every call; nothing is cached here, so callers must keep the instance.
    /// </summary>
    public CacheItemList<I, T, M> Create<I, T, M>(ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType)
        where I : ICacheItem<M>
        where T : CacheItem<M>, I
        where M : CacheItemModelBase
    {
        return new CacheItemList<I, T, M>(_implementationV2CacheItemListOfficeFactory.Value, cache, messageService, refreshDataType);
    }
    /// <summary>
    /// Same as the overload above, but sets the load strategy; the shorter overload leaves the list
    /// on All.
    /// </summary>
    public CacheItemList<I, T, M> Create<I, T, M>(ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes)
        where I : ICacheItem<M>
        where T : CacheItem<M>, I
        where M : CacheItemModelBase
    {
        return new CacheItemList<I, T, M>(_implementationV2CacheItemListOfficeFactory.Value, cache, messageService, refreshDataType, cacheLoadTypes);
    }

}
