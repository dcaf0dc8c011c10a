/*
 * Wraps the stored procedures that list sync actions and pollers, and those that resend, reimport,
 * cancel or remove the delay of sync actions, with each call scoped by OFF_Id. The list methods
 * turn each row of the first result table into a model object. The action methods return
 * ExecuteNonQuery's result unchanged.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Settings.EdiSettings
{
    /// <summary>
    /// Lists sync actions and pollers and runs actions on them. Listing needs Read access on the
    /// access objects, the actions need Update.
    /// </summary>
    public class ExternalDataStatusCheck : IExternalDataStatusCheck, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }
        public ExternalDataStatusCheck(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Read)]
        public List<ExternalDataStatusCheckSyncAction> GetSyncActions(int OFF_Id, string searchMode, string searchKey)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_esc_get_sync_actions", "OFF_Id", OFF_Id, "SearchMode", searchMode, "SearchKey", searchKey);

            List<ExternalDataStatusCheckSyncAction> list = new List<ExternalDataStatusCheckSyncAction>();
            // Reads Tables[0] without a DataSetEmpty check, so the procedure has to return at
            // least one table. A table with zero rows gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(new ExternalDataStatusCheckSyncAction(dr));
            }

            return list;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Read)]
        public List<ExternalDataStatusCheckPoller> GetPollers(int OFF_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_esc_get_pollers", "OFF_Id", OFF_Id);

            List<ExternalDataStatusCheckPoller> list = new List<ExternalDataStatusCheckPoller>();
            // Same precondition as GetSyncActions: the first result table must exist, and each of
            // its rows becomes one poller.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                list.Add(new ExternalDataStatusCheckPoller(dr));
            }

            return list;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        [MethodAccessAttribute(AOB_AccessObject.ExternalDataSyncAction, ACL_AccessLevel.Update)]
        public bool ResendSyncAction(int OFF_Id, int SYA_Id, int EDL_Id)
        {
            // Like the other single-item actions, this needs an ExternalDataSyncAction Update
            // attribute in addition to P20_ExternalDataFormat. SYA_Id and EDL_Id are both handed
            // to the procedure.
            return _databaseAccess.ExecuteNonQuery("k2_esc_resend_sync_action", "OFF_Id", OFF_Id, "SYA_Id", SYA_Id, "EDL_Id", EDL_Id);
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        public bool ResendBatchSyncActions(int OFF_Id, int EDT_Id, int BatchCount)
        {
            // Unlike the single-item actions, only the P20_ExternalDataFormat Update attribute is
            // set here. EDT_Id and BatchCount are passed as is, and the procedure decides which
            // actions are resent.
            return _databaseAccess.ExecuteNonQuery("k2_esc_resend_batch_sync_actions", "OFF_Id", OFF_Id, "EDT_Id", EDT_Id, "BatchCount", BatchCount);
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        [MethodAccessAttribute(AOB_AccessObject.ExternalDataSyncAction, ACL_AccessLevel.Update)]
        public bool ReimportExternalDataLog(int OFF_Id, int EDL_Id, int USR_Id, bool AllOrders)
        {
            // The user id goes to the procedure with the request, and AllOrders is passed straight
            // through as a flag.
            return _databaseAccess.ExecuteNonQuery("k2_esc_reimport_external_data_log", "OFF_Id", OFF_Id, "EDL_Id", EDL_Id, "USR_Id", USR_Id, "AllOrders", AllOrders);
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        [MethodAccessAttribute(AOB_AccessObject.ExternalDataSyncAction, ACL_AccessLevel.Update)]
        public bool CancelSyncAction(int OFF_Id, int SYA_Id, int USR_Id, string messageType)
        {
            // The cancelling user's id and messageType are sent to the procedure unchanged.
            return _databaseAccess.ExecuteNonQuery("k2_esc_cancel_sync_action", "OFF_Id", OFF_Id, "SYA_Id", SYA_Id, "USR_Id", USR_Id, "MessageType", messageType);
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        [MethodAccessAttribute(AOB_AccessObject.ExternalDataSyncAction, ACL_AccessLevel.Update)]
        public bool RemoveSyncActionDelay(int OFF_Id, int SYA_Id)
        {
            // Needs only the sync action id. Unlike cancel and reimport, no user id is passed.
            return _databaseAccess.ExecuteNonQuery("k2_esc_remove_sync_action_delay", "OFF_Id", OFF_Id, "SYA_Id", SYA_Id);
        }

    }
}
