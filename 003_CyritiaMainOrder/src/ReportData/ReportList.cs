/*
 * Keeps a list of keyed report items together with a dictionary from each item's Key to the item,
 * so items can be found by key or by office and record id. Add rejects null items and empty keys
 * and ignores items whose key is already present, so each key appears at most once in both the
 * list and the dictionary.
 */
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.ReportData;

public class ReportList<T>() : ReportDataListWithLookup<T>() where T : IKeyProvider
{
}

public abstract class ReportDataListWithLookup<T> : List<T> where T : IKeyProvider
{
    private readonly Dictionary<Key, T> _lookup = [];

    /// <summary>
    /// Builds a Key from the two ids and uses the Key indexer.
    /// </summary>
    public T? this[int OFF_Id, int XXX_Id]
    {
        get
        {
            var key = new Key(OFF_Id, XXX_Id);
            return this[key];
        }
        set
        {
            var key = new Key(OFF_Id, XXX_Id);
            this[key] = value;
        }
    }

    /// <summary>
    /// Returns the default value for an unknown key. The setter ignores the given key and adds the
    /// value under its own Key.
    /// </summary>
    public T? this[Key key]
    {
        get
        {
            if (_lookup.TryGetValue(key, out T? ovalue))
            {
                return ovalue;
            }

            return default;
        }
        set
        {
            Add(value);
        }
    }

    public virtual void Add(T item)
    {
        if (item == null)
        {
            throw new ArgumentException("item cant be null");
        }

        if (item.Key.IsEmpty)
        {
            throw new ArgumentException("item key cant be empty");
        }

        // A duplicate key leaves both the dictionary and the list unchanged, without an error.
        if (_lookup.TryAdd(item.Key, item))
        {
            base.Add(item);
        }
    }

    public bool Contains(T itm)
    {
        return _lookup.ContainsKey(itm.Key);
    }

    /// <summary>
    /// The item stored under the key is removed from the list, which may be a different object from
    /// the one passed in.
    /// </summary>
    public void Remove(T itm)
    {
        if (_lookup.Remove(itm.Key, out T? stored))
        {
            base.Remove(stored!);
        }
    }
}
