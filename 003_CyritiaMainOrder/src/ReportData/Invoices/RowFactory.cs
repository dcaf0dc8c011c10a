/*
 * Creates Row objects from HeaderRow models. The lazily supplied tax factory is resolved on the
 * first Create, and that one instance is shared by every row after it.
 */
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class RowFactory : IRowFactory
{
    private readonly Lazy<IHeaderTaxFactory> _invoicesHeaderTaxFactory;

    public RowFactory(Lazy<IHeaderTaxFactory> invoicesHeaderTaxFactory)
    {
        _invoicesHeaderTaxFactory = invoicesHeaderTaxFactory;
    }

    public Row Create(HeaderRow model)
    {
        return new Row(_invoicesHeaderTaxFactory.Value, model);
    }
}
