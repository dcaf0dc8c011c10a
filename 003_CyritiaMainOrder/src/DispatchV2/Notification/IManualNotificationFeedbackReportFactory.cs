/*
 * Builds a ManualNotificationFeedbackReport from an OFF_Id, a return status and a description. The
 * three trailing ids default to 0.
 */
namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public interface IManualNotificationFeedbackReportFactory
    {
        ManualNotificationFeedbackReport Create(
            int OFF_Id, NotificationBase.ManualNotificationReturnStatus status, string description, int mET_Id = 0, int mEG_Id = 0, int rEP_Id = 0);
    }
}
