/*
 * Creates OfficeAndIdLookupObservableCollection<T> for any element type, passing each new
 * collection the observable collection factory, which the Lazy resolves on the first Create call.
 */
using Cyritia.Main.Common;
using System;

namespace Cyritia.Main.Order.DispatchV2
{
    public class OfficeAndIdLookupObservableCollectionFactory
        : IOfficeAndIdLookupObservableCollectionFactory
    {
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;

        public OfficeAndIdLookupObservableCollectionFactory(Lazy<IObservableCollectionExFactory> observableCollectionExFactory)
        {
            _observableCollectionExFactory = observableCollectionExFactory;
        }

        public OfficeAndIdLookupObservableCollection<T> Create<T>()
        {
            return new OfficeAndIdLookupObservableCollection<T>(_observableCollectionExFactory.Value);
        }
    }
}
