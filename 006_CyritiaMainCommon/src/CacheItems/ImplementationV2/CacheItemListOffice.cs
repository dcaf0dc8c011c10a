using System.Collections.Concurrent;
using System.Net;
using AsyncAwaitBestPractices;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using static Cyritia.Main.Model.Cache.ResultContainer;
using CacheLoadTypes = Cyritia.Main.Model.Cache.ResultContainer.CacheLoadTypes;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

/// <summary>
/// Cache of one record type for a single branch. _items holds every loaded record plus header
/// entries. _itemsLookup indexes records by id. _itemsGroupedByParentKey holds per-parent subsets,
/// each with its own CacheState.
/// </summary>
[ClassAccess(AOB_AccessObject.ApplicationSettings)]
public class CacheItemListOffice<I, T, M> where I : ICacheItem<M> where T : CacheItem<M>, I where M : CacheItemModelBase
{
    protected readonly IItemListFactory _implementationV2ItemListFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly Cyritia.Main.Server.Interfaces.ICache _cacheDataSource;
    protected readonly ICacheItemsFactory _cacheItemsFactory;
    private readonly int _OFF_Id;
    private readonly ItemList<I, T, M> _items;
    private readonly ConcurrentDictionary<int, ItemList<I, T, M>> _itemsGroupedByParentKey;
    private readonly ICache _cache;
    private bool _cacheUpdateInProgress;
    private readonly CacheLoadTypes _cacheLoadTypes = CacheLoadTypes.All;


    /// <summary>
    /// Lock order is _ensureDataLoadedLock, then _itemsLockObject. Any new code that takes both
    /// must keep this order to avoid deadlock.
    /// </summary>
    private readonly Lock _itemsLockObject = new Lock();
    private readonly ConcurrentDictionary<int, T> _itemsLookup = new ConcurrentDictionary<int, T>();
    private readonly Lock _ensureDataLoadedLock = new Lock();


    public CacheItemListOffice(IItemListFactory implementationV2ItemListFactory, ICyritiaLogger cyritiaLogger, Cyritia.Main.Server.Interfaces.ICache cacheDataSource, ICacheItemsFactory cacheItemsFactory, ICache cache, int OFF_Id, CacheLoadTypes cacheLoadTypes)
    {
        _implementationV2ItemListFactory = implementationV2ItemListFactory;
        _cyritiaLogger = cyritiaLogger;
        _cacheDataSource = cacheDataSource;
        _cacheItemsFactory = cacheItemsFactory;
        _cache = cache;

        _itemsGroupedByParentKey = new ConcurrentDictionary<int, ItemList<I, T, M>>();
        _items = _implementationV2ItemListFactory.Create<I, T, M>(); 
        _OFF_Id = OFF_Id;
        _cacheLoadTypes = cacheLoadTypes;
    }

    /// <summary>
    /// Not atomic: two callers can each create a list, and the later assignment replaces the
    /// earlier one.
    /// </summary>
    private ItemList<I, T, M> GetOrCreateListForParentId(int parentId)
    {
        if (!_itemsGroupedByParentKey.TryGetValue(parentId, out var list))
        {
            list = _implementationV2ItemListFactory.Create<I, T, M>();
            _itemsGroupedByParentKey[parentId] = list;
        }
        return list;
    }

    /// <summary>
    /// Takes the item out of the lookup, the full list and every parent group.
    /// </summary>
    private void RemoveItem(int id)
    {
        if (_itemsLookup.TryRemove(id, out var itm))
        {
            _items.Remove(itm);
            foreach (var grp in _itemsGroupedByParentKey.Values)
            {
                grp.Remove(itm);
            }
        }
    }

    /// <summary>
    /// Drops the parent group once it is empty, so a later lookup sees no group instead of an empty
    /// one.
    /// </summary>
    private void RemoveItemFromParentIdList(int parentId, I itm)
    {
        if (!_itemsGroupedByParentKey.TryGetValue(parentId, out var list))
        {
            return;
        }

        list.Remove(itm);

        if (list.Items.Count == 0)
        {
            _itemsGroupedByParentKey.TryRemove(parentId, out _);
        }
    }

    #region Read

