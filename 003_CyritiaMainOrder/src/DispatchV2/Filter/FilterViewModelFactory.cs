/*
 * Creates filter view models by handing dependencies injected once into the factory to each new
 * FilterViewModel, together with the dispatch view model supplied on each call. Four dependencies
 * arrive wrapped in Lazy, so they are resolved only when Create first reads them, and the resolved
 * instances are then reused.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.DispatchV2.Filter
{
    public class FilterViewModelFactory : IFilterViewModelFactory
    {
        /// <summary>
        /// Reading Value in Create resolves this on first use, and later calls get the same
        /// instance back.
        /// </summary>
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly Lazy<IFilterSettingsFactory> _filterSettingsFactory;
        private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
        /// <summary>
        /// Passed as is, so every view model from this factory shares this same filter source.
        /// </summary>
        private readonly IFilter _filterDataSource;
        private readonly Lazy<IUserOfficeSetting> _userOfficeSetting;
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;
        private readonly ICyritiaLogger _logger;

        public FilterViewModelFactory(
            Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
            Lazy<IFilterSettingsFactory> filterSettingsFactory,
            Lazy<IFilteredListFactory> implementationV2FilteredListFactory,
            IFilter filterDataSource,
            Lazy<IUserOfficeSetting> userOfficeSetting,
            ICache cache,
            IGlobalData globalData,
            ICyritiaLogger logger)
        {
            _observableCollectionExFactory = observableCollectionExFactory;
            _filterSettingsFactory = filterSettingsFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _filterDataSource = filterDataSource;
            _userOfficeSetting = userOfficeSetting;
            _cache = cache;
            _globalData = globalData;
            _logger = logger;
        }

        /// <summary>
        /// The dispatch view model is the only per-call input, and nothing is cached, so each call
        /// returns a new FilterViewModel.
        /// </summary>
        public FilterViewModel Create(DispatchViewModel dispatchViewModel)
        {
            return new FilterViewModel(
                _observableCollectionExFactory.Value,
                _filterSettingsFactory.Value,
                _implementationV2FilteredListFactory.Value,
                _filterDataSource,
                _userOfficeSetting.Value,
                _cache,
                _globalData,
                dispatchViewModel,
                _logger);
        }
    }
}
