/*
 * Forwards a trip-status change for one delivery to the delivery data source, then passes the
 * returned data container through the shared UpdateResult, so the caller gets that step's boolean
 * outcome.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    /// <summary>
    /// Table:  DEL_Delivery.
    /// </summary>
    [ClassAccess(AOB_AccessObject.Dispatch)]
    [ClassAccess(AOB_AccessObject.Trip)]
    public class DeliveryImplementation : Messaging, IDeliveryAction
    {
        protected readonly IDelivery _deliveryDataSource;

        /// <summary>
        /// OFF_Id, DEL_Id and DEL_TST_Id go to SetTripStatus unchanged; this method does no
        /// checking of its own.
        /// </summary>
        public bool UpdateTripStatus(int OFF_Id, int DEL_Id, int DEL_TST_Id)
        {
            var data = _deliveryDataSource.SetTripStatus(OFF_Id, DEL_Id, DEL_TST_Id);
            return UpdateResult(data);
        }

        public DeliveryImplementation(INotificationRequestQueueSender notificationRequestQueueSender, IDelivery deliveryDataSource)
            : base(notificationRequestQueueSender)
        {
            _deliveryDataSource = deliveryDataSource;
        }
    }
}
