/*
 * Request-parameter holders for status-check operations on sync actions, pollers and external data
 * log entries. Every class carries OFF_Id plus the ids or options of one request. There is no
 * behavior, so values are taken exactly as sent and unset ints read 0.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings
{
    public class ExternalDataStatusCheckGetSyncActionsParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// Two free strings passed through as is. Nothing here restricts the values searchMode may
        /// take, and both are null when omitted.
        /// </summary>
        public string searchMode { get; set; }
        public string searchKey { get; set; }
    }
    public class ExternalDataStatusCheckGetPollersParameter
    {
        public int OFF_Id { get; set; }
    }
    public class ExternalDataStatusCheckResendSyncActionParameter
    {
        public int OFF_Id { get; set; }
        public int SYA_Id { get; set; }
        public int EDL_Id { get; set; }
    }
    public class ExternalDataStatusCheckResendBatchSyncActionsParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
        /// <summary>
        /// A plain int with no range check, so zero or a negative count passes through unchanged.
        /// </summary>
        public int BatchCount { get; set; }
    }
    public class ExternalDataStatusCheckReimportExternalDataLogParameter
    {
        public int OFF_Id { get; set; }
        public int EDL_Id { get; set; }
        public int USR_Id { get; set; }
        public bool AllOrders { get; set; }
    }
    public class ExternalDataStatusCheckCancelSyncActionParameter
    {
        public int OFF_Id { get; set; }
        public int SYA_Id { get; set; }
        public int USR_Id { get; set; }
        /// <summary>
        /// A string rather than an enum, so any text is accepted at this layer.
        /// </summary>
        public string messageType { get; set; }
    }
    public class ExternalDataStatusCheckRemoveSyncActionDelayParameter
    {
        public int OFF_Id { get; set; }
        public int SYA_Id { get; set; }
    }
}
