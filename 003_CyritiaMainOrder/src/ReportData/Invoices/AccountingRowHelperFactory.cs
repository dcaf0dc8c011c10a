/*
 * Builds AccountingRowHelper instances. The lazily supplied row factory is resolved on the first
 * Create call, and every later helper shares that same factory instance.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

public class AccountingRowHelperFactory : IAccountingRowHelperFactory
{
    private readonly System.Lazy<IAccountingRowFactory> _invoicesAccountingRowFactory;

    public AccountingRowHelperFactory(System.Lazy<IAccountingRowFactory> invoicesAccountingRowFactory)
    {
        _invoicesAccountingRowFactory = invoicesAccountingRowFactory;
    }

    public IAccountingRowHelper Create()
    {
        return new AccountingRowHelper(_invoicesAccountingRowFactory.Value);
    }
}
