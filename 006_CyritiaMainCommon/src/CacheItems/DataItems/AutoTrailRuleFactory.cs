/*
 * Creates AutoTrailRule instances that all share the factory's ICache, either empty for Load to
 * fill or pre-filled with address parts.
 */
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces;
using NodaTime;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class AutoTrailRuleFactory : IAutoTrailRuleFactory
    {
        private readonly ICache _cache;

        public AutoTrailRuleFactory(ICache cache)
        {
            _cache = cache;
        }

        public AutoTrailRule Create()
        {
            return new AutoTrailRule(_cache);
        }

        public AutoTrailRule Create(int COU_Id, string zipCode, string city, string street)
        {
            return new AutoTrailRule(_cache, COU_Id, zipCode, city, street);
        }
    }
}
