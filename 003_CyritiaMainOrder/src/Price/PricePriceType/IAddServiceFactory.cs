/*
 * Creates AddService price type objects through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PricePriceType
{
	public interface IAddServiceFactory
	{
		AddService Create();
	}
}
