/*
 * Creates AccountingRow instances that all share the factory's cache, so callers can get rows
 * without holding a cache themselves.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class AccountingRowFactory : IAccountingRowFactory
{
    private readonly ICache _cache;
  

    public AccountingRowFactory(ICache cache)
    {
        _cache = cache;
    }

    public AccountingRow Create()
    {
        return new AccountingRow(_cache);
    }
}
