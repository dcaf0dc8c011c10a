/*
 * Holds the cached items of one office for one item type in three forms: a flat ItemList, a lookup
 * by Id, and ItemLists grouped by parent id. Each ItemList tracks its own CacheState. Read methods
 * call EnsureDataLoaded, which works out the missing ids and parent groups under two locks and,
 * depending on the cache load type, calls LoadItems. LoadItems asks a fresh T for its data request
 * and passes it to Cache.LoadData. AddItem turns a model into an item and adds it to the flat list
 * and the lookup. ClearCache and ForgetCache invalidate or drop entries, and ClearCache always
 * resets CacheUpdateInProgress when it ends.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Model.Cache;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Utility;
using MTypes = Cyritia.Main.Model.Cache.ResultContainer;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    public partial class CacheItemListOffice<T, M>
        where T : CacheItem<M>, new()
        where M : CacheItemModelBase, new()
    {
        /// <summary>
        /// Guards the lists and their states. EnsureDataLoadedLocal takes _ensureDataLoadedLock
        /// first and this lock second.
        /// </summary>
        private readonly Object _itemsLockObject = new Object();
        private readonly Int32 _OFF_Id;
        private readonly DataTypes _refreshDataType;
        /// <summary>
        /// The initializer is always overwritten by the constructor.
        /// </summary>
        private readonly MTypes.CacheLoadTypes _cacheLoadTypes = MTypes.CacheLoadTypes.AutomaticSaveAndLoad;
        private readonly ItemList<T, M> _items = new ItemList<T, M>();
        /// <summary>
        /// Parent id to the items of that parent. Each group has its own CacheState, so one parent
        /// can be fully loaded while others are not.
        /// </summary>
        private readonly ConcurrentDictionary<Int32, ItemList<T, M>> _itemsGroupedByParentKey = new ConcurrentDictionary<Int32, ItemList<T, M>>();
        /// <summary>
        /// Id to item. Being concurrent, it is read without a lock by GetSingle, GetMultiple and
        /// IsDataLoaded.
        /// </summary>
        private readonly ConcurrentDictionary<Int32, T> _itemsLookup = new ConcurrentDictionary<Int32, T>();
        private Boolean _cacheUpdateInProgress;
        private readonly Object _ensureDataLoadedLock = new object();

        public CacheItemListOffice(Int32 OFF_Id, DataTypes refreshDataType, MTypes.CacheLoadTypes cacheLoadTypes)
        {
            _OFF_Id = OFF_Id;
            _refreshDataType = refreshDataType;
            _cacheLoadTypes = cacheLoadTypes;
        }

        /// <summary>
        /// A new group starts with CacheState NoData and its own header rows.
        /// </summary>
        private ItemList<T, M> GetOrCreateListForParentId(Int32 parentId)
        {
            if (_itemsGroupedByParentKey.ContainsKey(parentId) == false)
            {
                _itemsGroupedByParentKey[parentId] = new ItemList<T, M>();
            }

            return _itemsGroupedByParentKey[parentId];
        }

        /// <summary>
        /// Drops the group once it has no data items left. Header rows in ItemsAndHeaders do not
        /// count toward that.
        /// </summary>
        private void RemoveItemFromParentIdList(Int32 parentId, T itm)
        {
            if (_itemsGroupedByParentKey.ContainsKey(parentId) == false)
            {
                return;
            }

            _itemsGroupedByParentKey[parentId].Remove(itm);
            if (_itemsGroupedByParentKey[parentId].Items.Count == 0)
            {
                _itemsGroupedByParentKey.TryRemove(parentId, out var removed);
            }
        }

        /// <summary>
        /// Only ThreadAbortException is caught here; any other exception from loading reaches the
        /// caller. dontInvoke is not passed on.
        /// </summary>
        public void EnsureDataLoaded(List<Int32> ids, List<Int32> parentIds, bool dontInvoke = false)
        {
            try
            {
                EnsureDataLoadedLocal(ids, parentIds);
            }
            catch (ThreadAbortException)
            {
                //Ignore this
            }
        }

        /// <summary>
        /// An id takes precedence, then a parent id, then the full list. For example, id 5 with
        /// parentId 3 only checks whether 5 is in the lookup. Taking _ensureDataLoadedLock makes
        /// this wait for a load in progress.
        /// </summary>
        public Boolean IsDataLoaded(int? id, int? parentId)
        {
            lock (_ensureDataLoadedLock)
            {
                if (id.HasValue)
                {
                    return _itemsLookup.ContainsKey(id.Value);
                }

                if (parentId.HasValue)
                {
                    if (_itemsGroupedByParentKey.ContainsKey(parentId.Value))
                    {
                        return _itemsGroupedByParentKey[parentId.Value].CacheState == ItemList<T, M>.CacheStates.AllDataLoaded;
                    }
                    else
                    {
                        return false;
                    }
                }

                return _items.CacheState == ItemList<T, M>.CacheStates.AllDataLoaded;
            }
        }

        /// <summary>
        /// An id counts as missing when it is absent from the lookup or maps to null. A parent
        /// counts as missing when its group is absent, null, or not AllDataLoaded.
        /// </summary>
        private void EnsureDataLoadedLocal(List<Int32> ids, List<Int32> parentIds)
        {
            lock (_ensureDataLoadedLock)
            {
                lock (_itemsLockObject)
                {
                    var idsMissing = new List<Int32>();
                    if (ids != null)
                    {
                        foreach (var id in ids)
                        {
                            if (_itemsLookup.ContainsKey(id) == false || _itemsLookup[id] == null)
                            {
                                idsMissing.Add(id);
                            }
                        }
                    }

                    var parentIdsMissing = new List<Int32>();
                    if (parentIds != null)
                    {
                        foreach (var parentId in parentIds)
                        {
                            if (_itemsGroupedByParentKey.ContainsKey(parentId) == false || _itemsGroupedByParentKey[parentId] == null || _itemsGroupedByParentKey[parentId].CacheState != ItemList<T, M>.CacheStates.AllDataLoaded)
                            {
                                parentIdsMissing.Add(parentId);
                            }
                        }
                    }

                    switch (_cacheLoadTypes)
                    {
                        // Only the missing ids are fetched; parent ids are ignored in this mode.
                        case MTypes.CacheLoadTypes.LazyLoadSingle:
                            if (idsMissing.Count > 0)
                            {
                                LoadItems(idsMissing, null, true);
                            }

                            break;
                        // With no ids and no parents the whole list is loaded if it is not
                        // complete yet. Otherwise only the missing parent groups are loaded, and
                        // requested ids are left to the second pass below.
                        case MTypes.CacheLoadTypes.LazyLoadAll:
                            if ((ids == null || ids.Count == 0) && (parentIds == null || parentIds.Count == 0))
                            {
                                if (_items.CacheState != ItemList<T, M>.CacheStates.AllDataLoaded)
                                {
                                    LoadItems(null, null, false);
                                }
                            }
                            else
                            {
                                if (parentIdsMissing.Count > 0)
                                {
                                    LoadItems(null, parentIdsMissing, false);
                                }
                            }

                            break;
                        // Loads the complete list whenever it is not AllDataLoaded, whatever ids
                        // were asked for.
                        case MTypes.CacheLoadTypes.AutomaticSaveAndLoad:
                            if (_items.CacheState != ItemList<T, M>.CacheStates.AllDataLoaded)
                            {
                                LoadItems(null, null, false);
                            }

                            break;
                    }

                    // Missing ids are recomputed after the group or full load so only ids still
                    // absent are fetched singly. For example, LazyLoadAll with ids [4, 9] and no
                    // parents loads nothing in the switch and then loads [4, 9] here.
                    if (_cacheLoadTypes != MTypes.CacheLoadTypes.LazyLoadSingle)
                    {
                        idsMissing = new List<Int32>();
                        if (ids != null)
                        {
                            foreach (var id in ids)
                            {
                                if (_itemsLookup.ContainsKey(id) == false || _itemsLookup[id] == null)
                                {
                                    idsMissing.Add(id);
                                }
                            }
                        }

                        if (idsMissing.Count > 0)
                        {
                            LoadItems(idsMissing, null, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loading is attempted only when the id is absent from the lookup. A key that maps to null
        /// is returned as null without a reload, and null is also returned if loading did not bring
        /// the item in.
        /// </summary>
        public T GetSingle(Int32 id)
        {
            var itm = default(T);
            if (_itemsLookup.ContainsKey(id) == false)
            {
                EnsureDataLoaded(id.GetIdListFromId(), null, false);
            }

            if (_itemsLookup.ContainsKey(id))
            {
                itm = _itemsLookup[id];
            }

            return itm;
        }

        /// <summary>
        /// The result keeps the order of ids, repeats duplicates and skips ids that are still not
        /// cached, so it can be shorter than ids. A null ids list fails in the foreach.
        /// </summary>
        public List<T> GetMultiple(List<Int32> ids)
        {
            var result = new List<T>();

            EnsureDataLoaded(ids, null);

            foreach (var id in ids)
            {
                if (_itemsLookup.ContainsKey(id))
                {
                    result.Add(_itemsLookup[id]);
                }
            }

            return result;
        }

        /// <summary>
        /// Searches only items already in the flat list and never triggers a load. Returns the
        /// first match, or null.
        /// </summary>
        public T GetSingleFromLoaded(Predicate<T> comparer)
        {
            if (comparer == null)
            {
                return null;
            }

            var loadedItm = default(T);

            lock (_itemsLockObject)
            {
                foreach (var itm in _items.Items)
                {
                    if (comparer(itm))
                    {
                        loadedItm = itm;
                        break;
                    }
                }
            }

            return loadedItm;
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can iterate while the cache changes.
        /// </summary>
        public List<T> GetAll(Boolean dontInvoke = false)
        {
            EnsureDataLoaded(null, null, dontInvoke);

            lock (_itemsLockObject)
            {
                return new List<T>(_items.Items);
            }
        }

        /// <summary>
        /// Returns an empty list when the group is still absent after loading.
        /// </summary>
        public List<T> GetAll(Int32 parentId)
        {
            EnsureDataLoaded(null, parentId.GetIdListFromId());

            lock (_itemsLockObject)
            {
                if (_itemsGroupedByParentKey.ContainsKey(parentId))
                {
                    return new List<T>(_itemsGroupedByParentKey[parentId].Items);
                }
                else
                {
                    return new List<T>();
                }
            }
        }

        /// <summary>
        /// Counts data items only (Items, not headers) and never loads.
        /// </summary>
        public Int32 GetExistingItems()
        {
            if (_items?.Items == null)
            {
                return 0;
            }

            return _items.Items.Count;
        }

        /// <summary>
        /// Returns the live collection rather than a copy, including header rows, so later adds and
        /// removes show up in it.
        /// </summary>
        public ObservableCollectionEx<T> GetSelectableItems()
        {
            EnsureDataLoaded(null, null);
            return _items.ItemsAndHeaders;
        }

        /// <summary>
        /// Returns null, not an empty collection, when the parent group is absent after loading.
        /// </summary>
        public ObservableCollectionEx<T> GetSelectableItems(Int32 parentId)
        {
            EnsureDataLoaded(null, parentId.GetIdListFromId());
            if (_itemsGroupedByParentKey.ContainsKey(parentId))
            {
                return _itemsGroupedByParentKey[parentId].ItemsAndHeaders;
            }

            return null;
        }

        /// <summary>
        /// Each group is reset and emptied before the dictionary drops it, so anyone still holding
        /// a group's collection from GetSelectableItems sees it cleared.
        /// </summary>
        internal void ForgetCache()
        {
            lock (_itemsLockObject)
            {
                _items.CacheState = ItemList<T, M>.CacheStates.NoData;
                _items.Items.Clear();
                _items.ItemsAndHeaders.Clear();

                _itemsLookup.Clear();

                foreach (var parentGroup in _itemsGroupedByParentKey.Values)
                {
                    parentGroup.CacheState = ItemList<T, M>.CacheStates.NoData;
                    parentGroup.Items.Clear();
                    parentGroup.ItemsAndHeaders.Clear();
                }

                _itemsGroupedByParentKey.Clear();
            }
        }

        /// <summary>
        /// A plain unlocked flag. CacheItemList sets it, and ClearCache resets it to false.
        /// </summary>
        public Boolean CacheUpdateInProgress
        {
            get => _cacheUpdateInProgress;
            set => _cacheUpdateInProgress = value;
        }

        #region Cache Loading

        /// <summary>
        /// Whether to reload starts from the item type's ClearCacheBehavior. The id and parentId
        /// combination then picks one case: the whole office, one parent group, a deleted item, or
        /// one changed item.
        /// </summary>
        internal void ClearCache(Int32 id, Int32 parentId, bool delete)
        {
            try
            {
                lock (_itemsLockObject)
                {
                    var reload = new T().ClearCacheBehavior == CacheItem<M>.ClearCacheReloadBehavior.ImmediateReload;
                    List<Int32> ids = null;
                    List<Int32> parentIds = null;
                    // Whole office: states go to NoData but items stay cached. A reload happens
                    // only if the list had data before. With ids and parentIds both null,
                    // LoadItems then requests everything.
                    if (id == 0 && parentId == 0)
                    {
                        reload = reload && _items.CacheState != ItemList<T, M>.CacheStates.NoData;
                        _items.CacheState = ItemList<T, M>.CacheStates.NoData;
                        foreach (var parentGroup in _itemsGroupedByParentKey.Values)
                        {
                            parentGroup.CacheState = ItemList<T, M>.CacheStates.NoData;
                        }
                    }
                    else if (id == 0 && parentId != 0)
                    {
                        // Parent only: the reload decision depends solely on whether the group had
                        // data, whatever ClearCacheBehavior says. An early return still resets the
                        // flag in the finally block.
                        if (!_itemsGroupedByParentKey.ContainsKey(parentId))
                        {
                            return; //groep niet aanwezig, dus hoeft niet opnieuw geladen
                        }

                        reload = _itemsGroupedByParentKey[parentId].CacheState != ItemList<T, M>.CacheStates.NoData;
                        parentIds = parentId.GetIdListFromId();

                        _itemsGroupedByParentKey[parentId].CacheState = ItemList<T, M>.CacheStates.NoData;
                    }
                    else if (delete)
                    {
                        // Delete: the item is removed from the flat list, every group and the
                        // lookup, and nothing is reloaded.
                        reload = false;

                        if (_itemsLookup.ContainsKey(id))
                        {
                            var itm = _itemsLookup[id];
                            _items.Remove(itm);
                            foreach (var parentGroup in _itemsGroupedByParentKey.Values)
                            {
                                parentGroup.Remove(itm);
                            }

                            _itemsLookup.TryRemove(id, out var dummy);
                        }
                    }
                    else
                    {
                        // Item with a parent: if that group is fully loaded, the item is reloaded
                        // along with that parent id when reload is still set. Otherwise the item
                        // is simply dropped from every list.
                        if (parentId != 0)
                        {
                            if (_itemsGroupedByParentKey.TryGetValue(parentId, out var parentWrapper) &&
                                parentWrapper.CacheState == ItemList<T, M>.CacheStates.AllDataLoaded)
                            {
                                parentIds = parentId.GetIdListFromId();
                                ids = id.GetIdListFromId();
                            }
                            else
                            {
                                reload = false;
                                if (_itemsLookup.TryRemove(id, out var dummy))
                                {
                                    _items.Remove(dummy);
                                    foreach (var parentGroup in _itemsGroupedByParentKey.Values)
                                    {
                                        parentGroup.Remove(dummy);
                                    }
                                }
                            }
                        }
                        else if (_itemsLookup.ContainsKey(id) || _items.CacheState == ItemList<T, M>.CacheStates.AllDataLoaded)
                        {
                            // Item without a parent that is cached or belongs to a fully loaded
                            // list: it is reloaded by id under ImmediateReload, or dropped
                            // otherwise.
                            if (reload)
                            {
                                ids = id.GetIdListFromId();
                            }
                            else
                            {
                                if (_itemsLookup.TryRemove(id, out var dummy))
                                {
                                    _items.Remove(dummy);
                                    foreach (var parentGroup in _itemsGroupedByParentKey.Values)
                                    {
                                        parentGroup.Remove(dummy);
                                    }
                                }
                            }
                        }
                    }

                    if (reload)
                    {
                        LoadItems(ids, parentIds, true);
                    }
                }
            }
            finally
            {
                // Runs even on an early return or an exception, so the office never stays marked
                // as updating.
                CacheUpdateInProgress = false;
            }
        }

        /// <summary>
        /// With loadSingle false the ids are discarded, so only parent groups, or the whole list
        /// when parentIds is null, are requested. Failures are logged with the type and ids and not
        /// rethrown, and callers continue with whatever is cached.
        /// </summary>
        private void LoadItems(List<Int32> ids, List<Int32> parentIds, bool loadSingle)
        {
            try
            {
                if (loadSingle == false)
                {
                    ids = null;
                }

                var newItm = new T();
                var result = Cache.LoadData(newItm.GetData(_OFF_Id, parentIds, ids), ids, parentIds);
            }
            catch (Exception ex)
            {
                Util.LogError(ex, "Cache type: " + typeof(T).FullName + ",key:" + (ids == null ? null : String.Join(",", ids)));
            }
        }

        /// <summary>
        /// Wraps the model in a new T, runs PostLoadActions, marks it as a Data item, stamps
        /// LastUpdateTime, and adds it to the flat list and lookup. Parent groups are not filled
        /// here.
        /// </summary>
        private T AddItem(M model)
        {
            var itm = new T() { Model = model };
            if (itm.Name != null)
            {
                itm.Name = itm.Name;
            }

            if (itm.Code != null)
            {
                itm.Code = itm.Code;
            }

            itm.PostLoadActions();

            itm.Type = Implementation.SelectableItem.Types.Data;
            itm.LastUpdateTime = Time.Now;
            AddItemToList(itm);

            return itm;
        }

        #endregion

        #region List Management

        private void AddItemToList(T itm)
        {
            LocalAddItemToList(itm);
        }

        /// <summary>
        /// The first item added for an Id wins; later items with the same Id are ignored.
        /// Exceptions are logged, not thrown.
        /// </summary>
        private void LocalAddItemToList(T itm)
        {
            try
            {
                lock (_itemsLockObject)
                {
                    if (_itemsLookup.ContainsKey(itm.Id) == false)
                    {
                        _itemsLookup[itm.Id] = itm;
                        _items.Add(itm);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }
        #endregion
    }
}