    /// <summary>
    /// If ids and parentIds are null: Make sure that all data is loaded. If not, load all again
    /// If ids are given: Make sure the elements with given ids are loaded. If an element is not found, try if it is not loaded in the db yet (eg. User of other office has created it in the meantime).
    /// If parentIds are given: Make sure that all childs of given parentIds are loaded. If not, load them again
    /// </summary>
    public void EnsureDataLoaded(List<int>? ids, List<int>? parentIds, bool dontInvoke = false)
    {
        // Other exceptions propagate to the caller; only ThreadAbortException is swallowed.
        try
        {
            EnsureDataLoadedLocal(ids, parentIds);

        }
        catch (ThreadAbortException)
        {

        }
    }


    /// <summary>
    /// If no parameters are given, return if all data is loaded
    /// If id is given, return if this certain data row is loaded
    /// If parentId is given, return if all childs of this parent are loaded
    /// </summary>
    public bool IsDataLoaded(int? id, int? parentId)
    {
        using (_ensureDataLoadedLock.EnterScope())
        {
            if (id != null)
            {
                return _itemsLookup.ContainsKey(id.Value);
            }
            if (parentId != null)
            {
                if (_itemsGroupedByParentKey.TryGetValue(parentId.Value, out var grp))
                {
                    return grp.CacheState == ItemList<I, T, M>.CacheStates.AllDataLoaded;
                }
                return false;
            }
            return _items.CacheState == ItemList<I, T, M>.CacheStates.AllDataLoaded;
        }
    }

    /// <summary>
    /// Missing ids and parents are computed before loading so the strategy switch can decide how
    /// much to fetch. Both locks are held, so no other load or write runs at the same time.
    /// </summary>
    private void EnsureDataLoadedLocal(List<int>? ids, List<int>? parentIds)
    {
        using (_ensureDataLoadedLock.EnterScope())
        using (_itemsLockObject.EnterScope())
        {
            List<int> missingIds = new List<int>();
            if (ids != null)
            {
                foreach (var id in ids)
                {
                    if (!_itemsLookup.TryGetValue(id, out var itm) || itm == null)
                    {
                        missingIds.Add(id);
                    }
                }
            }

            List<int> missingParentIds = new List<int>();
            if (parentIds != null)
            {
                foreach (var parentId in parentIds)
                {
                    if (!_itemsGroupedByParentKey.TryGetValue(parentId, out var grp) || grp == null || grp.CacheState != ItemList<I, T, M>.CacheStates.AllDataLoaded)
                    {
                        missingParentIds.Add(parentId);
                    }
                }
            }


            // SingleEntities fetches only the missing ids. ByParentKey loads everything when
            // nothing specific is asked, else only the missing parents. All loads the whole set
            // once.
            switch (_cacheLoadTypes)
            {
                case CacheLoadTypes.SingleEntities:
                    if (missingIds.Count > 0)
                    {
                        LoadItems(missingIds, null, true);
                    }
                    break;
                case CacheLoadTypes.ByParentKey:
                    if ((ids == null || ids.Count == 0) && (parentIds == null || parentIds.Count == 0))
                    {
                        if (_items.CacheState != ItemList<I, T, M>.CacheStates.AllDataLoaded)
                        {
                            LoadItems(null, null, false);
                        }
                    }
                    else if (missingParentIds.Count > 0)
                    {
                        LoadItems(null, missingParentIds, false);
                    }

                    break;
                case CacheLoadTypes.All:
                    if (_items.CacheState != ItemList<I, T, M>.CacheStates.AllDataLoaded)
                    {
                        LoadItems(null, null, false);
                    }
                    break;
            }

            //If we got requested for a specific ID, and it isn't cached, then,
            //the referenced data does not exist, so just cache it with LoadSingle.
            if (_cacheLoadTypes != CacheLoadTypes.SingleEntities)
            {
                // Missing ids are checked again after the bulk load, so only ids still absent
                // trigger a single fetch. For example, asking for ids 5 and 9 after a full load
                // that returned only 5 fetches just 9.
                missingIds.Clear();
                if (ids != null)
                {
                    foreach (var id in ids)
                    {
                        if (!_itemsLookup.TryGetValue(id, out var itm) || itm == null)
                        {
                            missingIds.Add(id);
                        }
                    }
                }

                if (missingIds.Count > 0)
                {
                    LoadItems(missingIds, null, true);
                }

            }
        }


    }

