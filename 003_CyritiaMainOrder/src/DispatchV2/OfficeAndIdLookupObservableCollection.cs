using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// An observable list of items that can also be found by office and id. Setting a pair adds
    /// the item, or puts it in the place of the item stored under that pair.
    /// </summary>
    public class OfficeAndIdLookupObservableCollection<T>
    {
        private readonly OfficeAndIdLookupList<T> _lookup = new();

        public ObservableCollectionEx<T> Items { get; }

        public OfficeAndIdLookupObservableCollection(IObservableCollectionExFactory observableCollectionExFactory)
        {
            Items = observableCollectionExFactory.Create<T>();
        }

        public T this[int OFF_Id, int Id]
        {
            get => _lookup[OFF_Id, Id];
            set
            {
                var old = _lookup[OFF_Id, Id];
                _lookup[OFF_Id, Id] = value;
                if (old != null)
                {
                    Items.Remove(old);
                }
                if (value != null)
                {
                    Items.Add(value);
                }
            }
        }

        public int Count => Items.Count;

        public bool Remove(int OFF_Id, int Id)
        {
            var old = _lookup[OFF_Id, Id];
            return _lookup.Remove(OFF_Id, Id) && old != null && Items.Remove(old);
        }

        public void Clear()
        {
            _lookup.Clear();
            Items.Clear();
        }
    }
}
