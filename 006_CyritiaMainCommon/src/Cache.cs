/*
 * Keeps a registry of cache lists and the helpers that fill, refresh and query them. The registry
 * is built by reflection over the class's public fields and keyed by each list's refresh data
 * type. EnsureLoaded, LoadData and the refresh triggers all look lists up in it. EnsureLoaded asks
 * the data source for whatever is not yet loaded and hands the results to LoadData, which routes
 * each result to its list. Refresh triggers mark an update as in progress, then send a
 * Data_Refresh message on the office's exchange channel, while the local path marks a cache dirty
 * on a background thread. Working-day arithmetic and filter predicates for cached items complete
 * the class.
 */
using AsyncAwaitBestPractices;
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.ServerProxy.Interfaces;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Common.CacheItems.Implementation;
using static Cyritia.Main.Model.RefreshDataMessage;
using System.Threading;

namespace Cyritia.Main.Common
{
    public partial class Cache
    {
        /// <summary>
        /// Built on first access from every public field whose type implements ICacheItemList; null
        /// fields are skipped, and if two fields share a RefreshDataType the later one read wins.
        /// If two threads build at once, CompareExchange publishes only the first dictionary, and
        /// both threads return that stored instance.
        /// </summary>
        public static ConcurrentDictionary<DataTypes, ICacheItemList> Caches
        {
            get
            {
                if (_caches == null)
                {
                    var caches = new ConcurrentDictionary<DataTypes, ICacheItemList>();
                    var fields = typeof(Cache).GetFields();
                    foreach (var field in fields)
                    {
                        if (typeof(ICacheItemList).IsAssignableFrom(field.FieldType))
                        {
                            if (field.GetValue(null) is ICacheItemList item)
                            {
                                caches[item.RefreshDataType] = item;
                            }
                        }
                    }
                    Interlocked.CompareExchange(ref _caches, caches, null);
                }

                return _caches;
            }
        }

        /// <summary>
        /// Only data types registered in Caches are checked; unknown types are silently ignored.
        /// The office id of the first unloaded item is used for the whole request, so all items are
        /// fetched under that one office. When everything is already loaded, the data source is
        /// never contacted.
        /// </summary>
        public static void EnsureLoaded(List<CacheVerificationData> items)
        {
            List<CacheVerificationData> itemsToLoad = new List<CacheVerificationData>();
            int OFF_Id = 0;
            foreach(var data in items)
            {
                if (Caches.ContainsKey(data.CacheType) && !Caches[data.CacheType].IsDataLoaded(data.OFF_Id, data.Id, data.ParentId))
                {
                    itemsToLoad.Add(data);
                    if (OFF_Id == 0)
                        OFF_Id = data.OFF_Id;
                }
            }

            if (itemsToLoad.Count == 0)
            {
                return;
            }

            Cache.LoadData(_cacheDataSource.GetCaches(OFF_Id, itemsToLoad), null, null);
        }

        /// <summary>
        /// Each result gets ids when SubQuery is set, otherwise parentIds; from EnsureLoaded both
        /// are null. A result whose DataType is not registered makes the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public static void LoadData(List<ResultContainer> results, List<int> ids, List<int> parentIds)
        {
            foreach (ResultContainer result in results)
            {
                List<int> infos = result.SubQuery ? ids : parentIds;
                Caches[result.DataType].LoadResults(result, infos);
            }
        }

        /// <summary>
        /// Delegates to the LocalDate overload and keeps the original time of day; e.g. Friday
        /// 14:30 plus one working day, with no holidays, gives Monday 14:30.
        /// </summary>
        public static DateTime GetWorkingDay(int OFF_Id, DateTime date, int workingDaysToAdd, bool isSaturdayWorkingDay = false, bool isSundayWorkingDay = false)
        {
            TimeSpan time = date.TimeOfDay;

            var result = GetWorkingDay(OFF_Id, date.ToNodaLocalDate(), workingDaysToAdd, isSaturdayWorkingDay, isSundayWorkingDay);
            return result.ToDateTime().Add(time);
        }

        /// <summary>
        /// Counts outside 0..30 are treated as 0. With 0 the loop still runs once without
        /// advancing, so a Saturday start returns the following Monday. For positive counts each
        /// pass steps one day, then skips weekend days and active holidays; e.g. Friday plus 1
        /// steps to Saturday, skips to Monday, and the count reaches 0. Holidays are only skipped
        /// while Sunday is not a working day, and the holiday list is fetched again on every pass.
        /// </summary>
        public static LocalDate GetWorkingDay(int OFF_Id, LocalDate date, int workingDaysToAdd, bool isSaturdayWorkingDay = false, bool isSundayWorkingDay = false)
        {
            if (workingDaysToAdd > 30 || workingDaysToAdd < 0)
            {
                workingDaysToAdd = 0;
            }

            do
            {
                if (workingDaysToAdd > 0)
                {
                    date = date.AddDays(1);
                }
                List<Holiday> holidays = Holidays.GetAll(OFF_Id);
                while (date.DayOfWeek == IsoDayOfWeek.Sunday && !isSundayWorkingDay
                || date.DayOfWeek == IsoDayOfWeek.Saturday && !isSaturdayWorkingDay
                || (holidays.Exists(h=> h.HOL_Active && h.HOL_Date == date && !isSundayWorkingDay)))
                {
                    date = date.AddDays(1);
                }
                workingDaysToAdd--;
            }
            while (workingDaysToAdd > 0);

            return date;
        }


