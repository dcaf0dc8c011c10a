/*
 * Creates Shipment price type objects through a parameterless factory method.
 */
using Cyritia.Main.Order.Price.PriceMode;

namespace Cyritia.Main.Order.Price.PricePriceType
{
	public interface IShipmentFactory
	{
		Shipment Create();
	}
}
