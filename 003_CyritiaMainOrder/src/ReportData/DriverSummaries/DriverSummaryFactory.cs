/*
 * Creates DriverSummary objects that share the cache and global data injected here. Callers supply
 * only the ids, the resource type and the dates. VHC_Id comes before EMP_Id, the same order the
 * DriverSummary constructor uses, so both ints must be passed in that order.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
    public class DriverSummaryFactory : IDriverSummaryFactory
    {
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;

        public DriverSummaryFactory(ICache cache, IGlobalData globalData)
        {
            _cache = cache;
            _globalData = globalData;
        }

        public DriverSummary Create(int OFF_Id,
                                    int VHC_Id,
                                    int EMP_Id,
                                    Cyritia.Main.Model.Tables.MRT_MasterResourceType MRT_Id,
                                    DateTime dateFrom,
                                    DateTime dateTo)
        {
            return new DriverSummary(_cache, _globalData, OFF_Id, VHC_Id, EMP_Id, MRT_Id, dateFrom, dateTo);
        }
    }
}
