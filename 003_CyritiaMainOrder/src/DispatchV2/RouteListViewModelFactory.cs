/*
 * Builds a RouteListViewModel for a given DispatchViewModel. The collection-view factory is held
 * lazily and resolved on first use, and each created view model receives it together with the
 * shared cache and global data.
 */
using Cyritia.Main.Common;
using System;

namespace Cyritia.Main.Order.DispatchV2;

public class RouteListViewModelFactory(
    Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory,
    ICache cache,
    IGlobalData globalData
) : IRouteListViewModelFactory
{
    private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
    private readonly ICache _cache = cache;
    private readonly IGlobalData _globalData = globalData;

    public RouteListViewModel Create(DispatchViewModel dispatchViewModel)
    {
        // Value resolves the lazy factory once, so every route list view model shares one
        // collection-view factory instance.
        return new RouteListViewModel(_listCollectionViewSafeFactory.Value, _cache, _globalData, dispatchViewModel);
    }
}
