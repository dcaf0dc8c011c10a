/*
 * Creates Image parser nodes and passes along the server report, image cache and logger that each
 * Image uses to look up image data and log failures; the second overload also parses the given XML
 * node.
 */
using System.Xml;
using Cyritia.Main.Common;
using Cyritia.Main.Report.Parsers.Other;
using Cyritia.Main.Server.Interfaces.Reports;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report.Parsers
{
    public class ImageFactory : IImageFactory
    {
        private readonly IReport _serverReport;
        private readonly ICache _cache;
        private readonly ICyritiaLogger _logger;

        public ImageFactory(IReport serverReport, ICache cache, ICyritiaLogger logger)
        {
            _serverReport = serverReport;
            _cache = cache;
            _logger = logger;
        }

        public Image Create(Report report)
        {
            return new Image(_serverReport, _cache, _logger, report);
        }

        public Image Create(Report report, Base parseParent, XmlNode n)
        {
            return new Image(_serverReport, _cache, _logger, report, parseParent, n);
        }
    }
}
