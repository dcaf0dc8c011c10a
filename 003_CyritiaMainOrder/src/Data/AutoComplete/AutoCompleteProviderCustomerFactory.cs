/*
 * Builds customer autocomplete providers for an OFF_Id, REG_Id, search type and delivery, sharing
 * one data source and cache among them all.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Addresses;
using System;

namespace Cyritia.Main.Order.Data.AutoComplete
{
    public class AutoCompleteProviderCustomerFactory : IAutoCompleteProviderCustomerFactory
    {
        /// <summary>
        /// Resolved lazily on the first Create call; later providers receive the same instances.
        /// </summary>
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly IAddress _addressAccessDataSource;
        private readonly ICache _cache;

        public AutoCompleteProviderCustomerFactory(
            Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory,
            Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
            IAddress addressAccessDataSource,
            ICache cache
            )
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _addressAccessDataSource = addressAccessDataSource;
            _cache = cache;
        }

        /// <summary>
        /// Each call returns a new provider bound to the given delivery.
        /// </summary>
        public AutoCompleteProviderCustomer Create(int OFF_Id, int REG_Id, AutoCompleteProviderCustomer.SearchTypes searchType, Delivery delivery)
        {
            return new AutoCompleteProviderCustomer(_listCollectionViewSafeFactory.Value, _observableCollectionExFactory.Value, _addressAccessDataSource, _cache, OFF_Id, REG_Id, searchType, delivery);
        }
    }
}
