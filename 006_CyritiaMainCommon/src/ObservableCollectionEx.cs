/*
 * Extends ObservableCollection with weak-event copies of PropertyChanged and CollectionChanged,
 * and a public Lock object that every mutation takes. It also lets single adds, inserts and
 * removes skip notifications. Reads hidden with new, such as Count, the indexer, Contains and
 * IndexOf, take Lock only when UseLocking is on. They then wait up to five seconds and throw
 * TimeoutException on failure. The hiding applies only to calls through this type: calls through
 * IList<T> or Collection<T> reach the base members without this locking. UseLocking is cached in
 * static fields, so each closed generic type shares one cached value.
 */
using Cyritia.Main.Utility;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Cyritia.Main.AdjustedTime;
using WeakEvent;

namespace Cyritia.Main.Common;

public class ObservableCollectionEx<T>(ICyritiaLogger cyritiaLogger, IGlobalData globalData, List<T> list) : ObservableCollection<T>(list)
{
    protected readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    protected readonly IGlobalData _globalData = globalData;
    /// <summary>
    /// Static fields in a generic class exist once per type argument, so the collections of
    /// different T values refresh UseLocking separately.
    /// </summary>
    private static long _timestamp;
    private static bool _useLocking;

    public ObservableCollectionEx(ICyritiaLogger cyritiaLogger, IGlobalData globalData, IEnumerable<T> collection)
        : this(cyritiaLogger, globalData, new List<T>(collection))
    {
    }

    public ObservableCollectionEx(ICyritiaLogger cyritiaLogger, IGlobalData globalData)
        : this(cyritiaLogger, globalData, new List<T>())
    {
    }

    /// <summary>
    /// Subscribers through the weak events below are held weakly by the WeakEvent library. Unlike
    /// the normal events, they do not keep their owners alive.
    /// </summary>
    private readonly WeakEventSource<PropertyChangedEventArgs> _propertyChangedEventSource = new();

    public event EventHandler<PropertyChangedEventArgs>? WeakPropertyChanged
    {
        add
        {
            _propertyChangedEventSource.Subscribe(value);
        }
        remove
        {
            _propertyChangedEventSource.Unsubscribe(value);
        }
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        // While a suppressed add or range operation runs, neither the normal nor the weak event
        // fires, so bound views miss those changes; only RemoveRange raises a reset afterwards.
        if (SupressNotification)
        {
            return;
        }
        // An error while raising the weak property event is logged and swallowed. The weak
        // collection event below is raised without this guard.
        base.OnPropertyChanged(e);
        try
        {
            var eNew = new PropertyChangedEventArgs(e.PropertyName);
            _propertyChangedEventSource.Raise(this, eNew);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
    }

    protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        if (SupressNotification)
        {
            return;
        }
        base.OnCollectionChanged(e);
        _collectionChangedEventSource.Raise(this, e);
    }

    private readonly WeakEventSource<NotifyCollectionChangedEventArgs> _collectionChangedEventSource = new();

    public event EventHandler<NotifyCollectionChangedEventArgs>? WeakCollectionChanged
    {
        add
        {
            _collectionChangedEventSource.Subscribe(value);
        }
        remove
        {
            _collectionChangedEventSource.Unsubscribe(value);
        }
    }

    /// <summary>
    /// The lock is reentrant on one thread. A public method can therefore take it and then call
    /// base members that take it again in the overrides, as in Add calling InsertItem.
    /// </summary>
    public object Lock { get; } = new();

    /// <summary>
    /// With supressNotification true, base.Add runs InsertItem while the flag is set, so neither
    /// the normal nor the weak events fire for this item. The flag is then reset to false.
    /// </summary>
    public void Add(T item, bool supressNotification = false)
    {
        lock (Lock)
        {
            SupressNotification = supressNotification;
            base.Add(item);
            SupressNotification = false;
        }
    }

    private bool SupressNotification { get; set; }

    public void AddRange(IEnumerable<T> items)
    {
        lock (Lock)
        {
            AddRangeInternal(items);
        }
    }

