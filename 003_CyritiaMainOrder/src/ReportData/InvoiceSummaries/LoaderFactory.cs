/*
 * Creates Loader instances that share one data source and one logger. The summary factory arrives
 * wrapped in Lazy, so it is built the first time Create reads Value, and every later Loader reuses
 * that same instance.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.InvoiceSummaries
{
    public class LoaderFactory : ILoaderFactory
    {
        private readonly Lazy<ISummaryFactory> _summaryFactory;
        private readonly IInvoiceSummary _invoiceSummaryDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;

        public LoaderFactory(Lazy<ISummaryFactory> summaryFactory, IInvoiceSummary invoiceSummaryDataSource, ICyritiaLogger cyritiaLogger)
        {
            _summaryFactory = summaryFactory;
            _invoiceSummaryDataSource = invoiceSummaryDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        public Loader Create()
        {
            return new Loader(_summaryFactory.Value, _invoiceSummaryDataSource, _cyritiaLogger);
        }
    }
}
