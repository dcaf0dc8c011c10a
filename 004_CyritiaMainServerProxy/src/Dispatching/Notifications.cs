/*
 * Forwards notification work through the injected ICallerBase to /DispatchingNotifications/<method
 * name>/ routes. Read calls sit beside calls that mark vehicle-scan or subcontractor-alert items
 * done, and beside a call that writes a log which GetNotificationLog reads back. Return types vary
 * per call (DataSet, DataContainer, bool or int), and each is taken straight from RestCall. The
 * class keeps no state, so calls are sent in whatever order they are made.
 */
#region Using Directives
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class Notifications : INotifications
    {
        private readonly ICallerBase _callerBase;

        public Notifications(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataSet GetNotificationData(int OFF_Id, int NOR_Id, int XXX_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingNotifications/GetNotificationData/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.NotificationsGetNotificationDataParameter
                {
                    OFF_Id = OFF_Id, NOR_Id = NOR_Id, XXX_Id = XXX_Id
                });
        }

        public DataSet GetVehicleScanNotificationData(int OFF_Id, int VSC_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingNotifications/GetVehicleScanNotificationData/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.NotificationsGetVehicleScanNotificationDataParameter
                {
                    OFF_Id = OFF_Id, VSC_Id = VSC_Id
                });
        }

        /// <summary>
        /// VSN_NotifiedAddress is a free string sent as it is, and a null or empty value is not
        /// rejected here. The bool result comes directly from RestCall&lt;bool&gt;.
        /// </summary>
        public bool SetVehicleScanNotificationDone(int OFF_Id, int VSN_Id, string VSN_NotifiedAddress)
        {
            return _callerBase.RestCall<bool>("/DispatchingNotifications/SetVehicleScanNotificationDone/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.NotificationsSetVehicleScanNotificationDoneParameter
                {
                    OFF_Id = OFF_Id, VSN_Id = VSN_Id, VSN_NotifiedAddress = VSN_NotifiedAddress
                });
        }

        /// <summary>
        /// Unlike GetNotificationData and GetVehicleScanNotificationData, this call returns a
        /// DataContainer, so callers read its result differently.
        /// </summary>
        public DataContainer GetSubcontractorAlertNotificationData(int OFF_Id, int SHI_Id, int SCO_Id)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingNotifications/GetSubcontractorAlertNotificationData/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.NotificationsGetSubcontractorAlertNotificationDataParameter
                {
                    OFF_Id = OFF_Id, SHI_Id = SHI_Id, SCO_Id = SCO_Id
                });
        }

        /// <summary>
        /// SAN_MPL_Id is sent beside SAN_Id. Both are plain ints with no check for zero.
        /// </summary>
        public bool SetSubcontractorAlertNotificationDone(int OFF_Id, int SAN_Id, int SAN_MPL_Id)
        {
            return _callerBase.RestCall<bool>("/DispatchingNotifications/SetSubcontractorAlertNotificationDone/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.NotificationsSetSubcontractorAlertNotificationDoneParameter
                {
                    OFF_Id = OFF_Id, SAN_Id = SAN_Id, SAN_MPL_Id = SAN_MPL_Id
                });
        }

        public DataContainer GetPendingNotificationRequests(int OFF_Id, int DEL_Id, int XXX_Id, string type)
        {
            return _callerBase.RestCall<DataContainer>("/DispatchingNotifications/GetPendingNotificationRequests/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.NotificationsGetPendingNotificationRequestsParameter
                {
                    OFF_Id = OFF_Id, DEL_Id = DEL_Id, XXX_Id = XXX_Id, @type = type
                });
        }

        /// <summary>
        /// Nineteen arguments go out one to one. The four DateTime? values may be null and are sent
        /// as null rather than given a default, and the int result is returned as
        /// RestCall&lt;int&gt; yields it.
        /// </summary>
        public int SaveNotifactionLog(int OFF_Id, int MPL_Id, int MET_Id, int REP_Id, int DEL_id, int NOL_POD_Id, int NOL_STS_Id, int NOL_DAM_Id, int NOL_QUR_Id, int NOL_NOR_Id, int NOL_PSC_Id, int NOL_FBS_Id, bool NOL_IsRouted, int DEL_NOS_Id, string reciever, DateTime? earliest, DateTime? latest, DateTime? NOL_EstimatedPickupTime, DateTime? NOL_EstimatedDeliveryTime)
        {
            return _callerBase.RestCall<int>("/DispatchingNotifications/SaveNotifactionLog/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.NotificationsSaveNotifactionLogParameter
                {
                    OFF_Id = OFF_Id, MPL_Id = MPL_Id, MET_Id = MET_Id, REP_Id = REP_Id, DEL_id = DEL_id, NOL_POD_Id = NOL_POD_Id, NOL_STS_Id = NOL_STS_Id, NOL_DAM_Id = NOL_DAM_Id, NOL_QUR_Id = NOL_QUR_Id, NOL_NOR_Id = NOL_NOR_Id, NOL_PSC_Id = NOL_PSC_Id, NOL_FBS_Id = NOL_FBS_Id, NOL_IsRouted = NOL_IsRouted, DEL_NOS_Id = DEL_NOS_Id, reciever = reciever, earliest = earliest, latest = latest, NOL_EstimatedPickupTime = NOL_EstimatedPickupTime, NOL_EstimatedDeliveryTime = NOL_EstimatedDeliveryTime
                });
        }

        /// <summary>
        /// The whole List&lt;int&gt; of DEL_Id values is handed over in one call, and an empty or
        /// null list gets no special handling here.
        /// </summary>
        public DataSet GetNotificationLog(int OFF_Id, List<int> DEL_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingNotifications/GetNotificationLog/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.NotificationsGetNotificationLogParameter
                {
                    OFF_Id = OFF_Id, DEL_Id = DEL_Id
                });
        }
    }
}
