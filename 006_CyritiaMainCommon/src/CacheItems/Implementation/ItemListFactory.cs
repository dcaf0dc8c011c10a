/*
 * Builds ItemList instances for any DataItem type and hands each one the two factories it needs.
 * Both factories are held as Lazy, so they are resolved on the first Create, and every list built
 * after that shares the same two instances.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Server.Interfaces;



namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class ItemListFactory : IItemListFactory
    {
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly Lazy<ICacheItemsFactory> _cacheItemsFactory;

        public ItemListFactory (
            Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
            Lazy<ICacheItemsFactory> cacheItemsFactory )
        {
            _observableCollectionExFactory = observableCollectionExFactory;
            _cacheItemsFactory = cacheItemsFactory;
        }
        public ItemList<T> Create<T>() where T : DataItem
        {
            return new ItemList<T>(_observableCollectionExFactory.Value, _cacheItemsFactory.Value);
        }
    }
}
