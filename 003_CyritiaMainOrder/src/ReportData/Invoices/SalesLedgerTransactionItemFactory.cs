/*
 * Creates SalesLedgerTransactionItem wrappers from their models and passes each one the factory's
 * cache, so their economic unit lookups go through that cache.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class SalesLedgerTransactionItemFactory : ISalesLedgerTransactionItemFactory
{
    private readonly ICache _cache;

    public SalesLedgerTransactionItemFactory(ICache cache)
    {
        _cache = cache;
    }

    public SalesLedgerTransactionItem Create(Model.ReportData.Invoices.SalesLedgerTransactionItem model)
    {
        return new SalesLedgerTransactionItem(_cache, model);
    }
}
