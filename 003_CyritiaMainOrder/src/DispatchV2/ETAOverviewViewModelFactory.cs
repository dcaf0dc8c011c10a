/*
 * Creates an ETAOverviewViewModel for a given DispatchViewModel. The list-view factory is resolved
 * lazily on the first Create call, and that same instance is handed to every view model built
 * afterwards.
 */
using Cyritia.Main.Common;
using System;

namespace Cyritia.Main.Order.DispatchV2
{
    public class ETAOverviewViewModelFactory : IETAOverviewViewModelFactory
    {
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;

        public ETAOverviewViewModelFactory(Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
        }

        public ETAOverviewViewModel Create(DispatchViewModel dispatchViewModel)
        {
            return new ETAOverviewViewModel(_listCollectionViewSafeFactory.Value, dispatchViewModel);
        }
    }
}
