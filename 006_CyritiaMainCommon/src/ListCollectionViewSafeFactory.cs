/*
 * Creates ListCollectionViewSafe views that all share one IObservableCollectionExFactory, which
 * the Lazy wrapper resolves on the first Create call and then reuses.
 */
using System;

namespace Cyritia.Main.Common
{
    public class ListCollectionViewSafeFactory : IListCollectionViewSafeFactory
    {
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;

        public ListCollectionViewSafeFactory(Lazy<IObservableCollectionExFactory> observableCollectionExFactory)
        {
            _observableCollectionExFactory = observableCollectionExFactory;
        }

        public ListCollectionViewSafe<T> Create<T>()
        {
            return new ListCollectionViewSafe<T>(_observableCollectionExFactory.Value);
        }

        /// <summary>
        /// A null list leaves the view on the empty source collection its factory created.
        /// </summary>
        public ListCollectionViewSafe<T> Create<T>(ObservableCollectionEx<T> list)
        {
            return new ListCollectionViewSafe<T>(_observableCollectionExFactory.Value, list);
        }
    }
}
