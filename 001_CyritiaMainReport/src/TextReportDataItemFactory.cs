/*
 * Creates TextReportDataItem instances that share one logger and one cache. The overload is chosen
 * by what the item binds to: a DataRow, any object, or nothing.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using System.Data;
using System.Xml;

namespace Cyritia.Main.Report
{
    public class TextReportDataItemFactory : ITextReportDataItemFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public TextReportDataItemFactory(ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }
        public TextReportDataItem Create(XmlNode n, DataRow dr)
        {
            return new TextReportDataItem(_cyritiaLogger, _cache, n, dr);
        }

        public TextReportDataItem Create(XmlNode n, object data)
        {
            return new TextReportDataItem(_cyritiaLogger, _cache, n, data);
        }

        /// <summary>
        /// The item has no bound value, so it renders empty unless it is configured with a
        /// shortlink.
        /// </summary>
        public TextReportDataItem Create(XmlNode n)
        {
            return new TextReportDataItem(_cyritiaLogger, _cache, n);
        }
    }
}
