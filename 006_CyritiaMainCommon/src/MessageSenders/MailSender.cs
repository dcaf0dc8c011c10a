/*
 * Sends e-mail by posting a fully built message as JSON to a message proxy service. The string
 * overload assembles a message and passes it to the message overload. That overload copies the
 * office's SMTP and Microsoft Graph settings from the cache onto a fresh message, along with
 * sender, recipients, subject, body and attachments. The proxy's JSON reply becomes the result,
 * and when the office has SMTP logging enabled each outcome is written to the message proxy log.
 * Failures during sending come back as MailMessageResponse values with an error type instead of as
 * exceptions.
 */
using Newtonsoft.Json;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace Cyritia.Main.Common.MessageSenders
{
    public class MailSender : IMailSender
    {
        #region Injected

        protected readonly IMailMessageFactory _mailMessageFactory;
        protected readonly IMessageProxyLog _serverMessageProxyLog;
        protected readonly ICache _cache;
        private readonly IMessageProxySettings _messageProxySettings;

        #endregion

        #region Constructor

        public MailSender(IMailMessageFactory mailMessageFactory, IMessageProxyLog serverMessageProxyLog, ICache cache, IMessageProxySettings messageProxySettings)
        {
            _mailMessageFactory = mailMessageFactory;
            _serverMessageProxyLog = serverMessageProxyLog;
            _cache = cache;
            _messageProxySettings = messageProxySettings;
        }

        #endregion

        #region IMailSender Members

        /// <summary>
        /// An empty attachmentPath means no attachment; any exception while building the message
        /// returns a Technical error response.
        /// </summary>
        public MailMessageResponse SendMailMessage(int OFF_Id, string from, string to, string subject, string body, string? attachmentPath, bool isBodyHtml)
        {
            try
            {
                MailMessage msg = _mailMessageFactory.Create();
                msg.From = from;
                msg.To = to;
                msg.Subject = subject;
                msg.Body = body;
                msg.IsBodyHtml = isBodyHtml;
                if (attachmentPath != "")
                {
                    msg.LoadAttachment(attachmentPath);
                }

                return SendMailMessage(OFF_Id, msg);
            }
            catch (Exception ex)
            {
                return new MailMessageResponse() { ResultOk = false, ErrorMessage = ex.ToString(), ErrorType = MailMessageResponse.ErrorTypes.Technical };
            }
        }
        public MailMessageResponse SendMailMessage(int OFF_Id, MailMessage msg)
        {

            // The office is read before the try block so the catch block can check its logging
            // flag; a failed lookup here is not caught.
            Office office = _cache.Offices.GetSingle(OFF_Id);
            var responseText = "";
            try
            {
                MailMessage mail = _mailMessageFactory.Create();
                mail.SmtpServer = office.OFF_SMTPServer;
                // Port 25 is used when the office has no SMTP port set.
                mail.SmtpPort = office.OFF_SMTPPort ?? 25;
                mail.SmtpUsername = office.OFF_SMTPUsername;
                mail.SmtpPassword = office.OFF_SMTPPassword;
                mail.SmtpUseSSL = office.OFF_SMTPEnableSSL;

                mail.MsGraphTenantId = office.OFF_MsGraphTenantId;
                mail.MsGraphClientId = office.OFF_MsGraphClientId;
                // The stored client secret is decrypted with the system GUID string and the office
                // GUID bytes; an empty secret stays empty.
                mail.MsGraphClientSecret = !string.IsNullOrEmpty(office.OFF_MsGraphClientSecret) ? Encryption.DecryptStringAES(office.OFF_MsGraphClientSecret, office.SYS_Guid.ToString(), office.OFF_Guid.ToByteArray()) : string.Empty;
                mail.UseDraftBeforeSending = office.OFF_MsGraphUseDraftBeforeSending;
                mail.SaveSentEmails = office.OFF_MsGraphSaveSentMails;

                mail.From = msg.From;
                mail.To = msg.To;
                // Line breaks become spaces, so "Invoice\r\n42" becomes "Invoice  42" and the
                // subject stays on one header line.
                mail.Subject = msg.Subject.Replace('\r', ' ').Replace('\n', ' ');
                mail.Body = msg.Body;
                mail.IsBodyHtml = msg.IsBodyHtml;
                // Attachments are copied into new objects that share the original data and names.
                List<MailMessageAttachment> attachments = new List<MailMessageAttachment>();
                foreach (MailMessageAttachment attachment in msg.Attachments)
                {
                    attachments.Add(new MailMessageAttachment() { AttachmentData = attachment.AttachmentData, AttachmentName = attachment.AttachmentName });
                }
                mail.Attachments = attachments;


                // The proxy base address gets "/SendMailMessage" appended.
                string serverUrl = ProperBaseUrl.GetProperBaseUrl(_messageProxySettings.MessageProxy, null, "MessageProxy") + "/SendMailMessage";
                string param = JsonConvert.SerializeObject(mail);

                // Calling server to send mail

                using (HttpClient httpClient = new HttpClient())
                {
                    using (StringContent httpContent = new StringContent(param, Encoding.UTF8, "application/json"))
                    {
                        // The call blocks on .Result, so this method waits for the proxy's reply.
                        using (HttpResponseMessage response = httpClient.PostAsync(serverUrl, httpContent).Result)
                        {
                            var responseApi = response.Content.ReadAsStringAsync().Result;
                            // The raw reply is kept so the catch block can append it to the error
                            // text.
                            responseText = responseApi;

                            MailMessageResponse result = JsonConvert.DeserializeObject<MailMessageResponse>(responseApi);
                            // A reply that is not valid JSON or has a non-success status becomes a
                            // TechnicalSmtp error that includes the HTTP response summary and any
                            // message from the proxy.
                            if (result == null || response.IsSuccessStatusCode == false)
                            {
                                string errorMessage = (result?.ErrorMessage == null) ? response.ToString() : response.ToString() + Environment.NewLine + result.ErrorMessage;
                                result = new MailMessageResponse() { ResultOk = false, ErrorMessage = errorMessage, ErrorType = MailMessageResponse.ErrorTypes.TechnicalSmtp };
                            }

                            // Logging happens only when the office flag is true, and the new log
                            // id is stored on the result.
                            if (office.OFF_SMTPLog == true)
                            {
                                result.MPL_Id = _serverMessageProxyLog.AddLog(OFF_Id, msg.From, msg.To, msg.Subject, msg.Body, msg.Attachments.Count > 0, result.ResultOk, result.ErrorMessage);
                            }

                            return result;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error text holds the exception and any raw reply already received.
                MailMessageResponse result = new MailMessageResponse() { ResultOk = false, ErrorMessage = ex + Environment.NewLine + responseText, ErrorType = MailMessageResponse.ErrorTypes.Technical };

                if (office.OFF_SMTPLog == true)
                {
                    // The log entry is written, but its id is not placed on the failure result.
                    _serverMessageProxyLog.AddLog(OFF_Id, msg.From, msg.To, msg.Subject, msg.Body, msg.Attachments.Count > 0, result.ResultOk, result.ErrorMessage);
                }

                return result;
            }
        }

        #endregion

    }
}
