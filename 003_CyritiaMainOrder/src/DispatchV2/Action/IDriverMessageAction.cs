/*
 * Revokes shipments, either all of a delivery's or a single one, and updates a driver message's
 * status. RevokeShipment has a short form and a form that also names the resource office, employee
 * and vehicle.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action;

public interface IDriverMessageAction
{
	bool RevokeDeliveryShipments(int OFF_Id, int DEL_Id);
	bool RevokeShipment(int OFF_Id, int SHI_Id);
	bool RevokeShipment(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id);
	bool UpdateStatus(int OFF_Id, int DME_Id, DMS_DriverMessageStatus DME_DMS_Id, int USR_Id);
}
