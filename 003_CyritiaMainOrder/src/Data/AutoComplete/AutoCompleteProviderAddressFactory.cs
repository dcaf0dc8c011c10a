/*
 * Builds address autocomplete providers for a given OFF_Id, search type and address. Each one is
 * handed the data source, cache and global data this factory was built with.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Addresses;
using System;

namespace Cyritia.Main.Order.Data.AutoComplete
{
    public class AutoCompleteProviderAddressFactory : IAutoCompleteProviderAddressFactory
    {
        /// <summary>
        /// Wrapped in Lazy, so these are resolved at the first Create call and the same instances
        /// are reused by every later provider.
        /// </summary>
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly IAddress _addressAccessDataSource;
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;

        public AutoCompleteProviderAddressFactory(
            Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory,
            Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
            IAddress addressAccessDataSource,
            ICache cache,
            IGlobalData globalData
            )
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _addressAccessDataSource = addressAccessDataSource;
            _cache = cache;
            _globalData = globalData;
        }

        /// <summary>
        /// Each call builds a new provider; nothing is kept per address or search type.
        /// </summary>
        public AutoCompleteProviderAddress Create(int OFF_Id, AutoCompleteProviderAddress.SearchTypes searchType, Address address)
        {
            return new AutoCompleteProviderAddress(_listCollectionViewSafeFactory.Value, _observableCollectionExFactory.Value, _addressAccessDataSource, _cache, _globalData, OFF_Id, searchType, address);
        }
    }
}
