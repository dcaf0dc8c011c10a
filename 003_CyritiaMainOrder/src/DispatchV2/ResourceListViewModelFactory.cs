/*
 * Builds a ResourceListViewModel for a given DispatchViewModel. It passes along the shared cache
 * and global data, plus three factories it holds as Lazy wrappers. Each wrapper's target is
 * resolved on the first Create call and reused for every later one.
 */
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using System;

namespace Cyritia.Main.Order.DispatchV2;

public class ResourceListViewModelFactory(
    Lazy<IResourceBaseQueueComparerFactory> resourceBaseQueueComparerFactory,
    Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory,
    Lazy<IFilteredListFactory> implementationV2FilteredListFactory,
    ICache cache,
    IGlobalData globalData
) : IResourceListViewModelFactory
{
    private readonly Lazy<IResourceBaseQueueComparerFactory> _resourceBaseQueueComparerFactory = resourceBaseQueueComparerFactory;
    private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
    private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
    private readonly ICache _cache = cache;
    private readonly IGlobalData _globalData = globalData;

    public ResourceListViewModel Create(DispatchViewModel dispatchViewModel)
    {
        // Reading Value on a Lazy creates its instance only once. Every view model this factory
        // builds therefore gets the same comparer, collection-view and filtered-list factory
        // objects.
        return new ResourceListViewModel(
            _resourceBaseQueueComparerFactory.Value,
            _listCollectionViewSafeFactory.Value,
            _implementationV2FilteredListFactory.Value,
            _cache,
            _globalData,
            dispatchViewModel
        );
    }
}