        //Filterfunctions for cacheitems
        public static Boolean ReportsFreightBillCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            return itm.REP_EligibleFreightBill;
        }

        public static Boolean ReportsOderListCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            return itm.REP_EligibleOrderList;
        }

        public static Boolean ReportsPackageLabellCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            return itm.REP_EligiblePackageLabel;
        }

        public static Boolean ReportTypeNormalCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            // Type id 1 alone counts as normal, while ids 2 and 3 count as text; any other id
            // passes neither filter.
            return itm.REP_RET_Id == 1;
        }

        public static Boolean ReportTypeTextCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            return itm.REP_RET_Id == 2 || itm.REP_RET_Id == 3;
        }

        public static Boolean CustomerPriceListCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PriceList itm)
        {
            return !itm.PLI_ResourcePriceList;
        }

        public static Boolean ResourcePriceListCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PriceList itm)
        {
            return itm.PLI_ResourcePriceList;
        }

        public static Boolean MainPodTypeCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PodType itm)
        {
            // A zero main id marks a main type; SubPodTypeCheck is its exact complement.
            return itm.POT_POT_Id_Main == 0;
        }
        public static Boolean SubPodTypeCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PodType itm)
        {
            return itm.POT_POT_Id_Main != 0;
        }
        public static Boolean MainCustomerCheck(Cyritia.Main.Common.CacheItems.DataItems.CompactCustomer itm)
        {
            return itm.CUS_MainCustomer;
        }
        public static Boolean MainHubCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Hub itm)
        {
            return itm.HUB_MainHub;
        }

        /// <summary>
        /// Public entry point that runs the same local dirty-marking as
        /// RefreshAndReloadCacheLocally.
        /// </summary>
        public static void WebRefreshAndReloadCacheLocally(RefreshDataMessage fdm)
        {
            RefreshAndReloadCacheLocally(fdm);
        }

        /// <summary>
        /// For the six child-list types the existing entry is looked up to find its parent; if one
        /// is found, the call is rerouted to the parentId overload. A warning is logged for such
        /// refreshes unless they are deletions. All other types, and entries without a parent, are
        /// sent with parent id 0.
        /// </summary>
        public static void TriggerGlobalCacheRefresh(int OFF_Id, int XXX_Id, DataTypes dataType, bool delete)
        {
            var parentId = 0;
            switch (dataType)
            {
                case DataTypes.CustomerReferences:
                    parentId = CustomerReferences.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.CustomerProjects:
                    parentId = CustomerProjects.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.ProjectNumbers:
                    parentId = ProjectNumbers.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.NotificationPreferences:
                    parentId = NotificationPreferences.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.TerminalPrintingPlaces:
                    parentId = TerminalPrintingPlaces.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
                case DataTypes.ChatGroupMembers:
                    parentId = ChatGroupMembers.GetSingle(OFF_Id, XXX_Id, true)?.ParentId ?? 0;
                    break;
            }

            if(parentId != 0)
            {
                if (!delete)
                {
                    Util.LogWarning($"Cache with parent refreshed individualy, prefer calling with parentId.", new Exception());
                }
                TriggerGlobalCacheRefresh(OFF_Id, XXX_Id, parentId, dataType, delete);
                return;
            }

            var fdm = new Cyritia.Main.Model.RefreshDataMessage(OFF_Id, XXX_Id, 0, dataType, delete);
            // The office id must exist in Offices; otherwise FirstOrDefault yields null and
            // reading OFF_Guid throws NullReferenceException. The office Guid is used as the
            // message channel.
            var UIU_Guid = Offices.GetAll().FirstOrDefault(o => o.OFF_Id == OFF_Id).OFF_Guid.ToString();

            // The update is flagged as in progress before sending, and the flag is set even when
            // Exchange is null and no message goes out.
            SetCacheUpdateInProgress(fdm);
            GlobalData.Exchange?.Send(UIU_Guid, Cyritia.Main.Message.Server.Library.MessageType.Data_Refresh, fdm);
        }

        public static void TriggerGlobalCacheRefresh(int OFF_Id, int XXX_Id, int parentId, DataTypes dataType, bool delete)
        {
            var fdm = new Cyritia.Main.Model.RefreshDataMessage(OFF_Id, XXX_Id, parentId, dataType, delete);
            var UIU_Guid = Offices.GetAll().FirstOrDefault(o => o.OFF_Id == OFF_Id).OFF_Guid.ToString();
            SetCacheUpdateInProgress(fdm);
            GlobalData.Exchange?.Send(UIU_Guid, Cyritia.Main.Message.Server.Library.MessageType.Data_Refresh, fdm);
        }

        /// <summary>
        /// Dirty-marking runs on its own background thread, so the caller does not wait and the
        /// thread does not keep the process alive. The data type in the thread name identifies
        /// which cache it handles.
        /// </summary>
        static internal void RefreshAndReloadCacheLocally(RefreshDataMessage fdm)
        {
            var thread = new Thread(() =>
            {
                SetCacheDataDirty(fdm);
            })
            {
                Name = "Set cache dirty " + fdm.DataType.ToString(),
                IsBackground = true
            };
            thread.Start();
        }
    }
}
