/*
 * Creates ItemList instances, each already holding the header rows its constructor adds. The
 * collection and cache-item factories are resolved from their Lazy wrappers on first use and then
 * shared by all lists.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public class ItemListFactory : IItemListFactory
{
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly Lazy<ICacheItemsFactory> _cacheItemsFactory;

    public ItemListFactory(Lazy<IObservableCollectionExFactory> observableCollectionExFactory, Lazy<ICacheItemsFactory> cacheItemsFactory)
    {
        _observableCollectionExFactory = observableCollectionExFactory;
        _cacheItemsFactory = cacheItemsFactory;
    }

    public ItemList<I, T, M> Create<I, T, M>() where T : CacheItem<M>, I where M : CacheItemModelBase
    {
        return new ItemList<I, T, M>(_observableCollectionExFactory.Value, _cacheItemsFactory.Value);
    }
}
