/*
 * Creates TextReport instances that share one server report, logger and cache. The data item
 * factory is resolved lazily on the first Create, and that same instance is reused after that.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Reports;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Report
{
    public class TextReportFactory : ITextReportFactory
    {
        private readonly Lazy<ITextReportDataItemFactory> _textReportDataItemFactory;
        private readonly ITextReport _serverReport;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public TextReportFactory(Lazy<ITextReportDataItemFactory> textReportDataItemFactory, ITextReport serverReport, ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _textReportDataItemFactory = textReportDataItemFactory;
            _serverReport = serverReport;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public TextReport Create()
        {
            return new TextReport(_textReportDataItemFactory.Value, _serverReport, _cyritiaLogger, _cache);
        }
    }
}
