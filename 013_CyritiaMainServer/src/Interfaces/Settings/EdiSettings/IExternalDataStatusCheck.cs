/*
 * Lists sync actions and pollers of an office and acts on single sync actions or log entries:
 * resend, batch resend, reimport, cancel and removing a delay.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.EdiSettings
{
    public interface IExternalDataStatusCheck
    {
        List<ExternalDataStatusCheckSyncAction> GetSyncActions(int OFF_Id, string searchMode, string searchKey);
        List<ExternalDataStatusCheckPoller> GetPollers(int OFF_Id);
        bool ResendSyncAction(int OFF_Id, int SYA_Id, int EDL_Id);
        bool ResendBatchSyncActions(int OFF_Id, int EDT_Id, int BatchCount);
        /// <summary>
        /// AllOrders is passed along with the log id and the acting user.
        /// </summary>
        bool ReimportExternalDataLog(int OFF_Id, int EDL_Id, int USR_Id, bool AllOrders);
        /// <summary>
        /// Takes the acting USR_Id and a messageType string in addition to the sync action id.
        /// </summary>
        bool CancelSyncAction(int OFF_Id, int SYA_Id, int USR_Id, string messageType);
        bool RemoveSyncActionDelay(int OFF_Id, int SYA_Id);
    }
}
