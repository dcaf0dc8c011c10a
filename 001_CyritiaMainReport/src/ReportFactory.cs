/*
 * Creates Report instances that share the injected logger and cache.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Report.Parsers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report;

public class ReportFactory : IReportFactory
{
    private readonly Lazy<ITemplateFactory> _templateFactory;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;

    public ReportFactory(Lazy<ITemplateFactory> templateFactory, ICyritiaLogger cyritiaLogger, ICache cache)
    {
        _templateFactory = templateFactory;
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
    }

    public Report Create()
    {
        // Reading Value on the first Create resolves the template factory; later reports reuse
        // that same instance.
        return new Report(_templateFactory.Value, _cyritiaLogger, _cache);
    }
}
