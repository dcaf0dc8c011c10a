/*
 * Declares a single parameterless way to create a WeightCalculation.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IWeightCalculationFactory
{
    public WeightCalculation Create();
}
