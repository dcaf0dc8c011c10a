/*
 * Creates Data report items that share the factory's ICache, either empty or parsed at once from
 * an XML node under a parent.
 */
using Cyritia.Main.Common;
using System.Xml;

namespace Cyritia.Main.Report.Parsers
{
    public class DataFactory : IDataFactory
    {
        private readonly ICache _cache;

        public DataFactory(ICache cache) { _cache = cache; }

        public Data Create(Report report)
        {
            return new Data(_cache, report);
        }

        public Data Create(Report report, Base parseParent, XmlNode n)
        {
            return new Data(_cache, report, parseParent, n);
        }
    }
}
