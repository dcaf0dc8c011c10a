/*
 * Cache list that maps a report object to the report id configured for an office. GetReport scans
 * the office's cached items and returns the report id of the first OfficeReport whose report
 * object matches the one asked for.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Message.Server.Library;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    /// <summary>
    /// For CacheItemList for OfficeReport
    /// </summary>
    public class OfficeReportCacheItemList<T> : CacheItemList<T>	
		where T : DataItem
    {
        public int GetReport(int OFF_Id, ROB_ReportObject ROB_Id)
        {
            IReadOnlyList<T> all = GetAll(OFF_Id, false);

            foreach (var item in all)
            {
                // Items of T that are not OfficeReport are skipped; when two entries share the
                // same report object, list order decides which report id is returned.
                if (item is OfficeReport officeCacheItem && officeCacheItem.ORE_ROB_Id == ROB_Id)
                {
                    return officeCacheItem.ORE_REP_Id;
                }
            }

            // 0 means no report is set for that report object in this office, which is also the
            // result for an office with no items.
            return 0;
        }

        public OfficeReportCacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, Model.RefreshDataMessage.DataTypes refreshDataType) 
            : base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType) 
        {
        }

        public OfficeReportCacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, Model.RefreshDataMessage.DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) 
            : base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType, cacheLoadTypes)
        {
        }
    }
}
