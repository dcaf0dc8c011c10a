using Cyritia.Main.Common;
using Cyritia.Main.Common.ViewModel;

namespace Cyritia.Main.Order.DispatchV2.ConsignmentsView
{
    /// <summary>
    /// The consignment list of a dispatch window: its rows and the dispatch view model it belongs to.
    /// </summary>
    public class ConsignmentsViewModel : ViewModelBase
    {
        protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;

        public DispatchViewModel Parent { get; private set; }

        public ObservableCollectionEx<ConsignmentRowViewModel> Consignments { get; }

        public ConsignmentsViewModel(IListCollectionViewSafeFactory listCollectionViewSafeFactory, IObservableCollectionExFactory observableCollectionExFactory, DispatchViewModel parent)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            Parent = parent;
            Consignments = observableCollectionExFactory.Create<ConsignmentRowViewModel>();
        }

        /// <summary>
        /// Lets go of the rows and the dispatch view model when the dispatch window closes.
        /// </summary>
        public void ClearEvents()
        {
            Consignments.Clear();
            Parent = null;
        }
    }
}
