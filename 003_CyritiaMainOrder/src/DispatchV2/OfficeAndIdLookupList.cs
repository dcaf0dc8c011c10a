using System.Collections.Concurrent;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// Items looked up by office and id. Reading a missing pair gives the default value.
    /// </summary>
    public class OfficeAndIdLookupList<T>
    {
        private readonly ConcurrentDictionary<(int OFF_Id, int Id), T> _items = new();

        public T this[int OFF_Id, int Id]
        {
            get => _items.TryGetValue((OFF_Id, Id), out var item) ? item : default;
            set => _items[(OFF_Id, Id)] = value;
        }

        public List<T> ItemsClone => new List<T>(_items.Values);

        public bool TryAdd(int OFF_Id, int Id, T item) => _items.TryAdd((OFF_Id, Id), item);

        public bool Remove(int OFF_Id, int Id) => _items.TryRemove((OFF_Id, Id), out _);

        public void Clear() => _items.Clear();
    }
}