    /// <summary>
    /// An empty sequence returns before any change. The items are enumerated twice, once by Any and
    /// once by foreach, so a lazy sequence is evaluated twice. An exception is logged and
    /// swallowed, and items added before it stay.
    /// </summary>
    private void AddRangeInternal(IEnumerable<T> items)
    {
        if (!items.Any())
        {
            return;
        }
        try
        {
            SupressNotification = true;
            foreach (var itm in items)
            {
                // Resolves to the Add(T, bool) overload above, which sets the flag from its
                // default argument before adding.
                Add(itm);
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
        finally
        {
            SupressNotification = false;
        }
    }

    public void RemoveRange(IEnumerable<T> items)
    {
        lock (Lock)
        {
            RemoveRangeInternal(items);
        }
    }

    /// <summary>
    /// Items that are not in the collection are skipped, because Remove returns false for them. The
    /// inner lock re-enters the one RemoveRange already holds.
    /// </summary>
    private void RemoveRangeInternal(IEnumerable<T> items)
    {
        if (!items.Any())
        {
            return;
        }
        try
        {
            SupressNotification = true;
            lock (Lock)
            {
                foreach (var itm in items)
                {
                    Remove(itm);
                }
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
        finally
        {
            // Runs even when nothing was removed or an exception occurred. The flag is cleared
            // first so the Count, Item[] and Reset notifications are not themselves suppressed.
            SupressNotification = false;
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    /// <summary>
    /// Removing and reinserting at the same index raises a Remove and then an Add, so bound views
    /// redraw the item without moving it. An item that is not present is ignored, and errors are
    /// logged and swallowed.
    /// </summary>
    public void RefreshItem(T item)
    {
        try
        {
            lock (Lock)
            {
                int index = base.IndexOf(item);
                if (index >= 0)
                {
                    base.RemoveAt(index);
                    base.Insert(index, item);
                }
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
    }

    /// <summary>
    /// Seconds that the locking reads wait in Monitor.TryEnter before throwing TimeoutException.
    /// </summary>
    private static readonly int _lockTimeout = 5;

    public new void Clear()
    {
        lock (Lock)
        {
            base.Clear();
        }
    }

    protected override void ClearItems()
    {
        lock (Lock)
        {
            base.ClearItems();
        }
    }

    public new void Move(int oldIndex, int newIndex)
    {
        lock (Lock)
        {
            base.Move(oldIndex, newIndex);
        }
    }

    protected override void MoveItem(int oldIndex, int newIndex)
    {
        lock (Lock)
        {
            base.MoveItem(oldIndex, newIndex);
        }
    }

    public void Insert(int index, T item, bool supressNotification = false)
    {
        lock (Lock)
        {
            SupressNotification = supressNotification;
            base.Insert(index, item);
            SupressNotification = false;
        }
    }

    protected override void InsertItem(int index, T item)
    {
        lock (Lock)
        {
            base.InsertItem(index, item);
        }
    }

    public new bool Remove(T item)
    {
        lock (Lock)
        {
            return base.Remove(item);
        }
    }

    public void RemoveAt(int index, bool supressNotification = false)
    {
        lock (Lock)
        {
            SupressNotification = supressNotification;
            base.RemoveAt(index);
            SupressNotification = false;
        }
    }

    protected override void RemoveItem(int index)
    {
        lock (Lock)
        {
            base.RemoveItem(index);
        }
    }

    protected override void SetItem(int index, T item)
    {
        lock (Lock)
        {
            base.SetItem(index, item);
        }
    }

    /// <summary>
    /// Every locking read follows this pattern: skip the lock when UseLocking is off, otherwise try
    /// it for five seconds, log and rethrow errors, release it in finally, and throw
    /// TimeoutException when it cannot be taken.
    /// </summary>
    public int IndexOf(T value)
    {
        if (!UseLocking)
        {
            return base.IndexOf(value);
        }
        bool lockTaken = Monitor.TryEnter(Lock, TimeSpan.FromSeconds(_lockTimeout));
        if (lockTaken)
        {
            try
            {
                return base.IndexOf(value);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                throw;
            }
            finally
            {
                Monitor.Exit(Lock);
            }
        }
        throw new TimeoutException();
    }

    public void CopyTo(T[] array, int index)
    {
        if (!UseLocking)
        {
            base.CopyTo(array, index);
            return;
        }
        bool lockTaken = Monitor.TryEnter(Lock, TimeSpan.FromSeconds(_lockTimeout));
        if (lockTaken)
        {
            try
            {
                base.CopyTo(array, index);
                return;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                throw;
            }
            finally
            {
                Monitor.Exit(Lock);
            }
        }
        throw new TimeoutException();
    }

    /// <summary>
    /// Only creating the enumerator happens under the lock. Iteration runs after the lock is
    /// released, so writes from other threads can still change the list during a foreach.
    /// </summary>
    public new IEnumerator<T> GetEnumerator()
    {
        if (!UseLocking)
        {
            return base.GetEnumerator();
        }
        bool lockTaken = Monitor.TryEnter(Lock, TimeSpan.FromSeconds(_lockTimeout));
        if (lockTaken)
        {
            try
            {
                return base.GetEnumerator();
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                throw;
            }
            finally
            {
                Monitor.Exit(Lock);
            }
        }
        throw new TimeoutException();
    }

    /// <summary>
    /// Unlike ItemsClone, copies the items without taking Lock or checking UseLocking.
    /// </summary>
    public List<T> ToList()
    {
        return base.Items.ToList();
    }

    public bool Contains(T item)
    {
        if (!UseLocking)
        {
            return base.Contains(item);
        }
        bool lockTaken = Monitor.TryEnter(Lock, TimeSpan.FromSeconds(_lockTimeout));
        if (lockTaken)

        {
            try
            {
                return base.Contains(item);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                throw;
            }
            finally
            {
                Monitor.Exit(Lock);
            }
        }
        throw new TimeoutException();
    }

    public new int Count
    {
        get
        {
            if (!UseLocking)
            {
                return base.Count;
            }
            bool lockTaken = Monitor.TryEnter(Lock, TimeSpan.FromSeconds(_lockTimeout));
            if (lockTaken)
            {
                try
                {
                    return base.Count;
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, "");
                    throw;
                }
                finally
                {
                    Monitor.Exit(Lock);
                }
            }
            throw new TimeoutException();
        }
    }

    public new T this[int index]
    {
        get
        {
            if (!UseLocking)
            {
                return base[index];
            }
            bool lockTaken = Monitor.TryEnter(Lock, TimeSpan.FromSeconds(_lockTimeout));
            if (lockTaken)
            {
                try
                {
                    return base[index];
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, "");
                    throw;
                }
                finally
                {
                    Monitor.Exit(Lock);
                }
            }
            throw new TimeoutException();
        }
        set
        {
            if (!UseLocking)
            {
                base[index] = value;
                return;
            }
            bool lockTaken = Monitor.TryEnter(Lock, TimeSpan.FromSeconds(_lockTimeout));
            if (lockTaken)
            {
                try
                {
                    base[index] = value;
                    return;
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, "");
                    throw;
                }
                finally
                {
                    Monitor.Exit(Lock);
                }
            }
            throw new TimeoutException();
        }
    }

    public bool BindingDone { get; set; }

    /// <summary>
    /// Takes a snapshot copy, under the lock when UseLocking is on, so callers can iterate it while
    /// the collection keeps changing.
    /// </summary>
    public List<T> ItemsClone
    {
        get
        {
            if (!UseLocking)
            {
                return new List<T>(this);
            }
            bool lockTaken = Monitor.TryEnter(Lock, TimeSpan.FromSeconds(_lockTimeout));
            if (lockTaken)
            {
                try
                {
                    return new List<T>(this);
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, "");
                    throw;
                }
                finally
                {
                    Monitor.Exit(Lock);
                }
            }
            throw new TimeoutException();
        }
    }

    protected new IList<T> Items => base.Items;

    public bool UseLocking
    {
        get
        {
            // Refreshes at most once per 10 * 60 * 1000000 = 600,000,000 ticks. Because _timestamp
            // starts at 0, the first read loads the value, and a null global override means
            // locking is on.
            if ((Time.Now.Ticks - _timestamp) > 10 * 60 * 1000000L)
            {
                if (_globalData.ObservableCollectionExUseLockingOverride != null)
                {
                    _useLocking = _globalData.ObservableCollectionExUseLockingOverride.Value;
                    _timestamp = Time.Now.Ticks;
                }
                else
                {
                    _useLocking = true;
                    _timestamp = Time.Now.Ticks;
                }
            }
            return _useLocking;
        }
    }
}
