/*
 * Builds a new CreditPeriodSummary on each Create call from dependencies it receives once. The
 * template factory and the header factory are wrapped in Lazy, so neither is resolved until the
 * first Create. After that, Lazy.Value hands every report the same two instances, while the
 * logger, data source and cache are passed through as given.
 */
using System;
using ITemplateFactory = Cyritia.Main.Report.Parsers.ITemplateFactory;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.ReportData.CreditPeriodSummaries;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData
{
    public class CreditPeriodSummaryFactory : ICreditPeriodSummaryFactory
    {
        private readonly Lazy<ITemplateFactory> _templateFactory;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<IHeaderFactory> _creditPeriodSummariesHeaderFactory;
        private readonly IPeriodSummary _periodSummaryDataSource;
        private readonly ICache _cache;

        public CreditPeriodSummaryFactory(
            Lazy<ITemplateFactory> templateFactory, ICyritiaLogger cyritiaLogger, Lazy<IHeaderFactory> creditPeriodSummariesHeaderFactory
            , IPeriodSummary periodSummaryDataSource, ICache cache)
        {
            _templateFactory = templateFactory;
            _cyritiaLogger = cyritiaLogger;
            _creditPeriodSummariesHeaderFactory = creditPeriodSummariesHeaderFactory;
            _periodSummaryDataSource = periodSummaryDataSource;
            _cache = cache;
        }

        public CreditPeriodSummary Create()
        {
            return new CreditPeriodSummary(_templateFactory.Value, _cyritiaLogger, _creditPeriodSummariesHeaderFactory.Value, _periodSummaryDataSource, _cache);
        }
    }
}
