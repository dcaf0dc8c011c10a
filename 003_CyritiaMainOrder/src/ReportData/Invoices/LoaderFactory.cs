/*
 * Creates a new Loader on each Create call, so each caller gets its own Header state. All loaders
 * share the data source and logger. The header factory is resolved lazily on the first Create and
 * the same instance is reused afterwards.
 */
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class LoaderFactory : ILoaderFactory
    {
        private readonly Lazy<IHeaderFactory> _invoicesHeaderFactory;
        private readonly IInvoice _invoiceDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;

        public LoaderFactory(
            Lazy<IHeaderFactory> invoicesHeaderFactory,
            IInvoice invoiceDataSource,
            ICyritiaLogger cyritiaLogger)
        {
            _invoicesHeaderFactory = invoicesHeaderFactory;
            _invoiceDataSource = invoiceDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        public ILoader Create()
        {
            ILoader loader = new Loader(
                _invoicesHeaderFactory.Value,
                _invoiceDataSource,
                _cyritiaLogger);

            return loader;
        }
    }
}
