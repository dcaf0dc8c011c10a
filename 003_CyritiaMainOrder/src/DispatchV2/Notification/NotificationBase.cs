using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using NotificationRequest = Cyritia.Main.Model.Dispatch.NotificationRequest;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public abstract class NotificationBase
    {
        /// <summary>
        /// The outcome of a manually started notification, as the feedback report shows it.
        /// </summary>
        public enum ManualNotificationReturnStatus
        {
            Success,
            Failure,
            NullDelivery,
            NoReport,
            ReportError,
            Exception
        }

        protected readonly IMailMessageFactory _mailMessageFactory;
        protected readonly ISMSSenderFactory _sMSSenderFactory;
        protected readonly INotificationDataFactory _notificationDataFactory;
        protected readonly IManualNotificationFeedbackReportFactory _manualNotificationFeedbackReportFactory;
        protected readonly ITextReportFactory _textReportFactory;
        protected readonly IDeliveryFactory _dataOrderDeliveryFactory;
        protected readonly IMessageGroup _messageGroupDataSource;
        protected readonly INotifications _notificationsDataSource;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IShipmentAction _shipmentAction;
        protected readonly IMailSender _mailSender;
        protected readonly ICache _cache;
        protected readonly IGlobalData _globalData;
        protected readonly INotificationRequestQueueSender _notificationRequestQueueSender;

        protected NotificationBase(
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
        {
            _mailMessageFactory = mailMessageFactory;
            _sMSSenderFactory = sMSSenderFactory;
            _notificationDataFactory = notificationDataFactory;
            _manualNotificationFeedbackReportFactory = manualNotificationFeedbackReportFactory;
            _textReportFactory = textReportFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _messageGroupDataSource = messageGroupDataSource;
            _notificationsDataSource = notificationsDataSource;
            _cyritiaLogger = cyritiaLogger;
            _shipmentAction = shipmentAction;
            _mailSender = mailSender;
            _cache = cache;
            _globalData = globalData;
            _notificationRequestQueueSender = notificationRequestQueueSender;
        }

        /// <summary>
        /// Asks the server for the pending notification requests of the trigger (XXX_Id is the
        /// status, POD, damage or query reply id the trigger names) and hands them to the queue
        /// sender, which sends each request through SendNotification.
        /// </summary>
        protected bool HandleNotifications(int OFF_Id, int DEL_Id, int XXX_Id, NOG_NotificationTrigger trigger)
        {
            return UpdateResult(_notificationsDataSource.GetPendingNotificationRequests(OFF_Id, DEL_Id, XXX_Id, trigger.ToString()), true);
        }

        protected bool UpdateResult(DataContainer data, bool sendDirectly = true)
        {
            return _notificationRequestQueueSender.UpdateResult(data, sendDirectly);
        }

        /// <summary>
        /// The sender addresses for a delivery's notifications: its region's e-mail address, or the
        /// office's when the region has none. Empty when neither is set.
        /// </summary>
        protected List<string> GetDeliveryRegionEmailOrOfficeEmail(Delivery delivery)
        {
            string address = delivery.Region?.REG_EmailAddress;
            if (string.IsNullOrWhiteSpace(address))
                address = _cache.Offices.GetSingle(delivery.OFF_Id)?.OFF_EmailAddress;
            return ParseAddresses(address, (int)NOT_NotificationType.Email);
        }

        /// <summary>
        /// Sends one notification e-mail (the report's header and body) with the delivery's freight
        /// bill and package labels attached when asked. Gives the logged message id (MPL_Id), or
        /// null when the send failed.
        /// </summary>
        protected Task<int?> SendNotificationAsync(int OFF_Id, Delivery delivery, MET_MessageType mET_Id, int REP_Id_FreightBill, int REP_Id_PackageLabel, string toAddress, TextReportReport report, string fromAddress, bool attachFreightBill, bool attachPackageLabels)
        {
            return Task.Run<int?>(() =>
            {
                try
                {
                    MailMessage mailMessage = _mailMessageFactory.Create();
                    mailMessage.From = fromAddress;
                    mailMessage.To = toAddress;
                    mailMessage.Subject = report?.Header ?? "";
                    mailMessage.Body = report?.Body ?? "";
                    mailMessage.IsBodyHtml = report?.IsHtml ?? false;
                    if (attachFreightBill && delivery.GetFreightBillPdfByteArray(REP_Id_FreightBill) is byte[] freightBill)
                        mailMessage.AddAttachment(delivery.DEL_Id + ".pdf", freightBill);
                    if (attachPackageLabels && delivery.GetPackageLabelPdfByteArray(REP_Id_PackageLabel) is byte[] labels)
                        mailMessage.AddAttachment(delivery.DEL_Id + "_labels.pdf", labels);

                    var response = _mailSender.SendMailMessage(OFF_Id, mailMessage);
                    return response.ResultOk ? response.MPL_Id : null;
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, $"Notification {mET_Id} to {toAddress} failed.");
                    return null;
                }
            });
        }

        /// <summary>
        /// Sends one pending notification request: its report is filled from the server's
        /// notification data and goes to each of its addresses by SMS or e-mail, and each message
        /// sent is logged against the request (the trigger's id in its own column).
        /// </summary>
        public void SendNotification(NotificationRequest request)
        {
            try
            {
                using Delivery delivery = _dataOrderDeliveryFactory.Create();
                delivery.Load(request.OFF_Id, request.NOR_DEL_Id);
                var data = _notificationsDataSource.GetNotificationData(request.OFF_Id, request.NOR_Id, request.XXX_Id);
                TextReportReport report = _textReportFactory.Create().DoParse(_cache.Reports.GetSingle(request.OFF_Id, request.NOR_REP_Id), data);
                var fromAddresses = GetDeliveryRegionEmailOrOfficeEmail(delivery);
                var trigger = (NOG_NotificationTrigger)request.NOR_NOG_Id;

                foreach (string to in ParseAddresses(request.NOR_Address, request.NOR_NOT_Id))
                {
                    int? MPL_Id;
                    if (request.NOR_NOT_Id == (int)NOT_NotificationType.SMS)
                        MPL_Id = _sMSSenderFactory.Create(request.OFF_Id).SendSMSReturnLog(to, report?.Body ?? "") is int id && id != 0 ? id : null;
                    else if (fromAddresses.Count > 0)
                        MPL_Id = SendNotificationAsync(request.OFF_Id, delivery, (MET_MessageType)request.NOR_MET_Id, request.NOR_REP_Id_FreightBill, request.NOR_REP_Id_PackageLabel, to, report, fromAddresses[0], request.NOR_AttachFreightBill, request.NOR_AttachPackageLabels).GetAwaiter().GetResult();
                    else
                        MPL_Id = null;

                    if (MPL_Id != null)
                        _notificationsDataSource.SaveNotifactionLog(request.OFF_Id, (int)MPL_Id, request.NOR_MET_Id, request.NOR_REP_Id, request.NOR_DEL_Id,
                            trigger == NOG_NotificationTrigger.POD ? request.XXX_Id : 0,
                            trigger == NOG_NotificationTrigger.Status ? request.XXX_Id : 0,
                            trigger == NOG_NotificationTrigger.Damage ? request.XXX_Id : 0,
                            trigger == NOG_NotificationTrigger.QueryReply ? request.XXX_Id : 0,
                            request.NOR_Id, 0, 0, false, (int)NOS_NotificationStatus.Sent, to, null, null, null, null);
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        /// <summary>
        /// The message group whose reports a notification request uses: the customer reference's
        /// when the request goes to a reference, else the customer's, else the office's; 0 when none
        /// is set.
        /// </summary>
        public static int GetMEG_Id(Cyritia.Main.Order.Data.NotificationRequest request, Delivery delivery)
        {
            int MEG_Id = 0;
            if ((NOE_NotificationReceiver)request.NOR_NOE_Id is NOE_NotificationReceiver.Reference or NOE_NotificationReceiver.CustomerReference)
                MEG_Id = delivery.CustomerReference?.CRE_MEG_Id ?? 0;
            if (MEG_Id == 0)
                MEG_Id = delivery.Customer?.CUS_MEG_Id ?? 0;
            if (MEG_Id == 0)
                MEG_Id = delivery.Office?.OFF_MEG_Id ?? 0;
            return MEG_Id;
        }

        /// <summary>
        /// The notification type a message type is sent as (e-mail or SMS); null for message types
        /// that are no notifications.
        /// </summary>
        public static NOT_NotificationType? GetNotificationType(MET_MessageType MET_Id)
        {
            return MET_Id switch
            {
                MET_MessageType.NotificationEmail or MET_MessageType.PODEmail or MET_MessageType.HubNotificationEmail
                    or MET_MessageType.QuerySetNotificationEmail or MET_MessageType.PreNotificationDeliveryWindowEmail
                    or MET_MessageType.PreNotificationEstimatedEmail or MET_MessageType.PreNotificationChangeDateEmail
                    or MET_MessageType.DamageEmail or MET_MessageType.PreNotificationInfoEmail or MET_MessageType.RouteOptimizedEmail
                    or MET_MessageType.FirstScanEmail or MET_MessageType.FirstScanAtLastTerminalEmail
                    or MET_MessageType.DepartureScanOnLastTerminalEmail => NOT_NotificationType.Email,
                MET_MessageType.NotificationSMS or MET_MessageType.PODSMS or MET_MessageType.HubNotificationSMS
                    or MET_MessageType.QuerySetNotificationSMS or MET_MessageType.PreNotificationDeliveryWindowSMS
                    or MET_MessageType.PreNotificationEstimatedSMS or MET_MessageType.PreNotificationChangeDateSMS
                    or MET_MessageType.DamageSMS or MET_MessageType.PreNotificationInfoSMS or MET_MessageType.RouteOptimizedSMS
                    or MET_MessageType.FirstScanSMS or MET_MessageType.FirstScanAtLastTerminalSMS
                    or MET_MessageType.DepartureScanOnLastTerminalSMS => NOT_NotificationType.SMS,
                _ => null,
            };
        }

        /// <summary>
        /// The message type of a notification sent as the given type for the given trigger; status
        /// and other triggers use the general notification message. A type other than e-mail or SMS
        /// has no message type (0).
        /// </summary>
        public static MET_MessageType GetMessageType(NOT_NotificationType NOT_Id, NOG_NotificationTrigger NOG_Id)
        {
            if (NOT_Id is not (NOT_NotificationType.Email or NOT_NotificationType.SMS))
                return 0;
            bool sms = NOT_Id == NOT_NotificationType.SMS;
            return NOG_Id switch
            {
                NOG_NotificationTrigger.POD => sms ? MET_MessageType.PODSMS : MET_MessageType.PODEmail,
                NOG_NotificationTrigger.Damage => sms ? MET_MessageType.DamageSMS : MET_MessageType.DamageEmail,
                NOG_NotificationTrigger.QuerySet or NOG_NotificationTrigger.QueryReply => sms ? MET_MessageType.QuerySetNotificationSMS : MET_MessageType.QuerySetNotificationEmail,
                NOG_NotificationTrigger.Routed => sms ? MET_MessageType.RouteOptimizedSMS : MET_MessageType.RouteOptimizedEmail,
                NOG_NotificationTrigger.FirstScan => sms ? MET_MessageType.FirstScanSMS : MET_MessageType.FirstScanEmail,
                NOG_NotificationTrigger.LastTerminalScan => sms ? MET_MessageType.FirstScanAtLastTerminalSMS : MET_MessageType.FirstScanAtLastTerminalEmail,
                NOG_NotificationTrigger.DepartureScanOnLastTerminal => sms ? MET_MessageType.DepartureScanOnLastTerminalSMS : MET_MessageType.DepartureScanOnLastTerminalEmail,
                NOG_NotificationTrigger.OnEtaChange => sms ? MET_MessageType.PreNotificationEstimatedSMS : MET_MessageType.PreNotificationEstimatedEmail,
                _ => sms ? MET_MessageType.NotificationSMS : MET_MessageType.NotificationEmail,
            };
        }

        /// <summary>
        /// Splits a stored address list (separated by semicolons, commas or line breaks) into its
        /// addresses; an empty or missing list gives none. NOT_Id is the notification type the
        /// addresses are for.
        /// </summary>
        public static List<string> ParseAddresses(string addresses, int NOT_Id)
        {
            if (string.IsNullOrWhiteSpace(addresses))
            {
                return new List<string>();
            }
            return addresses.Split(new[] { ';', ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
        }
    }
}
