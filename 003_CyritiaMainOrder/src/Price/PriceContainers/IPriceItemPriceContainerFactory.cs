/*
 * Creates PriceItemPriceContainer instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PriceContainers
{
	public interface IPriceItemPriceContainerFactory
	{
		PriceItemPriceContainer Create();
	}
}
