/*
 * Creates new AccountingRow instances, each given the same injected cache for its name lookups.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class AccountingRowFactory : IAccountingRowFactory
    {
        readonly ICache _cache;

        public AccountingRowFactory(ICache cache)
        {
            _cache = cache;
        }

        public AccountingRow Create() => new(_cache);
    }
}