    /// <summary>
    /// Return element with given id. If element does not exist, null is returned
    /// </summary>
    public T GetSingle(int id)
    {
        // Returns null when the id is still unknown after one load attempt. Each such call repeats
        // the server request.
        T result = default;

        if (!_itemsLookup.ContainsKey(id))
        {
            //If data is not cached, try to load it from the server,
            //because it could be that another user has created that data 
            //in the meantime, which cannot be in our cache.
            EnsureDataLoaded(Util.GetIdListFromId(id), null, false);
        }

        if (_itemsLookup.TryGetValue(id, out var found))
        {
            result = found;
        }

        return result;
    }

    /// <summary>
    /// Return list of elements with given ids
    /// </summary>
    public List<I> GetMultiple(List<int> ids)
    {
        var list = new List<I>();

        EnsureDataLoaded(ids, null, false);
        foreach (var id in ids)
        {
            if (_itemsLookup.TryGetValue(id, out var found))
            {
                list.Add(found);
            }
        }

        return list;
    }


    /// <summary>
    /// Scans only data already in memory and never triggers a load.
    /// </summary>
    public I? GetSingleFromLoaded(Predicate<I> comparer)
    {
        if (comparer == null)
        {
            return default;
        }

        I? ret = default;
        using (_itemsLockObject.EnterScope())
        {
            foreach (var itm in _items.Items)
            {
                if (comparer?.Invoke(itm) == true)
                {
                    ret = itm;
                    break;
                }
            }
        }

        return ret;
    }


    /// <summary>
    /// Get all elements
    /// </summary>
    public List<I> GetAll(bool dontInvoke = false)
    {
        EnsureDataLoaded(null, null, dontInvoke);
        using (_itemsLockObject.EnterScope())
        {
            return new List<I>(_items.Items);
        }
    }

    /// <summary>
    /// Get all elements with a certain parent ID
    /// </summary>
    public List<I> GetAll(int parentId)
    {
        EnsureDataLoaded(null, Util.GetIdListFromId(parentId), false);
        using (_itemsLockObject.EnterScope())
        {
            if (_itemsGroupedByParentKey.TryGetValue(parentId, out var grp))
            {
                return new List<I>(grp.Items);
            }

            return new List<I>();
        }
    }

    public List<I> GetAll(List<int> parentIds)
    {
        if (parentIds == null || parentIds.Count == 0)
        {
            return new List<I>(); // Return an empty list for safety
        }

        // Ensure all relevant data is loaded
        EnsureDataLoaded(null, parentIds, false);

        var result = new List<I>();

        using (_itemsLockObject.EnterScope())
        {
            foreach (var parentId in parentIds)
            {
                if (_itemsGroupedByParentKey.TryGetValue(parentId, out var grp))
                {
                    result.AddRange(grp.Items);  // Efficiently add all items
                }
            }
        }

        return result;
    }


    #endregion

    #region Short access functions

    /// <summary>
    /// Returns the number of entries (without header entries) in this CacheItemList
    /// </summary>
    public int GetExistingItems()
    {
        // The count comes from _items.Items, which ItemsAndHeaders extends with headers, so
        // headers are not counted.
        if (_items?.Items == null)
        {
            return 0;
        }

        return _items.Items.Count;
    }


    /// <summary>
    /// Get list of values for selection
    /// </summary>
    public ObservableCollectionEx<I>? GetSelectableItems()
    {
        EnsureDataLoaded(null, null, false);
        return _items.ItemsAndHeaders;
    }


    /// <summary>
    /// Returns null when the parent has no group even after loading.
    /// </summary>
    public ObservableCollectionEx<I>? GetSelectableItems(int parentId)
    {
        EnsureDataLoaded(null, Util.GetIdListFromId(parentId), false);
        if (_itemsGroupedByParentKey.TryGetValue(parentId, out var grp))
        {
            return grp.ItemsAndHeaders;
        }

        return null;
    }

    #endregion


    #region RefreshCache


    /// <summary>
    /// Resets everything to NoData and then adds the headers back, so selection lists keep their
    /// header rows after the data is dropped.
    /// </summary>
    internal void ForgetCache()
    {
        using (_itemsLockObject.EnterScope())
        {
            _items.CacheState = ItemList<I, T, M>.CacheStates.NoData;
            _items.Items.Clear();
            _items.ItemsAndHeaders.Clear();
            _itemsLookup.Clear();

            foreach (var grp in _itemsGroupedByParentKey.Values)
            {
                grp.CacheState = ItemList<I, T, M>.CacheStates.NoData;
                grp.Items.Clear();
                grp.ItemsAndHeaders.Clear();
            }
            _itemsGroupedByParentKey.Clear();
            _items.AddHeaders();
        }
    }

