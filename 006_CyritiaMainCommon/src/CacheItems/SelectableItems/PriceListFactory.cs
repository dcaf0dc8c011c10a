/*
 * Creates PriceList instances, giving each this factory and the stored ICache so the new list can
 * clone itself.
 */
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class PriceListFactory : IPriceListFactory
    {
        private readonly ICache _cache;

        public PriceListFactory(
            ICache cache)
        {
            _cache = cache;
        }

        public PriceList Create()
        {
            return new PriceList(this, _cache);
        }

    }
}
