/*
 * Builds a ResourceList for a given dispatch view model by handing it a fixed set of shared
 * dependencies. The constructor only stores them, ten wrapped in Lazy, so none of those ten
 * factories exists yet. Create reads each Lazy's Value, which creates the wrapped factory on first
 * access and returns that same instance afterwards, so every list made by one factory shares the
 * same sub-factories. Global data, logger and cache pass through unchanged, and no argument is
 * checked for null.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2;

public class ResourceListFactory : IResourceListFactory
{
    /// <summary>
    /// Each Lazy field postpones creating its factory until Create first reads Value, so
    /// constructing this class does not create them.
    /// </summary>
    private readonly Lazy<IContainerViewModelFactory> _cacheDataContainerViewModelFactory;
    private readonly Lazy<IHubViewModelFactory> _cacheDataHubViewModelFactory;
    private readonly Lazy<IEmployeeViewModelFactory> _cacheDataEmployeeViewModelFactory;
    private readonly Lazy<IOfficeViewModelFactory> _cacheDataOfficeViewModelFactory;
    /// <summary>
    /// Held directly rather than lazily, so these three already exist at construction and every
    /// list receives the same instances.
    /// </summary>
    private readonly IGlobalData _globalData;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Lazy<IQueueItemViewModelFactory> _queueItemViewModelFactory;
    private readonly Lazy<IQueueItemViewModelHelperFactory> _queueItemViewModelHelperFactory;
    private readonly Lazy<IRouteViewModelFactory> _cacheDataRouteViewModelFactory;
    private readonly Lazy<IVehicleViewModelFactory> _cacheDataVehicleViewModelFactory;
    private readonly Lazy<ISubcontractorViewModelFactory> _cacheDataSubcontractorViewModelFactory;
    private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
    private readonly ICache _cache;

    public ResourceListFactory(
        Lazy<IContainerViewModelFactory> cacheDataContainerViewModelFactory,
        Lazy<IHubViewModelFactory> cacheDataHubViewModelFactory,
        Lazy<IEmployeeViewModelFactory> cacheDataEmployeeViewModelFactory,
        Lazy<IOfficeViewModelFactory> cacheDataOfficeViewModelFactory,
        IGlobalData globalData,
        ICyritiaLogger cyritiaLogger,
        Lazy<IQueueItemViewModelFactory> queueItemViewModelFactory,
        Lazy<IQueueItemViewModelHelperFactory> queueItemViewModelHelperFactory,
        Lazy<IRouteViewModelFactory> cacheDataRouteViewModelFactory,
        Lazy<IVehicleViewModelFactory> cacheDataVehicleViewModelFactory,
        Lazy<ISubcontractorViewModelFactory> cacheDataSubcontractorViewModelFactory, 
        Lazy<IFilteredListFactory> implementationV2FilteredListFactory,
        ICache cache)
    {
        _cacheDataContainerViewModelFactory = cacheDataContainerViewModelFactory;
        _cacheDataHubViewModelFactory = cacheDataHubViewModelFactory;
        _cacheDataEmployeeViewModelFactory = cacheDataEmployeeViewModelFactory;
        _cacheDataOfficeViewModelFactory = cacheDataOfficeViewModelFactory;
        _globalData = globalData;
        _cyritiaLogger = cyritiaLogger;
        _queueItemViewModelFactory = queueItemViewModelFactory;
        _queueItemViewModelHelperFactory = queueItemViewModelHelperFactory;
        _cacheDataRouteViewModelFactory = cacheDataRouteViewModelFactory;
        _cacheDataVehicleViewModelFactory = cacheDataVehicleViewModelFactory;
        _cacheDataSubcontractorViewModelFactory = cacheDataSubcontractorViewModelFactory;
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _cache = cache;
    }

    /// <summary>
    /// Returns a new ResourceList on each call; the view model is the only per-call input, and an
    /// exception thrown while a Lazy creates its factory surfaces from this call.
    /// </summary>
    public ResourceList Create(DispatchViewModel dispatchViewModel)
    {
        // C# evaluates arguments left to right, so the first call forces the ten Lazy values in
        // this listed order.
        return new ResourceList(
            _cacheDataContainerViewModelFactory.Value,
            _cacheDataHubViewModelFactory.Value,
            _cacheDataEmployeeViewModelFactory.Value,
            _cacheDataOfficeViewModelFactory.Value,
            _globalData,
            _cyritiaLogger,
            _queueItemViewModelFactory.Value,
            _queueItemViewModelHelperFactory.Value,
            _cacheDataRouteViewModelFactory.Value,
            _cacheDataVehicleViewModelFactory.Value,
            _cacheDataSubcontractorViewModelFactory.Value,
            _implementationV2FilteredListFactory.Value,
            _cache,
            dispatchViewModel);
    }
}
