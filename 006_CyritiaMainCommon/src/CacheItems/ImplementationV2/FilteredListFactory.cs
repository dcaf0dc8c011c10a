/*
 * Creates FilteredList instances that all share the injected cache and one list view factory,
 * which is resolved from its Lazy wrapper on the first Create and reused after that.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public class FilteredListFactory : IFilteredListFactory
{
    private readonly Lazy<IListCollectionViewExFactory> _implementationV2ListCollectionViewExFactory;
    private readonly ICache _cache;

    public FilteredListFactory(Lazy<IListCollectionViewExFactory> implementationV2ListCollectionViewExFactory, ICache cache)
    {
        _implementationV2ListCollectionViewExFactory = implementationV2ListCollectionViewExFactory;
        _cache = cache;
    }

    public FilteredList<T, M> Create<T, M>() where M : CacheItemModelBase
    {
        return new FilteredList<T, M>(_implementationV2ListCollectionViewExFactory.Value, _cache);
    }
}
