/*
 * Builds CacheItemListOffice instances for a given cache, office and load type. Each one receives
 * the shared logger and cache data source together with the item-list and cache-item factories.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Cache;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public class CacheItemListOfficeFactory : ICacheItemListOfficeFactory
{
    private readonly Lazy<IItemListFactory> _implementationV2ItemListFactory;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Cyritia.Main.Server.Interfaces.ICache _cacheDataSource;
    private readonly Lazy<ICacheItemsFactory> _cacheItemsFactory;

    public CacheItemListOfficeFactory(
        Lazy<IItemListFactory> implementationV2ItemListFactory,
        ICyritiaLogger cyritiaLogger,
        Cyritia.Main.Server.Interfaces.ICache cacheDataSource,
        Lazy<ICacheItemsFactory> cacheItemsFactory)
    {
        _implementationV2ItemListFactory = implementationV2ItemListFactory;
        _cyritiaLogger = cyritiaLogger;
        _cacheDataSource = cacheDataSource;
        _cacheItemsFactory = cacheItemsFactory;
    }

    /// <summary>
    /// The lazy factories are resolved on the first Create, not at construction, and Lazy keeps
    /// that first value, so every list built here shares the same factory instances. The
    /// constraints make T the concrete CacheItem&lt;M&gt; that also implements I.
    /// </summary>
    public CacheItemListOffice<I, T, M> Create<I, T, M>(ICache cache, int OFF_Id, DataTypes refreshDataType, ResultContainer.CacheLoadTypes cacheLoadTypes) where I : ICacheItem<M>
        where T : CacheItem<M>, I
        where M : CacheItemModelBase
    {
        return new CacheItemListOffice<I, T, M>(
            _implementationV2ItemListFactory.Value,
            _cyritiaLogger,
            _cacheDataSource,
            _cacheItemsFactory.Value,
            cache,
            OFF_Id,
            cacheLoadTypes);
    }
}
