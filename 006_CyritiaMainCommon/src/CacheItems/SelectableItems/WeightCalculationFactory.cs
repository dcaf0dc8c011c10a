/*
 * Creates WeightCalculation instances, handing each this factory and the single ICache given to
 * the constructor, so all created objects share one cache.
 */
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class WeightCalculationFactory : IWeightCalculationFactory
    {
        private readonly ICache _cache;

        public WeightCalculationFactory(ICache cache)
        {
            _cache = cache;
        }

        public WeightCalculation Create()
        {
            return new WeightCalculation(this, _cache);
        }
    }
}
