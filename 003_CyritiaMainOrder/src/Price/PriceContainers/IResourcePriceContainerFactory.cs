/*
 * Creates ResourcePriceContainer instances through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PriceContainers
{
	public interface IResourcePriceContainerFactory
	{
		ResourcePriceContainer Create();
	}
}
