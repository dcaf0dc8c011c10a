/*
 * Keeps one CacheItemListOffice per office id and hands each lookup to that office's cache.
 * GetOffice creates offices lazily under a lock. The public methods reject a zero office id (or a
 * zero item id) with null, 0, "" or true, then get or create the office and delegate to it.
 * Default lookups scan the office's full item list for Data items flagged Default. Refresh calls
 * either publish through GlobalData.Exchange or clear one existing office's cache.
 * CacheUpdateInProgress is set per office, read across a snapshot of all offices, and polled by
 * WaitForCacheUpdateToComplete.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Cache;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Utility;
using MTypes = Cyritia.Main.Model.Cache.ResultContainer;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    public class CacheItemList<T, M> : ICacheItemList
        where T : CacheItem<M>, new()
        where M : CacheItemModelBase, new()
    {
        private DataTypes _refreshDataType;

        /// <summary>
        /// Offices receive this value and CacheLoadType when GetOffice constructs them, so a later
        /// change affects only offices created afterwards.
        /// </summary>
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

        public MTypes.CacheLoadTypes CacheLoadType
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

        private readonly Object _officeLockObject = new Object();
        /// <summary>
        /// Written only under _officeLockObject in GetOffice; the CacheUpdateInProgress loops read
        /// a copy of Values taken under that lock.
        /// </summary>
        protected Dictionary<Int32, CacheItemListOffice<T, M>> _offices = new Dictionary<Int32, CacheItemListOffice<T, M>>();
        /// <summary>
        /// The default used by the one-argument constructor.
        /// </summary>
        private MTypes.CacheLoadTypes _cacheLoadType = MTypes.CacheLoadTypes.AutomaticSaveAndLoad;

        public CacheItemList(DataTypes refreshDataType)
        {
            _refreshDataType = refreshDataType;
        }

        public CacheItemList(DataTypes refreshDataType, MTypes.CacheLoadTypes cacheLoadTypes)
        {
            _refreshDataType = refreshDataType;
            _cacheLoadType = cacheLoadTypes;
        }

        /// <summary>
        /// Returns null for id 0, and returns null when the office is missing and createNew is
        /// false. The office is built outside the lock and inserted only if it is still absent
        /// after a second check. If two threads race, one constructed office is discarded and both
        /// callers get the same stored instance.
        /// </summary>
        public CacheItemListOffice<T, M> GetOffice(Int32 OFF_Id, Boolean createNew)
        {
            if (OFF_Id == 0)
            {
                return null;
            }

            CacheItemListOffice<T, M> newOffice = null;
            Boolean missing;
            lock (_officeLockObject)
            {
                missing = _offices.ContainsKey(OFF_Id) == false;
            }
            if (missing & createNew)
            {
                newOffice = new CacheItemListOffice<T, M>(OFF_Id, _refreshDataType, _cacheLoadType);
            }

            lock (_officeLockObject)
            {
                // Checked again under the lock, since another thread may have added it meanwhile.
                if (_offices.ContainsKey(OFF_Id) == false)
                {
                    if (!createNew)
                    {
                        return null;
                    }
                    else
                    {
                        _offices[OFF_Id] = newOffice;
                    }
                }

                return _offices[OFF_Id];
            }
        }

        /// <summary>
        /// loadIfNotExists only decides whether a missing office may be created. An existing office
        /// still loads an absent id through its own GetSingle.
        /// </summary>
        public T GetSingle(Int32 OFF_Id, Int32 id, Boolean loadIfNotExists = true)
        {
            if (OFF_Id == 0 || id == 0)
            {
                return null;
            }

            var office = GetOffice(OFF_Id, loadIfNotExists);
            if (office == null)
            {
                return null;
            }

            return office.GetSingle(id);
        }

        public List<T> GetMultiple(Int32 OFF_Id, List<Int32> ids, Boolean loadIfNotExists = true)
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

        /// <summary>
        /// An empty or null ids list returns before any loading, even when parentIds are given.
        /// </summary>
        public void EnsureDataLoaded(Int32 OFF_Id, List<Int32> ids, List<Int32> parentIds)
        {
            if (OFF_Id == 0 || ids == null || ids.Count == 0)
            {
                return;
            }

            var office = GetOffice(OFF_Id, true);
            if (office == null)
            {
                return;
            }

            office.EnsureDataLoaded(ids, parentIds);
        }

        /// <summary>
        /// Passing a zero office id counts as loaded. A missing office is created here, and a fresh
        /// office reports not loaded for any id, parent or full-list query.
        /// </summary>
        public Boolean IsDataLoaded(Int32 OFF_Id, Int32? id, Int32? parentId)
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

        public T GetSingleFromLoaded(Int32 OFF_Id, Predicate<T> comparer)
        {
            if (OFF_Id == 0 || comparer == null)
            {
                return null;
            }

            var office = GetOffice(OFF_Id, true);
            if (office == null)
            {
                return null;
            }

            return office.GetSingleFromLoaded(comparer);
        }

        public List<T> GetAll(Int32 OFF_Id, Boolean dontInvoke = false)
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

        public List<T> GetAll(Int32 OFF_Id, Int32 parentId)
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

        /// <summary>
        /// Returns the first Data-type item with Default set, in the office's list order, after the
        /// office has ensured its full list is loaded. The cast to CacheItem&lt;M&gt; cannot fail
        /// because T derives from it, so the null check only skips null entries.
        /// </summary>
        public T GetDefault(Int32 OFF_Id)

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

            var all = office.GetAll();
            foreach (var itm in all)
            {
                var dataItem = (CacheItem<M>)itm;
                if (dataItem != null && dataItem.Type == Implementation.SelectableItem.Types.Data && dataItem.Default)
                {
                    return itm;
                }
            }

            return null;
        }

        /// <summary>
        /// The first entry of any Type is kept as a fallback. For example, items [A, B(default)]
        /// give B, [A, C] gives A, and an empty list gives null.
        /// </summary>
        public T GetDefaultOrFirst(Int32 OFF_Id)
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

            var firstItm = default(T);
            var all = office.GetAll();
            foreach (var itm in all)
            {
                if (firstItm == null)
                {
                    firstItm = itm;
                }
                var dataItem = (CacheItem<M>)itm;
                if (dataItem != null && dataItem.Type == Implementation.SelectableItem.Types.Data && dataItem.Default)
                {
                    return itm;
                }
            }

            return firstItm;
        }

        public Int32 GetExistingItems(Int32 OFF_Id)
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

        public ObservableCollectionEx<T> GetSelectableItems(Int32 OFF_Id)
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
        /// Passes the office's live ItemsAndHeaders collection, header rows included, to the
        /// filter. For office id 0 the filter receives null.
        /// </summary>
        public void LoadSelectableItems(Int32 OFF_Id, Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types types, FilteredList<T, M> filter)
        {
            filter.UpdateFilteredList(
                OFF_Id,
                RefreshDataType,
                GetSelectableItems(OFF_Id),
                types);
        }

        public ObservableCollectionEx<T> GetSelectableItems(Int32 OFF_Id, Int32 parentId)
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

        public void LoadSelectableItems(Int32 OFF_Id, Int32 parentId, Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types type, FilteredList<T, M> filter)
        {
            filter.UpdateFilteredList(
                OFF_Id,
                RefreshDataType,
                GetSelectableItems(OFF_Id, parentId),
                type);
        }

        /// <summary>
        /// A missing item throws rather than returning null. This also happens for office id 0 or
        /// id 0, because GetSingle returns null for them.
        /// </summary>
        private CacheItem<M> GetSelectableItem(Int32 OFF_Id, Int32 id)
        {
            var itm = GetSingle(OFF_Id, id, true);
            if (itm == null)
            {
                throw new ArgumentOutOfRangeException("CacheItemList of type " + typeof(T).Name + " does not contain an entry for id=" + id + " with OFF_Id=" + OFF_Id);
            }

            var selectableItem = (CacheItem<M>)itm;
            if (selectableItem == null)
            {
                throw new InvalidCastException("Cannot convert type " + typeof(T).Name + " to CacheItem");
            }

            return selectableItem;
        }

        private CacheItem<M> GetDataItem(Int32 OFF_Id, Int32 id)
        {
            var itm = GetSingle(OFF_Id, id, true);
            if (itm == null)
            {
                throw new ArgumentOutOfRangeException("CacheItemList of type " + typeof(T).Name + " does not contain an entry for id=" + id + " with OFF_Id=" + OFF_Id);
            }

            var selectableItem = (CacheItem<M>)itm;
            if (selectableItem == null)
            {
                throw new InvalidCastException("Cannot convert type " + typeof(T).Name + " to DataItem");
            }

            return selectableItem;
        }
        /// <summary>
        /// Zero ids give "". Any other id that cannot be found throws ArgumentOutOfRangeException
        /// from GetSelectableItem.
        /// </summary>
        public String GetCode(Int32 OFF_Id, Int32 id)
        {
            if (OFF_Id == 0 || id == 0)
            {
                return "";
            }

            return GetSelectableItem(OFF_Id, id).Code;
        }

        public String GetName(Int32 OFF_Id, Int32 id)
        {
            if (OFF_Id == 0 || id == 0)
            {
                return "";
            }

            return GetSelectableItem(OFF_Id, id).Name;
        }

        /// <summary>
        /// Returns 0 both for office id 0 and when no Data item is marked Default.
        /// </summary>
        public Int32 GetDefaultId(Int32 OFF_Id)
        {
            if (OFF_Id == 0)
            {
                return 0;
            }

            var defItem = (CacheItem<M>)GetDefault(OFF_Id);
            if (defItem != null)
            {
                return defItem.Id;
            }

            return 0;
        }

        public Int32 GetDefaultOrFirstId(Int32 OFF_Id)
        {
            if (OFF_Id == 0)
            {
                return 0;
            }

            var defOrFirstitem = (CacheItem<M>)GetDefaultOrFirst(OFF_Id);
            if (defOrFirstitem != null)
            {
                return defOrFirstitem.Id;
            }

            return 0;
        }

        /// <summary>
        /// Resolves the office's Guid from Cache.Offices and sends it with the ids and this list's
        /// refresh type through GlobalData.Exchange. The local cache is not touched here, and
        /// nothing is sent when Exchange is null.
        /// </summary>
        public void TriggerGlobalCacheRefresh(Int32 OFF_Id, Int32 id = 0, Int32 parentId = 0, Boolean delete = false)
        {
            var guid = Cache.Offices.GetAll().FirstOrDefault(o => o.OFF_Id == OFF_Id).OFF_Guid.ToString();
            GlobalData.Exchange?.RefreshData(guid, OFF_Id, id, parentId, _refreshDataType, delete);
        }

        /// <summary>
        /// Only an existing office is cleared; none is created. The office's ClearCache also resets
        /// that office's CacheUpdateInProgress when it finishes.
        /// </summary>
        public void SetDataDirtyInternallyInCache(Int32 OFF_Id, Int32 id, Int32 parentId, bool delete)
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
        /// Drops all cached data of an existing office without reloading it.
        /// </summary>
        public void ForgetCache(Int32 OFF_Id)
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
        /// Creates the office if needed so results for a not-yet-used office are still stored.
        /// </summary>
        public void LoadResults(ResultContainer result, List<Int32> parentIds)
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
        /// An office id of 0 sets the flag on every office already created; a nonzero id touches
        /// only that existing office.
        /// </summary>
        public void SetCacheUpdateInProgress(Int32 OFF_Id, Boolean value)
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
                foreach (var office in GetOfficesSnapshot())
                {
                    office.CacheUpdateInProgress = value;
                }
            }
        }

        /// <summary>
        /// Copies the offices under the lock so callers can iterate without holding it while other
        /// threads add offices.
        /// </summary>
        private List<CacheItemListOffice<T, M>> GetOfficesSnapshot()
        {
            lock (_officeLockObject)
            {
                return _offices.Values.ToList();
            }
        }

        /// <summary>
        /// True as soon as any office reports an update in progress.
        /// </summary>
        public Boolean CacheUpdateInProgress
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
        /// Polls every 5 ms until no office is updating or timeout milliseconds have passed. The
        /// default of 1000 allows roughly 200 checks. The final re-read returns true if the update
        /// ended just as the time ran out.
        /// </summary>
        public Boolean WaitForCacheUpdateToComplete(Int32 timeout = 1000)
        {
            var start = Environment.TickCount;
            while (CacheUpdateInProgress && Math.Abs(Environment.TickCount - start) < timeout)
            {
                Thread.Sleep(5);
            }

            return !CacheUpdateInProgress;
        }
    }
}
