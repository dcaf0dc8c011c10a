/*
 * Creates consignment view models for a dispatch parent, passing each one a list-collection-view
 * factory and an observable-collection factory.
 */
namespace Cyritia.Main.Order.DispatchV2.ConsignmentsView {
    public class ConsignmentsViewModelFactory : IConsignmentsViewModelFactory {
        /// <summary>
        /// Both dependencies are Lazy, so neither factory is built until the first Create call.
        /// Later calls reuse the same instances.
        /// </summary>
        private readonly Lazy<Common.IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        private readonly Lazy<Common.IObservableCollectionExFactory> _observableCollectionExFactory;

        public ConsignmentsViewModelFactory(Lazy<Common.IListCollectionViewSafeFactory> listCollectionViewSafeFactory, Lazy<Common.IObservableCollectionExFactory> observableCollectionExFactory) {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
        }

        public ConsignmentsViewModel Create(DispatchViewModel parent) {
            return new ConsignmentsViewModel(_listCollectionViewSafeFactory.Value, _observableCollectionExFactory.Value, parent);
        }
    }
}
