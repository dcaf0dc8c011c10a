/*
 * Holds the outcome of one manual notification attempt in read-only form for display. The
 * constructor copies the status, description and optional message type, message group and report
 * ids. It then resolves each id to a name through the cache and derives the Error flag and a
 * localized status text. Ids not supplied default to 0, and that 0 is still passed to the cache
 * lookups. All properties are get-only and set once here.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using System;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class ManualNotificationFeedbackReport
    {
        protected readonly ICache _cache;

        public ManualNotificationFeedbackReport(
            ICache cache,
            int OFF_Id,
            NotificationBase.ManualNotificationReturnStatus status,
            string description,
            int mET_Id = 0,
            int mEG_Id = 0,
            int rEP_Id = 0)
        {
            _cache = cache;
            Status = status;
            Description = description;
            MET_Id = mET_Id;
            MEG_Id = mEG_Id;
            REP_Id = rEP_Id;
            // MessageTypes is queried directly. The two lookups below go through an ICacheItemList
            // cast to reach GetName, and that cast throws InvalidCastException if the cache list
            // does not implement the interface.
            MET_Name = _cache.MessageTypes.GetName(OFF_Id, MET_Id);
            MEG_Name = ((ICacheItemList)_cache.MessageGroups).GetName(OFF_Id, MEG_Id);
            REP_Name = ((ICacheItemList)_cache.Reports).GetName(OFF_Id, REP_Id);
            // Error is true for every status except Success, including Failure, NullDelivery and
            // any value the switch below does not list.
            Error = status != NotificationBase.ManualNotificationReturnStatus.Success;
            // The text begins with Environment.NewLine, so appending it to other text puts the
            // status on its own line.
            StatusTerminology = Environment.NewLine + GetStatusTerminology(status);
        }

        /// <summary>
        /// Maps each listed status to a terminology key. Any other enum value falls back to its
        /// enum name through ToString, so an unlisted status still gives readable text.
        /// </summary>
        private static string GetStatusTerminology(NotificationBase.ManualNotificationReturnStatus status) =>
            status switch
            {
                NotificationBase.ManualNotificationReturnStatus.Success => TerminologyProvider.GetTerminology("NOS_TXT_Success"),
                NotificationBase.ManualNotificationReturnStatus.Failure => TerminologyProvider.GetTerminology("NOS_ERR_Failure"),
                NotificationBase.ManualNotificationReturnStatus.NullDelivery => TerminologyProvider.GetTerminology("NOS_ERR_NullDelivery"),
                NotificationBase.ManualNotificationReturnStatus.NoReport => TerminologyProvider.GetTerminology("NOS_ERR_NoReport"),
                NotificationBase.ManualNotificationReturnStatus.ReportError => TerminologyProvider.GetTerminology("NOS_ERR_ReportError"),
                NotificationBase.ManualNotificationReturnStatus.Exception => TerminologyProvider.GetTerminology("NOS_ERR_NotifyException"),
                _ => status.ToString()
            };

        public NotificationBase.ManualNotificationReturnStatus Status { get; }
        public string StatusTerminology { get; }
        public bool Error { get; }
        public string Description { get; }
        public int MET_Id { get; }
        public int MEG_Id { get; }
        public int REP_Id { get; }
        public string MET_Name { get; }
        public string MEG_Name { get; }
        public string REP_Name { get; }
    }
}
