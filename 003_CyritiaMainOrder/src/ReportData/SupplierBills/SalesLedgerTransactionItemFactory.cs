/*
 * Builds SalesLedgerTransactionItem objects for ISalesLedgerTransactionItemFactory, passing each
 * one the cache injected here so callers supply only the model row.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class SalesLedgerTransactionItemFactory : ISalesLedgerTransactionItemFactory
    {
        private readonly ICache _cache;

        public SalesLedgerTransactionItemFactory(ICache cache)
        {
            _cache = cache;
        }

        public SalesLedgerTransactionItem Create(Cyritia.Main.Model.ReportData.SupplierBills.SalesLedgerTransactionItem model)
        {
            return new SalesLedgerTransactionItem(_cache, model);
        }
    }
}
