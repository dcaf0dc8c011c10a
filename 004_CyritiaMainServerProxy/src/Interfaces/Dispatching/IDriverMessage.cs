/*
 * Declares status updates on driver messages and revocation of shipments, and each call returns a
 * DataContainer.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IDriverMessage
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataContainer Update(int OFF_Id, int DME_Id, int DME_DMS_Id, int USR_Id);

        /// <summary>
        /// Revocation works at three levels: all shipments of a delivery, one shipment, or one
        /// shipment tied to a given resource office, employee and vehicle.
        /// </summary>
        DataContainer RevokeDeliveryShipments(int OFF_Id, int DEL_Id);
        DataContainer RevokeShipment(int OFF_Id, int SHI_Id);
        DataContainer RevokeShipmentWithResource(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id);
    }
}
