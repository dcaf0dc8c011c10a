/*
 * Creates ManualNotificationFeedbackReport objects, supplying the shared cache itself. Callers
 * pass only the office id, status, description and the optional ids, which default to 0.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class ManualNotificationFeedbackReportFactory : IManualNotificationFeedbackReportFactory
    {
        private readonly ICache _cache;

        public ManualNotificationFeedbackReportFactory(
            ICache cache)
        {
            _cache = cache;
        }
        public ManualNotificationFeedbackReport Create(int OFF_Id, NotificationBase.ManualNotificationReturnStatus status, string description, int mET_Id = 0, int mEG_Id = 0, int rEP_Id = 0)
        {
            return new ManualNotificationFeedbackReport(_cache, OFF_Id, status, description, mET_Id, mEG_Id, rEP_Id);
        }
    }
}
