/*
 * Keeps a separate cached item collection for each OFF_Id and passes every lookup, load and
 * invalidation on to that OFF_Id's CacheItemListOffice. Most public methods follow one path: they
 * return an empty result for OFF_Id 0, fetch or create the office through GetOffice, and then
 * delegate to it. The invalidation calls pass createNew false, so no office is built only to be
 * cleared. The office map is the only shared state and is guarded by _officeLockObject.
 * CacheLoadType is handed to an office when it is created, so changing it later affects only
 * offices created after the change.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Model.Tables;
using static Cyritia.Main.Model.Cache.ResultContainer;
using CacheLoadTypes = Cyritia.Main.Model.Cache.ResultContainer.CacheLoadTypes;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

[ClassAccess(AOB_AccessObject.ApplicationSettings)]
public class CacheItemList<I, T, M> : ICacheItemList<I, M>, ICacheItemList where I : ICacheItem<M> where T : CacheItem<M>, I where M : CacheItemModelBase
{
    /// <summary>
    /// Builds a CacheItemListOffice the first time GetOffice is asked, with createNew set, for an
    /// OFF_Id it does not know yet.
    /// </summary>
    protected readonly ICacheItemListOfficeFactory _implementationV2CacheItemListOfficeFactory;
    protected readonly IMessageServiceV2 _messageServer;
    private DataTypes _refreshDataType;
    protected readonly ICache _cache;
    protected readonly IMessageServiceV2 _messageService;

    public DataTypes RefreshDataType
    {
        get => _refreshDataType;
        set
        {
            if (_refreshDataType != value)
            {
                _refreshDataType = value;
            }
        }
    }

    public CacheLoadTypes CacheLoadType
    {
        get => _cacheLoadType;
        set
        {
            if (_cacheLoadType != value)
            {
                _cacheLoadType = value;
            }
        }
    }

    private readonly Lock _officeLockObject = new Lock();
    /// <summary>
    /// Holds one office per OFF_Id and is read and written only under _officeLockObject. Nothing
    /// here removes entries, so an office lasts as long as this list.
    /// </summary>
    protected Dictionary<int, CacheItemListOffice<I, T, M>> _offices = new Dictionary<int, CacheItemListOffice<I, T, M>>();
    private CacheLoadTypes _cacheLoadType = CacheLoadTypes.All;

    public CacheItemList(ICacheItemListOfficeFactory implementationV2CacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType)
    {
        _implementationV2CacheItemListOfficeFactory = implementationV2CacheItemListOfficeFactory;
        _messageServer = messageService;
        _cache = cache;
        _messageService = messageService;
        _refreshDataType = refreshDataType;
    }

    public CacheItemList(ICacheItemListOfficeFactory implementationV2CacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes)
    {
        _implementationV2CacheItemListOfficeFactory = implementationV2CacheItemListOfficeFactory;
        _messageServer = messageService;
        _cache = cache;
        _messageService = messageService;
        _refreshDataType = refreshDataType;
        _cacheLoadType = cacheLoadTypes;
    }

    /// <summary>
    /// Returns null for OFF_Id 0, and for an unknown OFF_Id when createNew is false. The office is
    /// built outside the lock, so the factory call does not block other callers. If another thread
    /// registers an office for the same OFF_Id in the meantime, the one built here is discarded and
    /// the registered one is returned.
    /// </summary>
    public CacheItemListOffice<I, T, M>? GetOffice(int OFF_Id, bool createNew)
    {
        if (OFF_Id == 0)
        {
            return null;
        }

        CacheItemListOffice<I, T, M>? newOffice = null;
        bool exists;
        using (_officeLockObject.EnterScope())
        {
            exists = _offices.ContainsKey(OFF_Id);
        }
        if (!exists && createNew)
        {
            newOffice = _implementationV2CacheItemListOfficeFactory.Create<I, T, M>(_cache, OFF_Id, _refreshDataType, _cacheLoadType);
        }

        // The lookup is repeated under the lock because another thread may have added the office
        // after the first check.
        using (_officeLockObject.EnterScope())
        {
            if (!_offices.TryGetValue(OFF_Id, out var office))
            {
                if (!createNew)
                {
                    return null;
                }
                office = newOffice;
                _offices.TryAdd(OFF_Id, office);
            }
            return office;
        }
    }

    /// <summary>
    /// Returns default for a zero OFF_Id or id. With loadIfNotExists false, an office that does not
    /// exist yet yields default instead of being created. An existing office may still fetch a
    /// missing id from the data source.
    /// </summary>
    public I? GetSingle(int OFF_Id, int id, bool loadIfNotExists = true)
    {
        if (OFF_Id == 0 || id == 0)
        {
            return default;
        }

        var office = GetOffice(OFF_Id, loadIfNotExists);
        if (office == null)
        {
            return default;
        }

        return office.GetSingle(id);
    }

    /// <summary>
    /// Follows the same rules as GetSingle; null or empty ids yield null, not an empty list.
    /// </summary>
    public List<I>? GetMultiple(int OFF_Id, List<int> ids, bool loadIfNotExists = true)
    {
        if (OFF_Id == 0 || ids == null || ids.Count == 0)
        {
            return null;
        }

        var office = GetOffice(OFF_Id, loadIfNotExists);
        if (office == null)
        {
            return null;
        }

        return office.GetMultiple(ids);
    }

    public void EnsureDataLoaded(int OFF_Id, List<int>? ids, List<int>? parentIds)
    {
        if (OFF_Id == 0)
        {
            return;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return;
        }

        office.EnsureDataLoaded(ids, parentIds, false);
    }

    /// <summary>
    /// Reports true for OFF_Id 0, so callers treat that case as nothing to wait for. Unlike the
    /// cache-clearing methods, it creates the office if none exists.
    /// </summary>
    public bool IsDataLoaded(int OFF_Id, int? id, int? parentId)
    {
        if (OFF_Id == 0)
        {
            return true;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return true;
        }

        return office.IsDataLoaded(id, parentId);
    }

    public I? GetSingleFromLoaded(int OFF_Id, Predicate<I> comparer)
    {
        if (OFF_Id == 0 || comparer == null)
        {
            return default;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return default;
        }

        return office.GetSingleFromLoaded(comparer);
    }

    public List<I>? GetAll(int OFF_Id, bool dontInvoke = false)
    {
        if (OFF_Id == 0)
        {
            return null;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return null;
        }

        return office.GetAll(dontInvoke);
    }

    /// <summary>
    /// A parentId of 0 returns null instead of the items whose parent is 0.
    /// </summary>
    public List<I>? GetAll(int OFF_Id, int parentId)
    {
        if (OFF_Id == 0 || parentId == 0)
        {
            return null;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return null;
        }

        return office.GetAll(parentId);
    }

    public List<I>? GetAll(int OFF_Id, List<int> parentIds)
    {
        if (OFF_Id == 0 || parentIds == null || parentIds.Count == 0)
        {
            return null;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return null;
        }

        return office.GetAll(parentIds);
    }

    public I? GetDefault(int OFF_Id)
    {
        if (OFF_Id == 0)
        {
            return default;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return default;
        }

        // GetAll(false) loads the office if needed. The first Data item flagged Default wins, so
        // if several are flagged, the earliest in list order is returned.
        foreach (var itm in office.GetAll(false))
        {
            if (itm is CacheItem<M> cacheItem && cacheItem.Type == SelectableItem.Types.Data && cacheItem.Default)
            {
                return itm;
            }
        }

        return default;
    }

    /// <summary>
    /// Example: items [A, B (Default)] return B, items [A, B] with no default return A, and an
    /// empty office returns default. The fallback is the first item of any type, not only a Data
    /// item.
    /// </summary>
    public I? GetDefaultOrFirst(int OFF_Id)
    {
        if (OFF_Id == 0)
        {
            return default;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return default;
        }

        I? first = default;
        foreach (var itm in office.GetAll(false))
        {
            if (first == null)
            {
                first = itm;
            }

            if (itm is CacheItem<M> cacheItem && cacheItem.Type == SelectableItem.Types.Data && cacheItem.Default)
            {
                return itm;
            }
        }

        return first;
    }

    public int GetExistingItems(int OFF_Id)
    {
        if (OFF_Id == 0)
        {
            return 0;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return 0;
        }

        return office.GetExistingItems();
    }

    public ObservableCollectionEx<I>? GetSelectableItems(int OFF_Id)
    {
        if (OFF_Id == 0)
        {
            return null;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return null;
        }

        return office.GetSelectableItems();
    }

    /// <summary>
    /// Refills filter from the office's selectable items and passes this list's refresh data type;
    /// a zero OFF_Id passes null as the source.
    /// </summary>
    public void LoadSelectableItems(int OFF_Id, SelectableItem.Types types, FilteredList<I, M> filter)
    {
        filter.UpdateFilteredList(OFF_Id, _refreshDataType, GetSelectableItems(OFF_Id), types);
    }

    public ObservableCollectionEx<I>? GetSelectableItems(int OFF_Id, int parentId)
    {
        if (OFF_Id == 0)
        {
            return null;
        }

        var office = GetOffice(OFF_Id, true);
        if (office == null)
        {
            return null;
        }

        return office.GetSelectableItems(parentId);
    }

    public void LoadSelectableItems(int OFF_Id, int parentId, SelectableItem.Types type, FilteredList<I, M> filter)
    {
        filter.UpdateFilteredList(OFF_Id, _refreshDataType, GetSelectableItems(OFF_Id, parentId), type);
    }

    /// <summary>
    /// Shared by GetCode and GetName: it loads the item if needed and throws instead of returning
    /// null. An unknown non-zero id therefore raises ArgumentOutOfRangeException rather than giving
    /// an empty string.
    /// </summary>
    private CacheItem<M> GetSelectableItem(int OFF_Id, int id)
    {
        var itm = GetSingle(OFF_Id, id, true);
        if (itm == null)
        {
            throw new ArgumentOutOfRangeException("CacheItemList of type " + typeof(T).Name + " does not contain an entry for id=" + id.ToString() + " with OFF_Id=" + OFF_Id.ToString());
        }

        if (itm is not CacheItem<M> cacheItem)
        {
            throw new InvalidCastException("Cannot convert type " + typeof(T).Name + " to CacheItem");
        }

        return cacheItem;
    }

    public string GetCode(int OFF_Id, int id)
    {
        if (OFF_Id == 0 || id == 0)
        {
            return "";
        }

        return GetSelectableItem(OFF_Id, id).Code;
    }

    public string GetName(int OFF_Id, int id)
    {
        if (OFF_Id == 0 || id == 0)
        {
            return "";
        }

        return GetSelectableItem(OFF_Id, id).Name;
    }

    /// <summary>
    /// Returns 0 when no Data item is flagged Default, the same value as for OFF_Id 0.
    /// </summary>
    public int GetDefaultId(int OFF_Id)
    {
        if (OFF_Id == 0)
        {
            return 0;
        }

        if (GetDefault(OFF_Id) is CacheItem<M> cacheItem)
        {
            return cacheItem.Id;
        }

        return 0;
    }

    public int GetDefaultOrFirstId(int OFF_Id)
    {
        if (OFF_Id == 0)
        {
            return 0;
        }

        if (GetDefaultOrFirst(OFF_Id) is CacheItem<M> cacheItem)
        {
            return cacheItem.Id;
        }

        return 0;
    }

    /// <summary>
    /// Forwards to the shared cache with this list's refresh data type. Unlike the other methods,
    /// it neither checks OFF_Id nor touches the local offices.
    /// </summary>
    public void TriggerGlobalCacheRefresh(int OFF_Id, int id = 0, int parentId = 0, bool delete = false)
    {
        _cache.TriggerGlobalCacheRefresh(OFF_Id, id, parentId, _refreshDataType, delete, false);
    }

    /// <summary>
    /// Uses createNew false, so an office that never loaded anything is not created only to be
    /// marked dirty. The office decides from id, parentId and delete whether to reload entries or
    /// drop them.
    /// </summary>
    public void SetDataDirtyInternallyInCache(int OFF_Id, int id, int parentId, bool delete)
    {
        if (OFF_Id == 0)
        {
            return;
        }

        var office = GetOffice(OFF_Id, false);
        if (office != null)
        {
            office.ClearCache(id, parentId, delete);
        }
    }

    /// <summary>
    /// Clears one office's loaded data but keeps the office in _offices, so the next read reloads
    /// through the same office.
    /// </summary>
    public void ForgetCache(int OFF_Id)
    {
        if (OFF_Id == 0)
        {
            return;
        }

        var office = GetOffice(OFF_Id, false);
        if (office != null)
        {
            office.ForgetCache();
        }
    }

    /// <summary>
    /// Creates the office if needed, so results pushed for an OFF_Id that has not been read yet are
    /// still stored.
    /// </summary>
    public void LoadResults(ResultContainer result, List<int>? parentIds)
    {
        if (result.OFF_Id == 0)
        {
            return;
        }

        var office = GetOffice(result.OFF_Id, true);
        if (office == null)
        {
            return;
        }

        office.LoadResults(result, parentIds);
    }

    /// <summary>
    /// OFF_Id 0 means every existing office rather than none; a specific OFF_Id that has no office
    /// is ignored.
    /// </summary>
    public void SetCacheUpdateInProgress(int OFF_Id, bool value)
    {
        if (OFF_Id != 0)
        {
            var office = GetOffice(OFF_Id, false);
            if (office != null)
            {
                office.CacheUpdateInProgress = value;
            }
        }
        else
        {
            // A copy of _offices taken under _officeLockObject is enumerated, so a concurrent
            // GetOffice that adds an office cannot make this throw.
            foreach (var office in GetOfficesSnapshot())
            {
                office.CacheUpdateInProgress = value;
            }
        }
    }

    /// <summary>
    /// True while any branch has an update pending. Like SetCacheUpdateInProgress, it reads
    /// a copy of _offices taken under the lock.
    /// </summary>
    public bool CacheUpdateInProgress
    {
        get
        {
            foreach (var office in GetOfficesSnapshot())
            {
                if (office.CacheUpdateInProgress)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Copies the values under the lock so callers can enumerate them without holding it; offices
    /// added after the copy are not seen.
    /// </summary>
    private List<CacheItemListOffice<I, T, M>> GetOfficesSnapshot()
    {
        using (_officeLockObject.EnterScope())
        {
            return new List<CacheItemListOffice<I, T, M>>(_offices.Values);
        }
    }

    /// <summary>
    /// Polls every 5 ms until no office reports an update or timeout milliseconds have passed; with
    /// the default of 1000, that is at most about 200 sleeps. The flag is read again after the
    /// loop, so the result is true whenever it has cleared by then, even if the timeout was
    /// reached.
    /// </summary>
    public bool WaitForCacheUpdateToComplete(int timeout = 1000)
    {
        int start = Environment.TickCount;
        while (CacheUpdateInProgress && Math.Abs(Environment.TickCount - start) < timeout)
        {
            Thread.Sleep(5);
        }

        return !CacheUpdateInProgress;
    }
}
