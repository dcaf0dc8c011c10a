using Cyritia.Main.Model.Dispatch;

using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    /// <summary>
    /// Contract for notification data, sending state and logs.
    /// </summary>
    public interface INotifications
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <param name="XXX_Id">
        /// You need to supply the relevant unique id depending on the type parameters values options.
        /// @REC will expect the number of packages or freight bills (PAC_Ids / SHI_Ids) to work.
        /// @SCO (handling by truck) will expect the Conso/Delivery id to work.
        /// @CRE assumes it's the Conso/Delivery id to work.
        /// </param>
        DataSet GetNotificationData(int OFF_Id, int NOR_Id, int XXX_Id);

        DataSet GetVehicleScanNotificationData(int OFF_Id, int VSC_Id);

        /// <summary>
        /// Records the address the vehicle scan notification was sent to, marking it done.
        /// </summary>
        bool SetVehicleScanNotificationDone(int OFF_Id, int VSN_Id, string VSN_NotifiedAddress);

        /// <summary>
        /// Takes a shipment id and a subcontractor id.
        /// </summary>
        DataContainer GetSubcontractorAlertNotificationData(int OFF_Id, int SHI_Id, int SCO_Id);

        /// <summary>
        /// Links the alert to the message log entry created when it was sent.
        /// </summary>
        bool SetSubcontractorAlertNotificationDone(int OFF_Id, int SAN_Id, int SAN_MPL_Id);

        /// <param name="XXX_Id">
        /// You need to supply the relevant unique id depending on the type parameters values options.
        /// @REC will expect the number of packages or freight bills (PAC_Ids / SHI_Ids) to work.
        /// @SCO (handling by truck) will expect the Conso/Delivery id to work.
        /// @CRE assumes it's the Conso/Delivery id to work.
        /// </param>
        DataContainer GetPendingNotificationRequests(int OFF_Id, int DEL_Id, int XXX_Id, string type);

        /// <summary>
        /// Many ids are plain ints, but MPL_Id and DEL_NOS_Id are nullable. Earliest, latest and
        /// the estimated times are optional.
        /// </summary>
        bool SaveNotifactionLog(int OFF_Id, int? MPL_Id, int MET_Id, int REP_Id, int DEL_id, int NOL_POD_Id, int NOL_STS_Id, int NOL_DAM_Id, int NOL_QUR_Id, int NOL_NOR_Id, int NOL_PSC_Id, int NOL_FBS_Id, bool NOL_IsRouted, int? DEL_NOS_Id, string reciever, DateTime? earliest, DateTime? latest, DateTime? NOL_EstimatedPickupTime, DateTime? NOL_EstimatedDeliveryTime);

        /// <summary>
        /// Takes a list of delivery ids, so logs for many deliveries come back in one call.
        /// </summary>
        DataSet GetNotificationLog(int OFF_Id, System.Collections.Generic.List<int> DEL_Id);
    }
}
