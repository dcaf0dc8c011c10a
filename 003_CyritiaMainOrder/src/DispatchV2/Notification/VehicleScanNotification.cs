/*
 * Sends e-mails for vehicle scan notifications: for each request it loads the scan's data, fills
 * the office's report template with it and mails the result from the office address. Only
 * notifications whose mail is sent successfully are marked done, so the rest stay open. It builds
 * on the shared notification base and its injected services.
 */
using System.Data;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using ICache = Cyritia.Main.Common.ICache;
using IGlobalData = Cyritia.Main.Common.IGlobalData;

namespace Cyritia.Main.Order.DispatchV2.Notification;

public class VehicleScanNotification(
    IMailMessageFactory mailMessageFactory,
    ISMSSenderFactory sMSSenderFactory,
    INotificationDataFactory notificationDataFactory,
    IManualNotificationFeedbackReportFactory manualNotificationFeedbackReportFactory,
    ITextReportFactory textReportFactory,
    IDeliveryFactory dataOrderDeliveryFactory,
    IMessageGroup messageGroupDataSource,
    INotifications notificationsDataSource,
    ICyritiaLogger cyritiaLogger,
    IShipmentAction shipmentAction,
    IMailSender mailSender,
    ICache cache,
    IGlobalData globalData,
    INotificationRequestQueueSender notificationRequestQueueSender)
    : NotificationBase(
    mailMessageFactory,
    sMSSenderFactory,
    notificationDataFactory,
    manualNotificationFeedbackReportFactory,
    textReportFactory,
    dataOrderDeliveryFactory,
    messageGroupDataSource,
    notificationsDataSource,
    cyritiaLogger,
    shipmentAction,
    mailSender,
    cache,
    globalData,
    notificationRequestQueueSender)
{
    public void SendVehicleScanNotifications(List<Model.Dispatch.VehicleScanNotification> models)
    {
        if (models == null || models.Count == 0)
        {
            return;
        }

        // One parser serves every notification in the call.
        var textReport = _textReportFactory.Create();
        // Scan data per VSN_VSC_Id for this call, so several addresses for the same scan load it
        // once; the key ignores OFF_Id, so the first notification for a scan decides which
        // office's data is used.
        var notificationData = new Dictionary<int, DataSet>();
        foreach (var notification in models)
        {
            if (!notificationData.TryGetValue(notification.VSN_VSC_Id, out var parameters))
            {
                parameters = _notificationsDataSource.GetVehicleScanNotificationData(notification.OFF_Id, notification.VSN_VSC_Id);
                notificationData.Add(notification.VSN_VSC_Id, parameters);
            }

            var report = textReport.DoParse(
                _cache.Reports.GetSingle(notification.OFF_Id, notification.REP_Id), parameters);

            // The sender is the office's configured e-mail address; header and body come from the
            // parsed report.
            if (_mailSender.SendMailMessage(
                notification.OFF_Id,
                _cache.Offices.GetSingle(
                    notification.OFF_Id).OFF_EmailAddress,
                notification.NotificationAddress,
                report.Header, report.Body).ResultOk)
            {
                // Marking is keyed by office, scan and address, so each recipient is tracked
                // separately.
                _notificationsDataSource.SetVehicleScanNotificationDone(
                    notification.OFF_Id, notification.VSN_VSC_Id, notification.NotificationAddress);
            }
        }
    }
}
