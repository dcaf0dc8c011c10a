/*
 * Reads the data behind outgoing notifications, records that a notification was sent, and writes
 * notification log entries, each as one stored procedure call through the injected database
 * access. Some methods return raw DataSets and others run the result through
 * DispatchV2.ParseDataContainer. The two Set...Done methods return the bool given by
 * ExecuteNonQuery. Optional foreign keys pass through NullIfZeroOrEmpty, while the other ids go
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Dispatching
{
    public class Notifications : INotifications, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
        public Notifications(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public DataSet GetNotificationData(int OFF_Id, int NOR_Id, int XXX_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sw_not_get_notification_data",
                "OFF_Id", OFF_Id,
                "NOR_Id", NOR_Id,
                "XXX_Id", XXX_Id
                );
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public DataSet GetVehicleScanNotificationData(int OFF_Id, int VSC_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_sw_not_get_vehicle_scan_notification_data",
                "OFF_Id", OFF_Id,
                "VSC_Id", VSC_Id
                );
        }

        /// <summary>
        /// The notified address string is stored as given, with no null or empty conversion, and
        /// the returned bool comes straight from ExecuteNonQuery.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public bool SetVehicleScanNotificationDone(int OFF_Id, int VSN_Id, string VSN_NotifiedAddress)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sw_not_set_vehicle_scan_notification_done",
                "OFF_Id", OFF_Id,
                "VSN_Id", VSN_Id,
                "VSN_NotifiedAddress", VSN_NotifiedAddress);
        }

        /// <summary>
        /// Only the Toms access object is declared here, and the result is parsed into a
        /// DataContainer rather than returned as a DataSet.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        public DataContainer GetSubcontractorAlertNotificationData(int OFF_Id, int SHI_Id, int SCO_Id)
        {
            return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw_not_get_subcontractor_alert_notification_data",
                "OFF_Id", OFF_Id,
                "SHI_Id", SHI_Id,
                "SCO_Id", SCO_Id
                ));
        }

        /// <summary>
        /// SAN_MPL_Id goes through NullIfZeroOrEmpty, whereas SAN_Id is sent unchanged.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        public bool SetSubcontractorAlertNotificationDone(int OFF_Id, int SAN_Id, int SAN_MPL_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_sw_not_set_subcontractor_alert_notification_done",
                "OFF_Id", OFF_Id,
                "SAN_Id", SAN_Id,
                "SAN_MPL_Id", _databaseAccess.NullIfZeroOrEmpty(SAN_MPL_Id));
        }

        /// <summary>
        /// The type string is sent as the Type parameter, and the result is parsed into a
        /// DataContainer. DEL_Id and XXX_Id are sent unchanged, so a zero arrives as zero.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Write)]
        public DataContainer GetPendingNotificationRequests(int OFF_Id, int DEL_Id, int XXX_Id, string type)
        {
            return DispatchV2.ParseDataContainer(_databaseAccess.ExecuteDataSet("k2_sw2_not_get_pending_notification_requests",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id,
                "XXX_Id", XXX_Id,
                "Type", type
                ));
        }

        [MethodAccess(AOB_AccessObject.Toms, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        public int SaveNotifactionLog(int OFF_Id,
            int MPL_Id, 
            int MET_Id,
            int REP_Id, 
            int DEL_id,
            int NOL_POD_Id,
            int NOL_STS_Id,
            int NOL_DAM_Id,
            int NOL_QUR_Id,
            int NOL_NOR_Id,
            int NOL_PSC_Id,
            int NOL_FBS_Id,
            bool NOL_IsRouted,
            int DEL_NOS_Id,
            string reciever,
            DateTime? earliest,
            DateTime? latest,
            DateTime? NOL_EstimatedPickupTime,
            DateTime? NOL_EstimatedDeliveryTime)
        {
            // NOL_Id is fixed at 0, so every call asks k2_nol_save to store the entry with no
            // existing log id. The scalar it returns is passed through Util.CheckForNullInteger to
            // produce the int result. The optional references use NullIfZeroOrEmpty, while REP_Id
            // and DEL_id are sent raw. The four nullable times are passed as they are, so a null
            // stays null.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_nol_save",
                "OFF_Id", OFF_Id,
                "NOL_Id", 0,
                "NOL_MPL_Id", _databaseAccess.NullIfZeroOrEmpty(MPL_Id),
                "NOL_MET_Id", _databaseAccess.NullIfZeroOrEmpty(MET_Id),
                "NOL_REP_Id", REP_Id,
                "NOL_DEL_Id", DEL_id,
                "NOL_POD_Id", _databaseAccess.NullIfZeroOrEmpty(NOL_POD_Id),
                "NOL_STS_Id", _databaseAccess.NullIfZeroOrEmpty(NOL_STS_Id),
                "NOL_DAM_Id", _databaseAccess.NullIfZeroOrEmpty(NOL_DAM_Id),
                "NOL_QUR_Id", _databaseAccess.NullIfZeroOrEmpty(NOL_QUR_Id),
                "NOL_NOR_Id", _databaseAccess.NullIfZeroOrEmpty(NOL_NOR_Id),
                "NOL_PSC_Id", _databaseAccess.NullIfZeroOrEmpty(NOL_PSC_Id),
                "NOL_FBS_Id", _databaseAccess.NullIfZeroOrEmpty(NOL_FBS_Id),
                "NOL_IsRouted", NOL_IsRouted,
                "NOL_Receiver", reciever,
                "NOL_EarliestDeliveryDateTime", earliest,
                "NOL_LatestDeliveryDateTime", latest,
                "NOL_EstimatedPickupTime", NOL_EstimatedPickupTime,
                "NOL_EstimatedDeliveryTime", NOL_EstimatedDeliveryTime
                )
                );
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        public DataSet GetNotificationLog(int OFF_Id, List<int> DEL_Id)
        {
            // The list of consignment ids is turned into a DataTable by GetIdDataTable and sent
            // under a parameter name carrying a tabletype:Id suffix, so one call covers every
            // listed id. The list is not checked for emptiness before the call is made.
            return _databaseAccess.ExecuteDataSet("k2_nol_get_single", 
                "OFF_Id", OFF_Id, 
                "DEL_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DEL_Id)
                );
        }
    }
}
