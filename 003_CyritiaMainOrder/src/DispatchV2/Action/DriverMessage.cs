/*
 * Static driver-message actions that send a message status change or a shipment revocation to the
 * dispatching driver-message proxy and pass its answer through Messaging.UpdateResult.
 */
using System;
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using static Cyritia.Main.Order.DispatchV2.Action.Messaging;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public class DriverMessage : Messaging
    {
        public static IDriverMessage _driverMessageDataSource = ServerProxyFactory.CreateDispatchingDriverMessageObject();

        public static bool UpdateStatus(int OFF_Id, int DME_Id, DMS_DriverMessageStatus DME_DMS_Id, int USR_Id)
        {
            // The DMS_DriverMessageStatus value is sent to the proxy as its underlying int.
            return Messaging.UpdateResult(_driverMessageDataSource.Update(OFF_Id, DME_Id, (int)DME_DMS_Id, USR_Id));
        }

        public static bool RevokeDeliveryShipments(int OFF_Id, int DEL_Id)
        {
            return Messaging.UpdateResult(_driverMessageDataSource.RevokeDeliveryShipments(OFF_Id, DEL_Id));
        }

        /// <summary>
        /// This overload also names the resource (OFF_Id_Resource, EMP_Id, VHC_Id) and uses the
        /// proxy's RevokeShipmentWithResource call.
        /// </summary>
        public static bool RevokeShipment(int OFF_Id, int SHI_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id)
        {
            return Messaging.UpdateResult(_driverMessageDataSource.RevokeShipmentWithResource(OFF_Id, SHI_Id, OFF_Id_Resource, EMP_Id, VHC_Id));

        }

        public static bool RevokeShipment(int OFF_Id, int SHI_Id)
        {
            Messaging.UpdateResult(_driverMessageDataSource.RevokeShipment(OFF_Id, SHI_Id));
            return true;

        }
    }
}
