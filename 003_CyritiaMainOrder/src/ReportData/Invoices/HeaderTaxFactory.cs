/*
 * Creates HeaderTax objects from their models. The lazy accounting-row-helper factory is resolved
 * on the first Create and reused afterwards, and it is passed in together with the shared cache.
 * Every HeaderTax made here uses the model constructor, so each has a model and a Key.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class HeaderTaxFactory : IHeaderTaxFactory
    {
        private readonly Lazy<IAccountingRowHelperFactory> _invoicesAccountingRowHelperFactory;
        private readonly ICache _cache;

        public HeaderTaxFactory(Lazy<IAccountingRowHelperFactory> invoicesAccountingRowHelperFactory, ICache cache)
        {
            _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
            _cache = cache;
        }

        public HeaderTax Create(Cyritia.Main.Model.ReportData.Invoices.HeaderTax model)
        {
            // Uses the three-argument constructor; this sets Model and builds the Key from OFF_Id
            // and TAX_Id.
            HeaderTax h = new(_invoicesAccountingRowHelperFactory.Value, _cache, model);

            return h;
        }
    }
}
