/*
 * Creates Address price type objects through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PricePriceType
{
	public interface IAddressFactory
	{
		Cyritia.Main.Order.Price.PricePriceType.Address Create();
	}
}
