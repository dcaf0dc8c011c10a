/*
 * Declares creation of a PriceCollectionCalculation, either empty or from a cache model instance.
 */
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IPriceCollectionCalculationFactory
{
    public PriceCollectionCalculation Create();
    public PriceCollectionCalculation Create(Model.Cache.PriceCollectionCalculation model);
}
