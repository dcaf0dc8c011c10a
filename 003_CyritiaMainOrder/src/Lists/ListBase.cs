/*
 * Keeps an observable list of order data together with ActiveItems, a second list built on first
 * read that holds only the entries not flagged Delete and still active, in the same relative
 * order. Every change to the main list, and every DeleteIsChanged or ActiveIsChanged raised by an
 * entry, runs ReplicateObservableCollection to bring ActiveItems back in step. Changes made
 * directly to ActiveItems flow back the other way: adds join the main list, and removals either
 * set Delete or remove the entry. Those ActiveItems changes also mark the parent order item as
 * changed, as the constructor flags select.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using System.Linq;
using Cyritia.Main.Model.Order;


namespace Cyritia.Main.Order.Lists
{
  public class ListBase<T>
  : ObservableCollectionEx<T>
  {
    protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
    private readonly IOrderDataItem _parent;
    /// <summary>
    /// Entries that ReplicateObservableCollection is taking out of ActiveItems at this moment;
    /// _activeItems_CollectionChanged skips them, so a sync removal is not treated as a removal
    /// that sets Delete or removes the entry from the main list.
    /// </summary>
    private readonly List<T> _itemsBeingRemoved = new List<T>();

    private readonly bool _setPriceDataChangedOnCollectionChanged;
    private readonly bool _setWeightDataChangedOnCollectionChanged;
    private readonly bool _refreshDamagePackageOnCollectionChanged;

    private readonly bool _calculateExternalCreditOnCollectionChanged;
    /// <summary>
    /// While _isSorting is set, OnCollectionChanged only records in _sortingChangedList that
    /// something moved, so Sort can send a single Reset afterwards.
    /// </summary>
    private bool _isSorting;
    private bool _sortingChangedList;

    private ObservableCollectionEx<T> _activeItems;
    public virtual ObservableCollectionEx<T> ActiveItems
    {
      get
      {
        // Until this first read _activeItems is null, and every sync method returns early.
        if (_activeItems == null)
        {
          _activeItems = _observableCollectionExFactory.Create<T>();

          foreach (var itm in new List<T>(Items))
          {
                if (IsItemActive(itm))
                {
                    _activeItems.Add(itm, false);
                }
          }

          // Subscribed only after the initial fill, so copying existing entries neither adds them
          // to the main list again nor marks the parent as changed.
          _activeItems.CollectionChanged += _activeItems_CollectionChanged;
          OnActiveItemsChanged();
        }

        return _activeItems;
      }
    }

    public ListBase(
      IGlobalData globalData, 
      IObservableCollectionExFactory observableCollectionExFactory,
      ICyritiaLogger cyritiaLogger,
      IOrderDataItem parent, 
      IEnumerable<T> items = null, 
      bool setPriceDataChangedOnCollectionChanged = false,
      bool setWeightDataChangedOnCollectionChanged = false,
      bool refreshDamagePackageOnCollectionChanged = false,
      bool calculateExternalCreditOnCollectionChanged = false)
      : base(cyritiaLogger, globalData)
    {
      _observableCollectionExFactory = observableCollectionExFactory;
      _parent = parent;
      _setPriceDataChangedOnCollectionChanged = setPriceDataChangedOnCollectionChanged;
      _setWeightDataChangedOnCollectionChanged = setWeightDataChangedOnCollectionChanged;
      _refreshDamagePackageOnCollectionChanged = refreshDamagePackageOnCollectionChanged;
      _calculateExternalCreditOnCollectionChanged = calculateExternalCreditOnCollectionChanged;

      // The fields are assigned first because AddRange goes through OnCollectionChanged, which
      // reads _parent to attach each item; _activeItems is still null here, so no sync runs.
      if (items != null)
      {
        AddRange(items);
      }
    }

    public event EventHandler ActiveItemsChanged;
    protected void OnActiveItemsChanged()
    {
      try
      {
        ActiveItemsChanged?.Invoke(this, new EventArgs());
      }
      catch (Exception e)
      {
        // An exception from a subscriber is logged and not rethrown, so it cannot break the change
        // that raised the event.
        _cyritiaLogger.LogError(e, "");
      }
    }

    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
      if (_isSorting)
      {
        _sortingChangedList = true;
        return;
      }

      base.OnCollectionChanged(e);

      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
        case NotifyCollectionChangedAction.Replace:
          foreach (T itm in e.NewItems)
          {
            var item = itm as IOrderDataItem;
            if (item != null)
            {
              // Each added or replacing entry is attached to the parent; an OFF_Id of 0 is taken
              // from the parent, and a nonzero one is kept.
              if (_parent != null)
              {
                item.Parent = _parent;
                if (item.OFF_Id == 0)
                {
                    item.OFF_Id = _parent.OFF_Id;
                }
              }

              // A Replace also comes for an item already in the list (each Sort swap), so the
              // handlers are detached first to keep one subscription per item.
              item.DeleteIsChanged -= odi_DeleteIsChanged;
              item.ActiveIsChanged -= odi_ActiveIsChanged;
              item.DeleteIsChanged += odi_DeleteIsChanged;
              item.ActiveIsChanged += odi_ActiveIsChanged;
            }
          }
          break;
        case NotifyCollectionChangedAction.Remove:
          foreach (T itm in e.OldItems)
          {
            var item = itm as IOrderDataItem;
            // Removed entries are disposed; a Reset, such as the one Sort sends, matches no case
            // and only runs the sync below.
            if (item != null)
                item.Dispose();
          }
          break;
      }

      // The sync runs after the base notification and the item handling, so it sees entries that
      // are already attached or already gone from the main list.
      ReplicateObservableCollection(this, _activeItems);
    }

    private void odi_ActiveIsChanged(object sender, EventArgs e)
    {
        ReplicateObservableCollection(this, _activeItems);
    }

    private void odi_DeleteIsChanged(object sender, EventArgs e)
    {
        ReplicateObservableCollection(this, _activeItems);
    }
    private void UpdateDeletedActiveItem(object sender)
    {
      if (_activeItems == null)
        return;

      if (IsItemActive((T)sender))
        InsertActiveItem((T)sender);
      else
        RemoveActiveItem((T)sender);
    }

    private void RemoveActiveItem(T itm)
    {
      if (_activeItems == null)
          return;

        _activeItems.Remove(itm);
    }

    private void InsertActiveItem(T itm)
    {
      if (_activeItems == null)
          return;

      if (_activeItems.Contains(itm))
          return;

      List<T> prev = new List<T>();

      for (int i = 0; i < IndexOf(itm); i++)
      {
        prev.Add(Items[i]);
      }

      int index = 0;
      foreach (var s in _activeItems)
      {
        if (!prev.Contains(s))
          break;

        index++;
      }

      _activeItems.Insert(index, itm, false);
    }

    private static bool IsItemActive(T itm)
    {
      var item = itm as IOrderDataItem;
      return item == null || (!item.Delete && item.IsActive);
    }

    private void _activeItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          foreach (T itm in e.NewItems)
          {
            if (!Contains(itm))
            {
                Add(itm, false);
            }
          }
          break;
        case NotifyCollectionChangedAction.Remove:
          foreach (T itm in e.OldItems)
          {
            var item = itm as IOrderDataItem;
            if (item != null)
            {
              // An entry with a nonzero XXX_Id that is removed from ActiveItems stays in the main
              // list and is only flagged Delete; an entry with XXX_Id 0 is taken out of the main
              // list.
              if (item.XXX_Id != 0 && !_itemsBeingRemoved.Contains(itm))
                item.Delete = true;
              else if (!_itemsBeingRemoved.Contains(itm) && Contains(itm))
              {
                Remove(itm);
              }
            }
          }
          break;
      }

      // Runs for any ActiveItems change: the parent is always marked DataChanged, and the other
      // updates follow the constructor flags; the price flag is also skipped while the parent's
      // DisableSetPriceDataChanged is true.
      if (_parent != null)
      {
        _parent.DataChanged = true;

        if (_setPriceDataChangedOnCollectionChanged && !_parent.DisableSetPriceDataChanged)
          _parent.PriceDataChanged = true;

        if (_setWeightDataChangedOnCollectionChanged)
          _parent.WeightDataChanged = true;

        if (_refreshDamagePackageOnCollectionChanged)
            _parent.RefreshDamagePackages();

        if (_calculateExternalCreditOnCollectionChanged)
          _parent.CalculateExternalCredit();
      }
    }

    public virtual bool Delete(int index)
    {
        // Removes the entry outright, unlike a removal from ActiveItems, which may only set
        // Delete; always returns true.
        RemoveItem(index);
        return true;
    }

    public bool Delete(T itm)
    {
        Remove(itm);
        return true;
    }

    public void Sort()
    {
      _isSorting = true;
      _sortingChangedList = false;
      Sort(Comparer<T>.Default);
      _isSorting = false;

      // Update UI
      if (_sortingChangedList)
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    public void Sort(IComparer<T> comparer)
    {
      Sort(this, comparer);
    }

    /// <summary>
    /// Insertion sort, stable for equal keys: for [3,1,2], i=1 shifts 3 right and writes 1 at 0,
    /// giving [1,3,2]; i=2 shifts 3 and writes 2 at 1, giving [1,2,3]. Each write goes through the
    /// indexer.
    /// </summary>
    public void Sort(ObservableCollectionEx<T> list, IComparer<T> comparer)
    {
      for (int i = 1; i < list.Count; i++)
      {
        var temp = list[i];

        var j = i;
        while (j > 0 && comparer.Compare(list[j - 1], temp) > 0)
        {
          list[j] = list[j - 1];
          j--;
        }
        list[j] = temp;
      }
    }

        public virtual void ClearEvents()
        {
            // After this call, edits to ActiveItems no longer reach the main list or mark the
            // parent as changed.
            if (_activeItems != null)
            {
                _activeItems.CollectionChanged -= _activeItems_CollectionChanged;
            }
        }

        /// <summary>
        /// Returns the index of the first IOrderDataItem whose Matches accepts both ids, or -1 if
        /// there is none; other entries are skipped.
        /// </summary>
        private int GetIndex(int OFF_Id, int XXX_Id)
        {
          for (int i = 0; i < Items.Count; i++)
          {
            IOrderDataItem item = Items[i] as IOrderDataItem;
            if (item != null && item.Matches(OFF_Id, XXX_Id))
            {
              return i;
            }
          }

          return -1;
        }                                      

    public T this[int OFF_Id, int XXX_Id]
    {
      get
      {
        var index = GetIndex(OFF_Id, XXX_Id);
        if (index != -1)
          return this[index];

        return default(T);
      }
      set
      {
        var index = GetIndex(OFF_Id, XXX_Id);
        // Replaces the matching entry in place, or appends the value when no entry matches.
        if (index != -1)
          this[index] = value;
        else
            Add(value, false);
      }
    }

    /// <summary>
    /// Walks a copy of source and keeps index as the slot in ActiveItems where the next active
    /// entry belongs. A missing active entry is inserted there, a misplaced one is moved there, and
    /// an inactive one is removed. Example: for source [A,B,C] with B now inactive and ActiveItems
    /// [A,B,C], A stays, B is removed, and C is then already at index 1, giving [A,C].
    /// </summary>
    private void ReplicateObservableCollection(ObservableCollectionEx<T> source, ObservableCollectionEx<T> activeItems)
    {
      bool changed = false;

      if (_activeItems == null)
        return;

      var index = 0;
      var list = new List<T>(source);
      for (int i = 0; i < list.Count; i++)
      {
        T itm = list[i];
        int indexOf = activeItems.IndexOf(itm);

        // is the item active, should be placed in active items?
        bool active = IsItemActive(itm);

        if (active)
        {
          if (indexOf == -1)
          {
              activeItems.Insert(Math.Min(index, Math.Max(0, activeItems.Count)), itm, false);
              changed = true;
          }
          else if (indexOf != index)
          {
            activeItems.Move(indexOf, Math.Min(index, _activeItems.Count - 1));
            changed = true;
          }

          index++;
        }
        else if (indexOf != -1)
        {
          var oldItem = activeItems[indexOf];

          if (!_itemsBeingRemoved.Contains(oldItem))
            _itemsBeingRemoved.Add(oldItem);

          activeItems.RemoveAt(indexOf, false);

          _itemsBeingRemoved.Remove(oldItem);
          changed = true;
        }
      }

      // Anything past the last placed active entry is no longer in source, such as an entry
      // removed from the main list, and is dropped.
      while (activeItems.Count > index)
      {
        var oldItem = activeItems[index];

        if (!_itemsBeingRemoved.Contains(oldItem))
          _itemsBeingRemoved.Add(oldItem);

        activeItems.RemoveAt(index, false);

        _itemsBeingRemoved.Remove(oldItem);
        changed = true;
      }

      // Fires at most once per sync, and only when an entry was inserted, moved or removed.
      if (changed)
        OnActiveItemsChanged();
    }

    /// <summary>
    /// Removes entries one at a time from a copy, so each one goes through the Remove case of
    /// OnCollectionChanged that disposes it; a Reset would match no case there.
    /// </summary>
    public void Clear()
    {
      var list = new List<T>(Items);
      foreach (T item in list)
      {
        Remove(item);
      }
    }
  }
}
