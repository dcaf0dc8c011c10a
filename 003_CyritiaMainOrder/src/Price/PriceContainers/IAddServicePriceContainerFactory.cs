/*
 * Creates AddServicePriceContainer instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PriceContainers
{
	public interface IAddServicePriceContainerFactory
	{
		AddServicePriceContainer Create();
	}
}
