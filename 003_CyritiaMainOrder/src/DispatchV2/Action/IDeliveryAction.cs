/*
 * Declares one method that updates a delivery's trip status by OFF_Id, DEL_Id and DEL_TST_Id,
 * returning a bool.
 */
namespace Cyritia.Main.Order.DispatchV2.Action;

public interface IDeliveryAction
{
	bool UpdateTripStatus(int OFF_Id, int DEL_Id, int DEL_TST_Id);
}
