/*
 * Creates ExpensePriceContainer instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PriceContainers
{
	public interface IExpensePriceContainerFactory
	{
		ExpensePriceContainer Create();
	}
}
