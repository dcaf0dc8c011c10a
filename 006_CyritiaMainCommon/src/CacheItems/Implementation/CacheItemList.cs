/*
 * Keeps cached data items per office in a concurrent dictionary, creating each office's
 * CacheItemListOffice on first use through the injected office factory with this list's refresh
 * data type and load types. Read methods reject office id 0, fetch or create the office, then
 * delegate with a string key built from an id, a parent id or a composite from Util.GetKeyFromId.
 * Default lookups scan for a SelectableItem of type Data with Default set. Invalidation and
 * update-flag methods only reach offices that already have a cache, and CacheItemList2 exposes the
 * same list through ICacheItemList<I, T> by casting each item.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using Cyritia.Main.Utility;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    /// <summary>
    /// This class holds cached data divided by office ID.
    /// 
    /// This is done to allow dynamic switching between multiple offices in the same database.
    /// </summary>
    [ClassAccess(Cyritia.Main.Model.Tables.AOB_AccessObject.CacheItemList)]
    public class CacheItemList<T> where T : DataItem
    {
        /// <summary>
        /// Creates the per-office caches; GetOffice is its only caller in this class.
        /// </summary>
        protected readonly ICacheItemListOfficeFactory       _implementationCacheItemListOfficeFactory;
        protected readonly IMessageServiceV2                 _messageServer;
        /// <summary>
        /// Passed to every office cache and to the global refresh trigger, which ties this list to
        /// one refresh data type.
        /// </summary>
        private readonly DataTypes                          _refreshDataType;
        /// <summary>
        /// Serializes the lookup-and-add in GetOffice so two callers cannot store different office
        /// caches for the same id.
        /// </summary>
        private readonly Lock                               _officeLockObject = new ();

        public enum CacheType
        {
            LoadSingle = 1,
            LoadParentId,
            LoadAll
        } 

        /// <summary>
        /// Office caches keyed by office id; entries are added in GetOffice and are not removed by
        /// any code in this class.
        /// </summary>
        protected ConcurrentDictionary<int, CacheItemListOffice<T>> _offices    = new ();
        /// <summary>
        /// Starts as CacheLoadTypes.All and is replaced only by the constructor that takes explicit
        /// load types.
        /// </summary>
        public readonly CacheLoadTypes _cacheLoadTypes = 0 | CacheLoadTypes.All;
        protected readonly ICache                           _cache;
        protected readonly IMessageServiceV2      _messageService;

        public CacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType)
        {
            _implementationCacheItemListOfficeFactory = implementationCacheItemListOfficeFactory;
            _messageServer = messageService;
            _cache = cache;
            _messageService = messageService;
            _refreshDataType = refreshDataType;
        }

        public CacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes)
        {
            _implementationCacheItemListOfficeFactory = implementationCacheItemListOfficeFactory;
            _messageServer = messageService;
            _cache = cache;
            _messageService = messageService;
            _refreshDataType = refreshDataType;
            _cacheLoadTypes = cacheLoadTypes;
        }

        /// <summary>
        /// Returns null for office 0, or when the office has no cache yet and createNew is false;
        /// otherwise it returns the stored cache, creating and storing one if needed.
        /// </summary>
        public CacheItemListOffice<T> GetOffice(int OFF_Id, bool createNew)
        {
            if(OFF_Id == 0){
                return null;
            }

            CacheItemListOffice<T> newOfficeCache = null;
            // The candidate is built outside the lock, so the factory call is not covered by it.
            // If another thread stores an office for this id first, the candidate is dropped and
            // the stored one is returned.
            if (!_offices.ContainsKey(OFF_Id) & createNew)
            {
                newOfficeCache = _implementationCacheItemListOfficeFactory.Create<T>(OFF_Id, _refreshDataType, _cacheLoadTypes);
            }
            
            using(_officeLockObject.EnterScope()){
                // The lookup is repeated inside the lock because the office may have been added
                // since the check above.
                if(!_offices.TryGetValue(OFF_Id, out CacheItemListOffice<T>? dbOffice)){
                    if(!createNew){
                        return null;
                    }

                    dbOffice = newOfficeCache;
                    _offices.TryAdd(OFF_Id, dbOffice);
                }

                return dbOffice;
            }
        }

        /// <summary>
        /// Returns null for a zero office or id, or when the office is missing and loadIfNotExists
        /// is false. The item is looked up by its id as a string, so id 42 uses key "42".
        /// </summary>
        public T GetSingle(int OFF_Id, int id, bool loadIfNotExists = true)
        {
            if(OFF_Id == 0 || id == 0){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, loadIfNotExists);
            if(dbOffice == null){
                return null;
            }
            return dbOffice.GetSingle(id.ToString(), false);
        }

        /// <summary>
        /// Returns null for office 0 or a null predicate; otherwise the office cache is created if
        /// needed, and its GetSingleFromLoaded applies the predicate.
        /// </summary>
        public T GetSingleFromLoaded(int OFF_Id, Predicate<T> comparer)
        {
            if(OFF_Id == 0 || (comparer == null)){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return null;
            }
            return dbOffice.GetSingleFromLoaded(comparer);
        }

        /// <summary>
        /// dontInvoke is passed straight to the office cache; office 0 gives null rather than an
        /// empty list.
        /// </summary>
        public List<T> GetAll(int OFF_Id, bool dontInvoke = false)
        {
            if(OFF_Id == 0){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return null;
            }
            return dbOffice.GetAll(dontInvoke);
        }

        /// <summary>
        /// Unlike the other overloads, parent id 0 returns null here; a nonzero parent id is used
        /// as a key in its decimal string form.
        /// </summary>
        public List<T> GetAll(int OFF_Id, int parentId)
        {
            if(OFF_Id == 0 || parentId == 0){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return null;
            }
            return dbOffice.GetAll(parentId.ToString(), false);
        }

        /// <summary>
        /// The parent ids are combined by Util.GetKeyFromId and are not checked for zero.
        /// </summary>
        public List<T> GetAll(int OFF_Id, int parentId1, int parentId2)
        {
            if(OFF_Id == 0){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return null;
            }
            return dbOffice.GetAll(Util.GetKeyFromId(parentId1, parentId2), false);
        }

        public List<T> GetAll(int OFF_Id, int parentId1, int parentId2, string parent3)
        {
            if(OFF_Id == 0){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return null;
            }
            return dbOffice.GetAll(Util.GetKeyFromId(parentId1, parentId2, parent3), false);
        }

        /// <summary>
        /// Returns the first item, in the office's GetAll order, that is a SelectableItem of type
        /// Data with Default set, or null when there is none.
        /// </summary>
        public T GetDefault(int OFF_Id)
        {
            if(OFF_Id == 0){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return null;
            }

            foreach(T item in dbOffice.GetAll(false)){
                SelectableItem selItem = item  as SelectableItem;
                if(selItem != null && selItem.Type ==  SelectableItem.Types.Data && selItem.Default){
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Same scan as GetDefault, but it falls back to the first item of any kind. For items A
        /// and B where only B is a default Data item, B is returned; if neither is, A is returned;
        /// an empty office gives null.
        /// </summary>
        public T GetDefaultOrFirst(int OFF_Id)
        {
            if(OFF_Id == 0){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return null;
            }

            T firstItem = null;
            foreach(T item in dbOffice.GetAll(false)){
                if(firstItem == null){
                    firstItem = item;
                }
                SelectableItem selItem = item  as SelectableItem;
                if(selItem != null && selItem.Type == SelectableItem.Types.Data && selItem.Default){
                    return item;
                }
            }

            return firstItem;
        }

        /// <summary>
        /// Returns 0 for office 0 or a missing cache, otherwise the office cache's own count.
        /// </summary>
        public int GetExistingItems(int OFF_Id)
        {
            if(OFF_Id == 0){
                return 0;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return 0;
            }
            return dbOffice.GetExistingItems();
        }

        public ObservableCollectionEx<T> GetSelectableItems(int OFF_Id)
        {
            if(OFF_Id == 0){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return null;
            }
            return dbOffice.GetSelectableItems(false);
        }

        /// <summary>
        /// For office 0, GetSelectableItems gives null, which is passed to the filter as it is.
        /// </summary>
        public void LoadSelectableItems(int OFF_Id, SelectableItem.Types types, FilteredList<T> filter)
        {
            filter.UpdateFilteredList(GetSelectableItems(OFF_Id), types);
        }

        public ObservableCollectionEx<T> GetSelectableItems(int OFF_Id, int parentId)
        {
            if(OFF_Id == 0){
                return null;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, true);
            if(dbOffice == null){
                return null;
            }
            return dbOffice.GetSelectableItems(parentId.ToString(), false);
        }

        public void LoadSelectableItems(int OFF_Id, int parentId, SelectableItem.Types type, FilteredList<T> filter)
        {
            filter.UpdateFilteredList(GetSelectableItems(OFF_Id, parentId), type);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the id has no item, even after the office cache
        /// is created, and InvalidCastException when the item is not a SelectableItem. This means
        /// GetCode and GetName fail with an exception rather than returning empty text.
        /// </summary>
        private SelectableItem GetSelectableItem(int OFF_Id, int id)
        {
            T item = GetSingle(OFF_Id, id, true);
            if(item == null){
                throw new ArgumentOutOfRangeException("CacheItemList of type " + typeof(T).Name + " does not contain an entry for id=" + id + " with OFF_Id=" + OFF_Id);
            }

            SelectableItem retv = item  as SelectableItem;
            if(retv == null){
                throw new InvalidCastException("Cannot convert type " + typeof(T).Name + " to SelectableItem");
            }
            return retv;
        }

        private DataItem GetDataItem(int OFF_Id, int id)
        {
            T item = GetSingle(OFF_Id, id, true);
            if(item == null){
                throw new ArgumentOutOfRangeException("CacheItemList of type " + typeof(T).Name + " does not contain an entry for id=" + id + " with OFF_Id=" + OFF_Id);
            }

            DataItem retv = item as DataItem;
            if(retv == null){
                throw new InvalidCastException("Cannot convert type " + typeof(T).Name + " to DataItem");
            }
            return retv;
        }

        /// <summary>
        /// A zero office or id returns an empty string without a lookup; any other id must exist,
        /// or GetSelectableItem throws.
        /// </summary>
        public string GetCode(int OFF_Id, int id)
        {
            if(OFF_Id == 0 || id == 0){
                return "";
            }

            return GetSelectableItem(OFF_Id, id).Code;
        }

        public string GetName(int OFF_Id, int id)
        {
            if(OFF_Id == 0 || id == 0){
                return "";
            }
            return GetSelectableItem(OFF_Id, id).Name;
        }

        /// <summary>
        /// Returns 0 when there is no default or when the default item is not a SelectableItem.
        /// </summary>
        public int GetDefaultId(int OFF_Id)
        {
            if(OFF_Id == 0){
                return 0;
            }

            T item = GetDefault(OFF_Id);
            SelectableItem selectableItem = item as SelectableItem;
            if(selectableItem != null){
                return selectableItem.Id;
            }

            return 0;
        }

        /// <summary>
        /// Returns the Id of GetDefaultOrFirst's item, or 0 when there is none or that item is not
        /// a SelectableItem.
        /// </summary>
        public int GetDefaultOrFirstId(int OFF_Id)
        {
            if(OFF_Id == 0){
                return 0;
            }

            T item = GetDefaultOrFirst(OFF_Id);
            SelectableItem selectableItem = item as SelectableItem;
            if(selectableItem != null){
                return selectableItem.Id;
            }

            return 0;
        }

        /// <summary>
        /// This triggers a global cache refresh for this list's data type through the cache.
        /// </summary>
        /// <param name="id">id</param>
        public void TriggerGlobalCacheRefresh(int OFF_Id, int id = 0, int parentId = 0, bool delete = false)
        {
            // Hands the request to the cache together with this list's refresh data type; from
            // here the final argument is always false.
            _cache.TriggerGlobalCacheRefresh(OFF_Id, id, parentId, _refreshDataType, delete, false);
        }

        /// <summary>
        /// Picks the narrowest scope given. A nonzero id clears just that item with delete passed
        /// on, otherwise a nonzero parent id clears that parent group, otherwise the whole office
        /// cache is cleared. For id 5 and parent 7, only item 5 is cleared, and offices with no
        /// cache are skipped.
        /// </summary>
        public void SetDataDirtyInternallyInCache(int OFF_Id, int id, int parentId, bool delete, bool sendMessage = true)
        {
            if(OFF_Id == 0){
                return;
            }

            if(id != 0){
                ClearCache(OFF_Id, id, delete);
                return;
            }

            if(parentId != 0){
                ClearCacheParentId(OFF_Id, parentId.ToString());
                return;
            }

            ClearCache(OFF_Id);
        }

        /// <summary>
        /// Only an existing office cache is told to forget; no cache is created for this.
        /// </summary>
        public void ForgetCache(int OFF_Id)
        {
            if(OFF_Id == 0){
                return;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, false);
            if(dbOffice != null){
                dbOffice.ForgetCache();
            }
        }

        /// <summary>
        /// GetOffice is called with createNew false here and in the two helpers below, so clearing
        /// never creates an office cache.
        /// </summary>
        private void ClearCache(int OFF_Id)
        {
            if(OFF_Id == 0){
                return;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, false);
            if(dbOffice != null){
                dbOffice.ClearCache();
            }
        }

        private void ClearCache(int OFF_Id, int id, bool delete)
        {
            if(OFF_Id == 0){
                return;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, false);
            if(dbOffice != null){
                dbOffice.ClearCache(id.ToString(), delete);
            }
        }

        /// <summary>
        /// Subclasses call this with composite parent keys, as the address format list does for
        /// each format and style.
        /// </summary>
        protected void ClearCacheParentId(int OFF_Id, String parentKey)
        {
            if(OFF_Id == 0){
                return;
            }

            CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, false);
            if(dbOffice != null){
                dbOffice.ClearCacheParentId(parentKey);
            }
        }

        /// <summary>
        /// Office 0 sets the flag on every office cache created so far; a nonzero id sets it only
        /// if that office already has a cache.
        /// </summary>
        public void SetCacheUpdateInProgress(int OFF_Id, bool value)
        {
            if(OFF_Id != 0){
                CacheItemListOffice<T> dbOffice = GetOffice(OFF_Id, false);
                if(dbOffice != null){
                    dbOffice.CacheUpdateInProgress = value;
                }
            }
            else{
                foreach(var keyValue in _offices){
                    var dbOffice = keyValue.Value;
                    dbOffice.CacheUpdateInProgress = value;
                }
            }
        }

        /// <summary>
        /// True while any office cache reports an update in progress; false when no office cache
        /// exists.
        /// </summary>
        public bool CacheUpdateInProgress
        {
            get
            {
                foreach(CacheItemListOffice<T> dbOffice in _offices.Values){
                    if(dbOffice.CacheUpdateInProgress){
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Polls every 20 ms until no office reports an update, the timeout passes or cancellation
        /// is requested; with the default 1000 ms that is about 50 polls, and the wait ends early
        /// on cancellation because it blocks on the token's handle. Returns true only if no update
        /// is in progress at the end, so a timeout or cancellation while one is still running gives
        /// false.
        /// </summary>
        public bool WaitForCacheUpdateToComplete(CancellationToken cancellationToken, int timeout = 1000/* milliseconds */)
        {
            int start = Environment.TickCount;
            while(CacheUpdateInProgress && Math.Abs(Environment.TickCount - start) < timeout && !cancellationToken.IsCancellationRequested){
                cancellationToken.WaitHandle.WaitOne(20);
            }
            return !CacheUpdateInProgress;
        }
    }

    /// <summary>
    /// This is the generic interface to CacheItemList.
    /// </summary>
    [ClassAccess(Cyritia.Main.Model.Tables.AOB_AccessObject.CacheItemList)]
    public class CacheItemList2<I, T> : CacheItemList<T>, ICacheItemList<I, T> where I : ICacheItemInterface where T : DataItem, I
    {
        /// <summary>
        /// Exposes the load types chosen at construction through the interface.
        /// </summary>
        public CacheLoadTypes CacheLoadTypes =>_cacheLoadTypes;

        public CacheItemList2(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType) : base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType)
        {
        }

        public CacheItemList2(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) : base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType, cacheLoadTypes)
        {
        }

         List<I> ICacheItemList<I, T>.GetAll(int OFF_Id, bool dontInvoke)
        {
            return GetAll(OFF_Id, dontInvoke).Select(t => (I)(T)t).ToList();
        }
    }
}
