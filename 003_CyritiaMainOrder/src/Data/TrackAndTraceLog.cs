/*
 * Keeps a delivery's track-and-trace status list for display. The constructor runs a SearchResult
 * load for the given delivery and copies its OrderStatuses into an observable collection, and
 * ClearEvents tears that collection down.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Order.TrackAndTrace;
using System.ComponentModel;

namespace Cyritia.Main.Order.Data
{
    public class TrackAndTraceLog : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
        }

        public virtual void ClearEvents()
        {
            PropertyChanged = null;

            // After ClearEvents, Statuses is null, so readers must check it before use; a second
            // call skips this block.
            if (Statuses != null)
            {
                Statuses.Clear();
                Statuses = null;
            }
        }

        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;

        private ObservableCollectionEx<StatusData> _statuses;

        public ObservableCollectionEx<StatusData> Statuses
        {
            get => _statuses;
            // Neither accessor raises PropertyChanged, so replacing the collection is not
            // announced.
            set => _statuses = value;
        }

        public TrackAndTraceLog(IObservableCollectionExFactory observableCollectionExFactory, Delivery del)
        {
            _observableCollectionExFactory = observableCollectionExFactory;

            var searchResult = new SearchResult(del);
            searchResult.Load();
            _statuses = _observableCollectionExFactory.Create<StatusData>(searchResult.OrderStatuses);
        }
    }
}
