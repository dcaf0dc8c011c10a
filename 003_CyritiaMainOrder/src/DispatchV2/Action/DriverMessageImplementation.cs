/*
 * Changes driver-message status and revokes shipments. Each method calls the driver-message data
 * source and hands the returned container to UpdateResult.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    /// <summary>
    /// Table:  DME_DriverMessage.
    /// </summary>
    [ClassAccess(AOB_AccessObject.Dispatch)]
    [ClassAccess(AOB_AccessObject.Trip)]
    public class DriverMessageImplementation : Messaging, IDriverMessageAction
    {
        protected readonly IDriverMessage _driverMessageDataSource;

        /// <summary>
        /// The status enum is cast to its int value before it reaches Update, so the data source
        /// receives the numeric DMS code.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Write)]
        public bool UpdateStatus(int OFF_Id, int DME_Id, DMS_DriverMessageStatus DME_DMS_Id, int USR_Id)
        {
            return UpdateResult(_driverMessageDataSource.Update(OFF_Id, DME_Id, (int)DME_DMS_Id, USR_Id));
        }

        public bool RevokeDeliveryShipments(int OFF_Id, int DEL_Id)
        {
            var data = _driverMessageDataSource.RevokeDeliveryShipments(OFF_Id, DEL_Id);
            return UpdateResult(data);
        }

        /// <summary>
        /// This overload also passes the resource's office, employee and vehicle. It calls
        /// RevokeShipmentWithResource rather than RevokeShipment.
        /// </summary>
        public bool RevokeShipment(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id)
        {
            var data = _driverMessageDataSource.RevokeShipmentWithResource(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id);
            return UpdateResult(data);
        }

        /// <summary>
        /// This overload returns true whatever UpdateResult reports; the other methods here return
        /// UpdateResult's boolean.
        /// </summary>
        public bool RevokeShipment(int OFF_Id, int SHI_Id)
        {
            var data = _driverMessageDataSource.RevokeShipment(OFF_Id, SHI_Id);
            UpdateResult(data);
            return true;
        }

        public DriverMessageImplementation(INotificationRequestQueueSender notificationRequestQueueSender, IDriverMessage driverMessageDataSource)
            : base(notificationRequestQueueSender)
        {
            _driverMessageDataSource = driverMessageDataSource;
        }
    }
}
