/*
 * Handles notifications tied to query replies. HandleNotificationsByQueryReply calls the base
 * HandleNotifications with the QueryReply trigger. SendOperatorEmailAlert mails a completion
 * report, with an optional freight bill PDF, to each address in the query set's notify list.
 * GetFreightBill chooses the report id and renders the attachment once for all recipients.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageSenders;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Report;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class QuerySetNotification : NotificationBase
    {
        public bool HandleNotificationsByQueryReply(int OFF_Id, int QUR_Id)
        {
            // Passes 0 for the delivery id and QUR_Id as the third argument.
            return HandleNotifications(OFF_Id, 0, QUR_Id, NOG_NotificationTrigger.QueryReply);
        }

        /// <summary>
        /// Sends an email message when a querySet is complete.
        /// </summary>
        public bool SendOperatorEmailAlert(int OFF_Id, QueryReply qur)
        {
            // Any exception, including one from the report or PDF lookup, is logged and turned
            // into false.
            try
            {
                // A missing query set or an empty notify address means there is nothing to send,
                // and that counts as success.
                if (string.IsNullOrEmpty(qur.QuerySet?.QUS_NotifyEmailOnComplete))
                    return true;

                List<string> senderAddresses = GetDeliveryRegionEmailOrOfficeEmail(qur.Delivery);
                if (senderAddresses.Count == 0)
                {
                    _cyritiaLogger.LogInformation("Cyritia.Main.Order.DispatchV2.Notification.QuerySetNotification:SendEmailAlert Cannot send EmailAlert without sender address.");
                    return false;
                }

                TextReport factory = _textReportFactory.Create();
                TextReportReport textReport = factory.GetReport(OFF_Id, _cache.OfficeReports.GetReport(OFF_Id, ROB_ReportObject.QuerySetCompleteEmailAlert), qur.Delivery);
                // Built once before the loop, so the same attachment object is added to every
                // message.
                MailMessageAttachment freightBillAttachment = GetFreightBill(qur);

                foreach (string to in ParseAddresses(qur.QuerySet?.QUS_NotifyEmailOnComplete, 1))
                {
                    MailMessage mailMessage = _mailMessageFactory.Create();
                    mailMessage.From = senderAddresses[0];
                    mailMessage.To = to;
                    // When the report is missing, subject and body fall back to a fixed text so
                    // the mail still goes out.
                    mailMessage.Subject = textReport?.Header ?? "QuerySet Complete (report missing)";
                    mailMessage.Body = textReport?.Body ?? "QuerySet Complete (report missing)";
                    mailMessage.IsBodyHtml = false;

                    if (freightBillAttachment != null)
                        mailMessage.Attachments.Add(freightBillAttachment);

                    // Sends synchronously. The first failed send returns false at once, so later
                    // addresses get no mail while earlier ones have already been sent.
                    var sendResult = _mailSender.SendMailMessage(OFF_Id, mailMessage);
                    if (!sendResult.ResultOk)
                        return false;
                }

                return true;
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return false;
            }
        }

        /// <summary>
        /// Uses the query set's freight bill report id, falling back to the delivery's checklist
        /// report when the query set is null or its id is 0. For example, QUS_REP_Id_FreightBill 0
        /// with REP_Id_FreightBillChecklist 12 renders report 12. A null PDF yields no attachment,
        /// and the file is named after the delivery, e.g. 4711.pdf for DEL_Id 4711.
        /// </summary>
        private static MailMessageAttachment GetFreightBill(QueryReply qur)
        {
            int freightBillReportId = qur.QuerySet?.QUS_REP_Id_FreightBill ?? 0;
            if (freightBillReportId == 0)
                freightBillReportId = qur.Delivery.REP_Id_FreightBillChecklist;

            byte[] freightBillPdf = qur.Delivery.GetFreightBillPdfByteArray(freightBillReportId);
            if (freightBillPdf == null)
                return null;

            return new MailMessageAttachment
            {
                AttachmentData = freightBillPdf,
                AttachmentName = qur.Delivery.DEL_Id.ToString() + ".pdf"
            };
        }

        public QuerySetNotification(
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
            : base(mailMessageFactory, sMSSenderFactory, notificationDataFactory, manualNotificationFeedbackReportFactory, textReportFactory, dataOrderDeliveryFactory, messageGroupDataSource, notificationsDataSource, cyritiaLogger, shipmentAction, mailSender, cache, globalData, notificationRequestQueueSender)
        {
        }
    }
}
