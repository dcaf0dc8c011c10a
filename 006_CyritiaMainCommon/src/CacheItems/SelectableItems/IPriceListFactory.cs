/*
 * Declares a single parameterless way to create a PriceList.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface IPriceListFactory
{
    public PriceList Create();
}
