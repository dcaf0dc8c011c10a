/*
 * Builds VehicleScanNotification instances, passing its injected services in the order the
 * notification's constructor expects. Most services arrive wrapped in Lazy, so they are only
 * resolved when Create first runs. Since Lazy keeps its value, later Create calls share the same
 * service instances, while each call returns a new notification.
 */
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using ICache = Cyritia.Main.Common.ICache;
using IGlobalData = Cyritia.Main.Common.IGlobalData;

namespace Cyritia.Main.Order.DispatchV2.Notification;

public class VehicleScanNotificationFactory(
    INotificationRequestQueueSender notificationRequestQueueSender,
    IGlobalData globalData,
    Lazy<IShipmentAction> shipmentAction,
    ICyritiaLogger cyritiaLogger,
    INotifications notificationsDataSource,
    IMessageGroup messageGroupDataSource,
    Lazy<IDeliveryFactory> dataOrderDeliveryFactory,
    Lazy<IManualNotificationFeedbackReportFactory> manualNotificationFeedbackReportFactory,
    Lazy<INotificationDataFactory> notificationDataFactory,
    Lazy<ISMSSenderFactory> sMSSenderFactory,
    Lazy<IMailMessageFactory> mailMessageFactory,
    Lazy<ITextReportFactory> textReportFactory,
    Lazy<IMailSender> mailSender,
    ICache cache)
    : IVehicleScanNotificationFactory
{
    /// <summary>
    /// Returns the concrete type rather than an interface; each call builds a fresh object around
    /// the same cached services.
    /// </summary>
    public VehicleScanNotification Create()
    {
        return new VehicleScanNotification(
            mailMessageFactory.Value,
            sMSSenderFactory.Value,
            notificationDataFactory.Value,
            manualNotificationFeedbackReportFactory.Value,
            textReportFactory.Value,
            dataOrderDeliveryFactory.Value,
            messageGroupDataSource,
            notificationsDataSource,
            cyritiaLogger,
            shipmentAction.Value,
            mailSender.Value,
            cache,
            globalData,
            notificationRequestQueueSender);
    }
}
