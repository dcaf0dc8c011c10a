/*
 * Keeps an in-memory cache of one DataItem type for one office id, filled from DataSets returned
 * by the item type's GetAll/GetSingle methods on the cache data source. Items live in three
 * structures guarded by one lock: a flat ItemList, a dictionary by Key, and ItemLists grouped by
 * ParentKey. Each merge updates all three together. Public getters first call EnsureDataLoaded,
 * which chooses from the configured CacheLoadTypes and the lists' CacheState whether to fetch
 * everything, one parent's rows or a single key, then read under the lock. ForgetCache, ClearCache
 * and ClearCacheParentId empty or invalidate data, reloading at once only when the item type asks
 * for ImmediateReload.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using System.Data;
using System.Net;
using System.Net.Http;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    [ClassAccess(Model.Tables.AOB_AccessObject.AOB_Common_CacheItemOffice)]
    public class CacheItemListOffice<T> where T : DataItem
    {
        protected readonly IItemListFactory _implementationItemListFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Passed unchanged to the item type's GetAll/GetSingle calls, which return the DataSets
        /// that LoadItems merges.
        /// </summary>
        protected readonly Server.Interfaces.ICache _cacheDataSource;
        /// <summary>
        /// Get&lt;T&gt;() supplies the T instances that rows are loaded into and on which GetAll,
        /// GetSingle and ClearCacheBehavior are called.
        /// </summary>
        protected readonly ICacheItemsFactory _cacheItemsFactory;

        /// <summary>
        /// Office id passed to every data-source query made by LoadItems.
        /// </summary>
        private readonly int _OFF_Id;
        private readonly DataTypes _refreshDataType;
        /// <summary>
        /// Selects, in EnsureDataLoadedLocal and LoadItems, whether data are fetched as a whole,
        /// per parent key or per single key; the constructor overwrites this initializer.
        /// </summary>
        private readonly CacheLoadTypes _cacheLoadTypes = CacheLoadTypes.All;

        // Lower collection (list) and object (T) always need to be protected by a lock
        private readonly Lock _itemsLockObject = new();

        /// <summary>
        /// Flat list of every cached item plus its header entries; its CacheState tells whether the
        /// full set for the office has been loaded.
        /// </summary>
        private readonly ItemList<T> _items;

        /// <summary>
        /// Items grouped by ParentKey string; each group has its own CacheState, so one parent can
        /// be loaded or invalidated on its own. Groups left empty by RemoveItemFromParentIdList are
        /// dropped.
        /// </summary>
        private readonly ConcurrentDictionary<string, ItemList<T>> _itemsGroupedByParentKey = new();
        /// <summary>
        /// Key-to-item index used by GetSingle and by the merge to decide whether a row updates an
        /// existing object or creates a new one.
        /// </summary>
        private readonly ConcurrentDictionary<string, T> _itemsLookup = new();
        /// <summary>
        /// Held for the whole check-and-load in EnsureDataLoadedLocal and taken there before
        /// _itemsLockObject, so concurrent getters run their load decisions one at a time.
        /// </summary>
        private readonly Lock _ensureDataLoadedLock = new();

        private bool _cacheUpdateInProgress;

        public CacheItemListOffice(IItemListFactory implementationItemListFactory, ICyritiaLogger cyritiaLogger, Server.Interfaces.ICache cacheDataSource, ICacheItemsFactory cacheItemsFactory, int OFF_Id, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes)
        {
            _implementationItemListFactory = implementationItemListFactory;
            _cyritiaLogger = cyritiaLogger;
            _cacheDataSource = cacheDataSource;

            // Only the flat list is created up front; parent groups are created on demand.
            _items = _implementationItemListFactory.Create<T>();
            _OFF_Id = OFF_Id;
            _refreshDataType = refreshDataType;
            _cacheLoadTypes = cacheLoadTypes;
            _cacheItemsFactory = cacheItemsFactory;
        }

        /// <summary>
        /// Returns the group for parentKey, creating and registering an empty ItemList if none
        /// exists. Every caller in this class already holds _itemsLockObject.
        /// </summary>
        private ItemList<T> GetOrCreateListForParentId(string parentKey)
        {
            if (!_itemsGroupedByParentKey.TryGetValue(parentKey, out var list))
            {
                list = _implementationItemListFactory.Create<T>();
                _itemsGroupedByParentKey.TryAdd(parentKey, list);
            }
            return list;
        }

        /// <summary>
        /// Drops the group once it becomes empty. In ByParentKey mode, a missing group makes the
        /// next request for that parent fetch it again.
        /// </summary>
        private void RemoveItemFromParentIdList(string parentKey, T itm)
        {
            if (!_itemsGroupedByParentKey.TryGetValue(parentKey, out var list))
            {
                return;
            }
            list.Remove(itm);
            if (list.Items.Count == 0) _itemsGroupedByParentKey.TryRemove(parentKey, out _);
        }

        /// <summary>
        /// Swallows ThreadAbortException from the load, so the calling getter still returns
        /// whatever is cached.
        /// </summary>
        private void EnsureDataLoaded(string? key, string? parentKey, bool dontInvoke)
        {
            try
            {
                EnsureDataLoadedLocal(key, parentKey);
            }
            catch (ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Decides under both locks whether this request needs data from the source, and runs that
        /// load synchronously before returning, so callers read a filled cache.
        /// </summary>
        private void EnsureDataLoadedLocal(string? key, string? parentKey)
        {
            var retrieveItemsFromWebservice = false;
            var itemForKeyIsNull = false;
            using (_ensureDataLoadedLock.EnterScope())
            {
                lock (_itemsLockObject)
                {
                    switch (_cacheLoadTypes)
                    {
                        // SingleEntities: a null key means the caller wants the full list, which
                        // is fetched only if it is not already complete. Otherwise a fetch happens
                        // only when the key is missing or maps to null.
                        case CacheLoadTypes.SingleEntities:
                            {
                                if (key == null)
                                {
                                    if (_items.CacheState != ItemList<T>.CacheStates.AllDataLoaded)
                                        retrieveItemsFromWebservice = true;
                                }
                                else if (!_itemsLookup.TryGetValue(key, out var obj) || obj == null)
                                {
                                    retrieveItemsFromWebservice = true;
                                }

                                break;
                            }

                        // ByParentKey: without a parent key this behaves like SingleEntities, but
                        // a missing key sets itemForKeyIsNull so LoadItems fetches just that row.
                        // With a parent key, a fetch happens when the group is missing or not
                        // fully loaded.
                        case CacheLoadTypes.ByParentKey:
                            {
                                if (string.IsNullOrEmpty(parentKey))
                                {
                                    if (string.IsNullOrEmpty(key))
                                    {
                                        if (_items.CacheState != ItemList<T>.CacheStates.AllDataLoaded)
                                            retrieveItemsFromWebservice = true;
                                    }
                                    else if (!_itemsLookup.TryGetValue(key, out var obj) || obj == null)
                                    {
                                        retrieveItemsFromWebservice = true;
                                        itemForKeyIsNull = true;
                                    }
                                }
                                else if (!_itemsGroupedByParentKey.TryGetValue(parentKey, out var il) || il == null)
                                {
                                    retrieveItemsFromWebservice = true;
                                }
                                else
                                {
                                    if (il.CacheState != ItemList<T>.CacheStates.AllDataLoaded) retrieveItemsFromWebservice = true;
                                }

                                break;
                            }

                        // All: fetch the whole set unless it is already loaded. Also refetch when
                        // an existing group was reset to NoData, as ClearCacheParentId does.
                        case CacheLoadTypes.All:
                            {
                                if (_items.CacheState != ItemList<T>.CacheStates.AllDataLoaded)
                                    retrieveItemsFromWebservice = true;
                                else if (parentKey != null &&
                                     _itemsGroupedByParentKey.TryGetValue(parentKey, out var i) &&
                                     i.CacheState == ItemList<T>.CacheStates.NoData)
                                {
                                    retrieveItemsFromWebservice = true;
                                }

                                break;
                            }
                    }

                    if (retrieveItemsFromWebservice)
                    {
                        // Office items are always loaded with key null and loadSingle false,
                        // whatever key was requested.
                        if (typeof(T) == typeof(SelectableItems.Office))
                        {
                            LoadItems(null, parentKey, false); // loading data - needs to wait
                        }
                        else
                        {
                            LoadItems(key, parentKey, itemForKeyIsNull); // loading data - needs to wait
                        }
                    }
                    else if (key != null && !_itemsLookup.ContainsKey(key))
                    {
                        // The data count as loaded but this key is not indexed, for example after
                        // ClearCache(key, false) removed it from the lookup. Only that row is
                        // fetched.
                        LoadItems(key, parentKey, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a null key, or when loading did not produce the key; load errors are
        /// logged inside LoadItems and not thrown here.
        /// </summary>
        public T GetSingle(string key, bool dontInvoke = false)
        {
            if (key == null) return null;

            EnsureDataLoaded(key, null, dontInvoke); // load data - needs to wait
            if (_itemsLookup.TryGetValue(key, out var itm)) return itm;

            return null;
        }

        /// <summary>
        /// Looks only at items already in memory and never triggers a load; returns the first match
        /// in list order, or null.
        /// </summary>
        public T GetSingleFromLoaded(Predicate<T> comparer)
        {
            if (comparer == null) return null;
            lock (_itemsLockObject)
            {
                foreach (var itm in _items.Items)
                    if (comparer(itm))
                        return itm;

                return null;
            }
        }

        /// <summary>
        /// Returns a copy made under the lock, so callers can iterate it while the cache changes.
        /// </summary>
        public List<T> GetAll(bool dontInvoke = false)
        {
            EnsureDataLoaded(null, null, dontInvoke); // loading data - needs to wait
            lock (_itemsLockObject)
            {
                return new(_items.Items);
            }
        }

        /// <summary>
        /// A parent that has no group after loading yields an empty list rather than null.
        /// </summary>
        public List<T> GetAll(string parentKey, bool dontInvoke = false)
        {
            EnsureDataLoaded(null, parentKey, dontInvoke); // loading data - needs to wait
            lock (_itemsLockObject)
            {
                if (_itemsGroupedByParentKey.TryGetValue(parentKey, out var itemList))
                {
                    return new(itemList.Items);
                }

                return new();
            }
        }

        /// <summary>
        /// Counts items currently held without triggering a load; returns 0 when the flat list or
        /// its Items is null.
        /// </summary>
        public int GetExistingItems()
        {
            var items = _items?.Items;
            return items != null ? items.Count : 0;
        }
        
        /// <summary>
        /// Returns the live ItemsAndHeaders collection, not a copy, so bound views follow later
        /// merges.
        /// </summary>
        public ObservableCollectionEx<T> GetSelectableItems(bool dontInvoke = false)
        {
            EnsureDataLoaded(null, null, dontInvoke); // loading data - needs to wait
            return _items.ItemsAndHeaders;
        }
        
        /// <summary>
        /// Returns null when no group exists for parentKey after loading.
        /// </summary>
        public ObservableCollectionEx<T>? GetSelectableItems(string parentKey, bool dontInvoke = false)
        {
            EnsureDataLoaded(null, parentKey, dontInvoke); // loading data - needs to wait
            return _itemsGroupedByParentKey.TryGetValue(parentKey, out var list) ? list.ItemsAndHeaders : null;
        }

        /// <summary>
        /// Empties every structure and resets the states to NoData. It starts no reload, so the
        /// next getter fetches again.
        /// </summary>
        internal void ForgetCache()
        {
            lock (_itemsLockObject)
            {
                _items.CacheState = ItemList<T>.CacheStates.NoData;
                _items.Items.Clear(); // needs to be cleared
                _items.ItemsAndHeaders.Clear(); // needs to be cleared
                _itemsLookup.Clear();

                foreach (var l in _itemsGroupedByParentKey.Values)
                {
                    l.CacheState = ItemList<T>.CacheStates.NoData;
                    l.Items.Clear(); // needs to be cleared
                    l.ItemsAndHeaders.Clear(); // needs to be cleared
                }

                _itemsGroupedByParentKey.Clear();

                // Header entries are added back because ItemsAndHeaders was cleared together with
                // the data.
                _items.AddHeaders();
            }
        }

        /// <summary>
        /// ClearCache(key, delete) sets this to false in its finally block, even when that method
        /// throws.
        /// </summary>
        public bool CacheUpdateInProgress
        {
            get => _cacheUpdateInProgress;
            set => _cacheUpdateInProgress = value;
        }

        /// <summary>
        /// Marks the flat list and every group NoData but leaves the items in place. The next
        /// getter refetches, and the merge then updates the existing objects by key. A full reload
        /// starts at once only if something had been loaded before and the item type asks for
        /// ImmediateReload.
        /// </summary>
        internal void ClearCache()
        {
            lock (_itemsLockObject)
            {
                var initialState = _items.CacheState;
                _items.CacheState = ItemList<T>.CacheStates.NoData;

                foreach (var l in _itemsGroupedByParentKey.Values)
                {
                    l.CacheState = ItemList<T>.CacheStates.NoData;
                }

                if (initialState != ItemList<T>.CacheStates.NoData && _cacheItemsFactory.Get<T>()
                        .ClearCacheBehavior == DataItem.ClearCacheReloadBehavior.ImmediateReload)
                    LoadItems(null, null, false); // loading data - may run parallel
            }
        }
        
        /// <summary>
        /// Invalidates one parent, creating its group if missing. It reloads only when the group
        /// was not already NoData and the type asks for ImmediateReload. With key null and
        /// loadSingle false, LoadItems fetches just this parent in ByParentKey mode and falls
        /// through to a full load in the other modes.
        /// </summary>
        internal void ClearCacheParentId(string parentKey)
        {
            lock (_itemsLockObject)
            {
                if (!_itemsGroupedByParentKey.TryGetValue(parentKey, out var list))
                {
                    list = GetOrCreateListForParentId(parentKey);
                }

                if (list.CacheState != ItemList<T>.CacheStates.NoData)
                {
                    list.CacheState = ItemList<T>.CacheStates.NoData;

                    if (_cacheItemsFactory.Get<T>()
                            .ClearCacheBehavior == DataItem.ClearCacheReloadBehavior.ImmediateReload)
                        LoadItems(null, parentKey, false); // loading data - may run parallel
                }
            }
        }
        /// <summary>
        /// With delete set, the item is removed from the flat list, every group and the lookup.
        /// Otherwise the row is either refetched at once or only removed from the lookup, so the
        /// next GetSingle fetches it again.
        /// </summary>
        internal void ClearCache(string key, bool delete)
        {
            try
            {
                lock (_itemsLockObject)
                {
                    if (delete)
                    {
                        if (_itemsLookup.TryGetValue(key, out var itm))
                        {
                            _items.Remove(itm);
                            foreach (var list in _itemsGroupedByParentKey.Values)
                            {
                                list.Remove(itm);
                            }

                            _itemsLookup.TryRemove(key, out _);
                        }
                    }
                    else
                    {
                        if (_cacheItemsFactory.Get<T>()
                                .ClearCacheBehavior == DataItem.ClearCacheReloadBehavior.ImmediateReload)
                        {
                            LoadItems(key, null, true);
                        }
                        else
                        {
                            if (_itemsLookup.ContainsKey(key)) _itemsLookup.TryRemove(key, out _);
                        }
                    }
                }
            }
            finally
            {
                CacheUpdateInProgress = false;
            }
        }

        /// <summary>
        /// Merges the rows of dt into the cache under the lock. Existing objects are reloaded in
        /// place, so references held elsewhere stay valid, and new rows become new items.
        /// Afterwards, depending on the kind of load, items missing from the result are pruned and
        /// the cache states are set.
        /// </summary>
        private void LoadItems(DataTable dt, CacheLoadTypes currentDataSource, string parentKey)
        {
            lock (_itemsLockObject)
            {
                var newLoadedItems = new Dictionary<T, bool>();
                var deleteItems = new List<T>();

                foreach (DataRow dr in dt.Rows)
                {
                    // Used only to read the row's Key; this instance is not stored.
                    T tmin = _cacheItemsFactory.Get<T>();
                    tmin.Load(dr);
                    tmin.LastUpdateTime = Time.Now;

                    if (_itemsLookup.TryGetValue(tmin.Key, out var t))
                    {
                        var oldParentId = t.ParentKey;
                        //in rare cases the data are loaded two times from different places(IdChanged)
                        t.Load(dr);
                        t.LastUpdateTime = Time.Now;
                        // Example: an item whose ParentKey changes from "3" to "5" leaves group
                        // "3", which is dropped if it becomes empty, and joins group "5".
                        if (oldParentId != t.ParentKey)
                        {
                            RemoveItemFromParentIdList(oldParentId, t);
                            GetOrCreateListForParentId(t.ParentKey).Add(t);
                        }
                    }
                    else
                    {
                        t = AddItem(dr);
                        var list2 = GetOrCreateListForParentId(t.ParentKey);
                        list2.Add(t);
                    }

                    // Used as a set of the objects seen in this load, for the pruning below.
                    newLoadedItems[t] = true;
                }

                switch (currentDataSource)
                {
                    // A full load is authoritative: any cached item absent from the result is
                    // removed from all three structures. The flat list and every group are then
                    // marked fully loaded.
                    case CacheLoadTypes.All:
                        foreach (var t in _items.Items)
                        {
                            if (ReferenceEquals((object)t, null)) continue;
                            if (!newLoadedItems.ContainsKey(t))
                            {
                                deleteItems.Add(t);
                            }
                        }

                        foreach (var t in deleteItems)
                        {
                            _items.Remove(t);
                            _itemsLookup.TryRemove(t.Key, out _);
                            RemoveItemFromParentIdList(t.ParentKey, t);
                        }

                        _items.CacheState = ItemList<T>.CacheStates.AllDataLoaded;

                        foreach (var l in _itemsGroupedByParentKey.Values)
                        {
                            l.CacheState = ItemList<T>.CacheStates.AllDataLoaded;
                        }

                        // Sorting happens only when T implements the non-generic IComparable.
                        if (typeof(T).GetInterfaces().Contains(typeof(IComparable)))
                            _items.Items.Sort();

                        break;
                    // A parent load is authoritative only for that parent: group members missing
                    // from the result are removed everywhere, and other groups are untouched.
                    case CacheLoadTypes.ByParentKey:
                        {
                            // Creates the group even when no rows came back, so a parent with no
                            // items still counts as loaded.
                            if (parentKey != null) GetOrCreateListForParentId(parentKey);

                            if (_itemsGroupedByParentKey.TryGetValue(parentKey, out var list))
                            {
                                list.CacheState = ItemList<T>.CacheStates.AllDataLoaded;
                                // Candidates for deletion are collected from a snapshot and
                                // removed afterwards, so the group is not modified while it is
                                // enumerated.
                                var itemsCopy = list.Items.ToArray();

                                foreach (var t in itemsCopy)
                                {
                                    if (!newLoadedItems.ContainsKey(t))
                                    {
                                        // only delete from list it will be updated later
                                        deleteItems.Add(t);
                                    }
                                }

                                foreach (var t in deleteItems)
                                {
                                    RemoveItemFromParentIdList(t.ParentKey, t);
                                    _items.Remove(t);
                                    _itemsLookup.TryRemove(t.Key, out _);
                                }
                            }

                            // A partial load lifts the flat list only from NoData to
                            // SingleEntities, never to AllDataLoaded, so a later GetAll() still
                            // fetches everything.
                            if (_items.CacheState == ItemList<T>.CacheStates.NoData)
                                _items.CacheState = ItemList<T>.CacheStates.SingleEntities;

                            if (typeof(T).GetInterfaces().Contains(typeof(IComparable)) &&
                                _itemsGroupedByParentKey.TryGetValue(parentKey, out var list1))
                                list1.Items.Sort();

                            break;
                        }

                    // A single-row load never prunes other items.
                    case CacheLoadTypes.SingleEntities:
                        if (_items.CacheState == ItemList<T>.CacheStates.NoData)
                            _items.CacheState = ItemList<T>.CacheStates.SingleEntities;

                        break;
                }
            }
        }

        /// <summary>
        /// Picks one query. A single row is fetched when loadSingle is set, or in SingleEntities
        /// mode with a key. A parent's rows are fetched in ByParentKey mode with a parentKey.
        /// Otherwise all rows for the office are fetched. The first query that returns a DataSet
        /// wins, and its kind tells the merge how to prune. If the type's per-parent GetAll returns
        /// null, as the DataItem default does, the full query runs and the load counts as All.
        /// </summary>
        private void LoadItems(string key, string parentKey, bool loadSingle)
        {
            try
            {
                DataSet ds = null;
                var parameterCacheLoadType = CacheLoadTypes.All;
                if (loadSingle)
                {
                    ds = _cacheItemsFactory.Get<T>().GetSingle(_cacheDataSource, _OFF_Id, key);
                    parameterCacheLoadType = CacheLoadTypes.SingleEntities;
                }

                if (_cacheLoadTypes == CacheLoadTypes.SingleEntities && ds == null && !string.IsNullOrEmpty(key))
                {
                    ds = _cacheItemsFactory.Get<T>().GetSingle(_cacheDataSource, _OFF_Id, key);
                    parameterCacheLoadType = CacheLoadTypes.SingleEntities;
                }

                if (_cacheLoadTypes == CacheLoadTypes.ByParentKey && ds == null && !string.IsNullOrEmpty(parentKey))
                {
                    ds = _cacheItemsFactory.Get<T>().GetAll(_cacheDataSource, _OFF_Id, parentKey);
                    parameterCacheLoadType = CacheLoadTypes.ByParentKey;
                }

                if (ds == null)
                {
                    ds = _cacheItemsFactory.Get<T>().GetAll(_cacheDataSource, _OFF_Id);
                    parameterCacheLoadType = CacheLoadTypes.All;
                }

                // Created before the merge, so the parent has a group even if no returned row
                // belongs to it.
                if (parentKey != null) GetOrCreateListForParentId(parentKey);

                LoadItems(ds.Tables[0], parameterCacheLoadType, parentKey);
            }
            catch (AggregateException ex) when (ex.InnerException is HttpRequestException { StatusCode: HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden, })
            {
                // Unauthorized or forbidden responses, and cancellation below, mark the data as
                // fully loaded, so getters stop refetching and read whatever is cached.
                _items.CacheState = ItemList<T>.CacheStates.AllDataLoaded;
                if (parentKey != null) GetOrCreateListForParentId(parentKey).CacheState = ItemList<T>.CacheStates.AllDataLoaded;
            }
            catch (OperationCanceledException)
            {
                _items.CacheState = ItemList<T>.CacheStates.AllDataLoaded;
                if (parentKey != null) GetOrCreateListForParentId(parentKey).CacheState = ItemList<T>.CacheStates.AllDataLoaded;
            }
            catch (Exception ex)
            {
                // Other errors are only logged and leave the states unchanged, so the next getter
                // tries again.
                _cyritiaLogger.LogError(ex, "Cache type: " + (typeof(T).FullName + (",key:" + key)));
            }
        }

        /// <summary>
        /// Creates, loads and indexes a new item. SelectableItem instances are given Type Data,
        /// which FilterItems always lets through whatever the type flags are.
        /// </summary>
        private T AddItem(DataRow dr)
        {
            var tmin = _cacheItemsFactory.Get<T>();
            if (tmin is SelectableItem itm) itm.Type = SelectableItem.Types.Data;

            tmin.Load(dr);
            tmin.LastUpdateTime = Time.Now;
            AddItemToList(tmin);

            return tmin;
        }

        private void AddItemToList(T itm)
        {
            LocalAddItemToList(itm);
        }

        /// <summary>
        /// Adds the item only when its Key is not yet indexed, so a repeated key never gets a
        /// second entry. Errors are logged and swallowed.
        /// </summary>
        private void LocalAddItemToList(T itm)
        {
            try
            {
                lock (_itemsLockObject)
                {
                    if (!_itemsLookup.ContainsKey(itm.Key))
                    {
                        _itemsLookup[itm.Key] = itm;
                        _items.Add(itm);
                    }
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
    }
}
