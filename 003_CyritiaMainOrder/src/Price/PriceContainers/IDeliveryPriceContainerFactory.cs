/*
 * Creates DeliveryPriceContainer instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PriceContainers
{
	public interface IDeliveryPriceContainerFactory
	{
		DeliveryPriceContainer Create();
	}
}
