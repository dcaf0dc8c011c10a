/*
 * Keeps a string-keyed dictionary in step with the collection's items, which gives constant-time
 * lookup by IKeyProvider.Key. Every change passes through OnCollectionChanged, which updates the
 * dictionary before handing the event to the base class.
 */
using System.Collections.Specialized;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common;

public class ObservableCollectionWithDictionaryEx<T>(IGlobalData globalData, ICyritiaLogger cyritiaLogger) : ObservableCollectionEx<T>(cyritiaLogger, globalData) where T : IKeyProvider
{
    private readonly Dictionary<string, T> _lookup = [];

    /// <summary>
    /// This override runs before the base class checks SupressNotification, so the dictionary is
    /// updated even for changes whose notifications are suppressed. Move is ignored because keys do
    /// not change.
    /// </summary>
    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        ArgumentNullException.ThrowIfNull(e, nameof(e));
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                foreach (T item in e.NewItems!)
                {
                    // A duplicate key overwrites the entry. Removing either of two items with the
                    // same key then drops the key, even though the other item stays in the list.
                    _lookup[item.Key] = item;
                }
                break;
            case NotifyCollectionChangedAction.Remove:
                foreach (T item in e.OldItems!)
                {
                    _lookup.Remove(item.Key);
                }
                break;
            case NotifyCollectionChangedAction.Replace:
                foreach (T item in e.OldItems!)
                {
                    _lookup.Remove(item.Key);
                }
                foreach (T item in e.NewItems!)
                {
                    _lookup[item.Key] = item;
                }
                break;
            case NotifyCollectionChangedAction.Reset:
                _lookup.Clear();
                // Reset, which RemoveRange raises, rebuilds the dictionary from the current items.
                foreach (T item in new List<T>(this))
                {
                    _lookup[item.Key] = item;
                }
                break;
        }
        base.OnCollectionChanged(e);
    }

    /// <summary>
    /// Matches by key only, not by item equality, and hides the base Contains.
    /// </summary>
    public bool Contains(T itm)
    {
        return _lookup.ContainsKey(itm.Key);
    }

    public bool ContainsKey(string key)
    {
        return _lookup.ContainsKey(key);
    }

    public bool TryGetValue(string key, out T itm)
    {
        return _lookup.TryGetValue(key, out itm!);
    }

    /// <summary>
    /// Returns false when the key already exists. Otherwise the item is added with notifications
    /// on.
    /// </summary>
    public bool TryAdd(T itm)
    {
        if (_lookup.ContainsKey(itm.Key))
        {
            return false;
        }
        Add(itm);
        return true;
    }

    /// <summary>
    /// Throws KeyNotFoundException for an unknown key.
    /// </summary>
    public new T this[string key] => _lookup[key];
}
