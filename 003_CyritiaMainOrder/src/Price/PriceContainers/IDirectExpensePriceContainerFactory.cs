/*
 * Creates DirectExpensePriceContainer instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PriceContainers
{
	public interface IDirectExpensePriceContainerFactory
	{
		DirectExpensePriceContainer Create();
	}
}
