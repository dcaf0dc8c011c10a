/*
 * Yields a Delivery, either for a given OFF_Id or with no arguments.
 */
namespace Cyritia.Main.Order.Data;

public interface IDeliveryFactory
{
	Delivery Create(int OFF_Id);
	Delivery Create();
}
