/*
 * Creates Summary objects for an office and customer id pair, passing on the cache and global data
 * injected here. Each call returns a new Summary with an empty invoice list.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.InvoiceSummaries
{
    public class SummaryFactory : ISummaryFactory
    {
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;

        public SummaryFactory(ICache cache, IGlobalData globalData)
        {
            _cache = cache;
            _globalData = globalData;
        }

        public Summary Create(int OFF_Id, int CUS_Id)
        {
            return new Summary(_cache, _globalData, OFF_Id, CUS_Id);
        }
    }
}