    public bool CacheUpdateInProgress
    {
        get => _cacheUpdateInProgress;
        set => _cacheUpdateInProgress = value;
    }


    /// <summary>
    /// Decides by arguments. Both ids 0 invalidates everything. Only parentId invalidates that
    /// group. delete removes the item everywhere. Otherwise one item is refreshed.
    /// CacheUpdateInProgress is always cleared at the end, even on return or exception.
    /// </summary>
    internal void ClearCache(int id, int parentId, bool delete)
    {
        try
        {
            using (_itemsLockObject.EnterScope())
            {
                var loadImmediatly = _cacheItemsFactory.Get<T>().ClearCacheBehavior == CacheItem<M>.ClearCacheReloadBehavior.ImmediateReload;
                List<int>? ids = null;
                List<int>? parentIds = null;


                if (id == 0 && parentId == 0)
                {
                    // A full reload happens only if something was loaded before, so a cache that
                    // was never used stays empty.
                    loadImmediatly = loadImmediatly && (_items.CacheState != ItemList<I, T, M>.CacheStates.NoData);
                    _items.CacheState = ItemList<I, T, M>.CacheStates.NoData;
                    foreach (var grp in _itemsGroupedByParentKey.Values)
                    {
                        grp.CacheState = ItemList<I, T, M>.CacheStates.NoData;
                    }
                }
                else if (id == 0 && parentId != 0)
                {
                    if (!_itemsGroupedByParentKey.TryGetValue(parentId, out var grp))
                    {
                        return;
                    }

                    // Reloads the group only if it held data before; the type's reload behavior is
                    // not used in this case.
                    loadImmediatly = grp.CacheState != ItemList<I, T, M>.CacheStates.NoData;
                    parentIds = Util.GetIdListFromId(parentId);
                    grp.CacheState = ItemList<I, T, M>.CacheStates.NoData;
                }
                else if (delete)
                {
                    loadImmediatly = false;
                    RemoveItem(id);
                }
                else if (parentId != 0)
                {
                    // A child of a fully loaded parent is reloaded together with that parent.
                    // Otherwise it is removed from the lookup and every list, to be loaded on its
                    // next request.
                    if (_itemsGroupedByParentKey.TryGetValue(parentId, out var grp) && grp.CacheState == ItemList<I, T, M>.CacheStates.AllDataLoaded)
                    {
                        //Load immediatly if this is a child of the selected parent
                        parentIds = Util.GetIdListFromId(parentId);
                        ids = Util.GetIdListFromId(id);
                    }
                    else
                    {
                        //Do not load immediatly if this is not a child of the selected parent
                        loadImmediatly = false;
                        RemoveItem(id);
                    }
                }
                else if (_itemsLookup.ContainsKey(id) || _items.CacheState == ItemList<I, T, M>.CacheStates.AllDataLoaded)
                {
                    if (loadImmediatly)
                    {
                        ids = Util.GetIdListFromId(id);
                    }
                    else
                    {
                        RemoveItem(id);
                    }
                }

                if (loadImmediatly)
                {
                    LoadItems(ids, parentIds, true);
                }
            }
        }
        finally
        {
            CacheUpdateInProgress = false;
        }
    }

    /// <summary>
    /// With loadSingle false the ids are dropped, so the whole set, or the given parents, is
    /// fetched. Results reach this office through _cache.LoadData and not directly.
    /// </summary>
    private void LoadItems(List<int>? ids, List<int>? parentIds, bool loadSingle)
    {
        try
        {
            List<ResultContainer> result;

            if (!loadSingle)
            {
                ids = null;
            }

            result = _cacheItemsFactory.Get<T>().GetData(_cacheDataSource, _OFF_Id, parentIds, ids);
            _cache.LoadData(result, ids, parentIds);

        }
        catch (AggregateException aggregateException) when (aggregateException.InnerException is HttpRequestException httpException && (httpException.StatusCode == HttpStatusCode.Unauthorized || httpException.StatusCode == HttpStatusCode.Forbidden))
        {
            // On 401 or 403, or on cancellation, the sets are marked AllDataLoaded so callers do
            // not retry in a loop; the data stays missing until the next invalidation.
            _items.CacheState = ItemList<I, T, M>.CacheStates.AllDataLoaded;
            if (parentIds is not null)
            {
                foreach (var id in parentIds)
                {
                    GetOrCreateListForParentId(id).CacheState = ItemList<I, T, M>.CacheStates.AllDataLoaded;
                }
            }
        }
        catch (OperationCanceledException)
        {
            _items.CacheState = ItemList<I, T, M>.CacheStates.AllDataLoaded;
            if (parentIds is not null)
            {
                foreach (var id in parentIds)
                {
                    GetOrCreateListForParentId(id).CacheState = ItemList<I, T, M>.CacheStates.AllDataLoaded;
                }
            }
        }
        catch (Exception ex)
        {
            // Other failures are logged and leave CacheState unchanged, so the next read tries
            // again.
            _cyritiaLogger.LogError(ex, "Cache type: " + typeof(T).FullName + ",key:" + string.Join(",", ids ?? new List<int>()));
        }
    }

