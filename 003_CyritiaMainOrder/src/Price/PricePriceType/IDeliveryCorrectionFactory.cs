/*
 * Creates DeliveryCorrection price type objects through a parameterless factory method.
 */
namespace Cyritia.Main.Order.Price.PricePriceType
{
	public interface IDeliveryCorrectionFactory
	{
		DeliveryCorrection Create();
	}
}