    /// <summary>
    /// Merges the models of a server result: a cached id is loaded again in place, a new one is
    /// added, and each item is filed under its parent. The given parents, or without parents the
    /// whole set of a full result, then count as loaded, and their items the result lacks are
    /// dropped.
    /// </summary>
    public void LoadResults(ResultContainer result, List<int>? parentIds)
    {
        using (_itemsLockObject.EnterScope())
        {
            var loaded = new HashSet<int>();
            foreach (var model in result.Items.OfType<M>())
            {
                if (_itemsLookup.TryGetValue(model.Id, out var itm))
                {
                    var oldParentId = itm.ParentId;
                    itm.Load(model);
                    itm.LastUpdateTime = Cyritia.Main.AdjustedTime.Time.Now;
                    if (oldParentId != itm.ParentId)
                    {
                        RemoveItemFromParentIdList(oldParentId, itm);
                    }
                }
                else
                {
                    itm = AddItem(model);
                }

                var grp = GetOrCreateListForParentId(itm.ParentId);
                if (!grp.Items.Contains(itm))
                {
                    grp.Add(itm);
                }
                loaded.Add(itm.Id);
            }

            if (result.SubQuery)
            {
                return;
            }

            var stale = parentIds != null
                ? parentIds.SelectMany(p => GetOrCreateListForParentId(p).Items.OfType<T>()).Where(i => !loaded.Contains(i.Id)).ToList()
                : _items.Items.OfType<T>().Where(i => !loaded.Contains(i.Id)).ToList();
            foreach (var itm in stale)
            {
                _items.Remove(itm);
                _itemsLookup.TryRemove(itm.Id, out _);
                RemoveItemFromParentIdList(itm.ParentId, itm);
            }

            if (parentIds != null)
            {
                foreach (var parentId in parentIds)
                {
                    GetOrCreateListForParentId(parentId).CacheState = ItemList<I, T, M>.CacheStates.AllDataLoaded;
                }
            }
            else
            {
                _items.CacheState = ItemList<I, T, M>.CacheStates.AllDataLoaded;
                foreach (var grp in _itemsGroupedByParentKey.Values)
                {
                    grp.CacheState = ItemList<I, T, M>.CacheStates.AllDataLoaded;
                }
            }
        }
    }

    /// <summary>
    /// Expects that the Id of the model is already set
    /// </summary>
    private T AddItem(M model)
    {
        var newItem = _cacheItemsFactory.Get<T>();
        newItem.Model = model;
        if (newItem.Name != null)
        {
            newItem.Name = newItem.Name; //Just to execute SetName(), if it is overidden
        }
        if (newItem.Code != null)
        {
            newItem.Code = newItem.Code;
        }

        newItem.PostLoadActions();
        newItem.Type = SelectableItem.Types.Data;
        newItem.LastUpdateTime = Cyritia.Main.AdjustedTime.Time.Now;
        AddItemToList(newItem);
        return newItem;
    }

    private void AddItemToList(T itm)
    {
        LocalAddItemToList(itm);
    }

    /// <summary>
    /// A record whose id is already cached is ignored, so the first copy stays in place until it is
    /// removed.
    /// </summary>
    private void LocalAddItemToList(T itm)
    {
        try
        {
            using (_itemsLockObject.EnterScope())
            {
                if (!_itemsLookup.ContainsKey(itm.Id))
                {
                    _itemsLookup[itm.Id] = itm;
                    _items.Add(itm);
                }
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
    }
    #endregion
}
