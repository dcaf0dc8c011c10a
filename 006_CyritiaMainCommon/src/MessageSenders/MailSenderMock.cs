using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Cyritia.Main.Common.MessageSenders
{
    public class MailSenderMock : IMailSender
    {
        #region Members

        /// <summary>
        /// Keeps the read-then-write update of a recipient's count from overlapping between
        /// threads.
        /// </summary>
        private readonly Lock _lock = new();

        #endregion

        #region Injected

        protected readonly IMailMessageFactory _mailMessageFactory;

        #endregion

        public ConcurrentDictionary<string, int> TestMailsSent { get; }

        #region Public Properties

        public List<MailMessage> SentMessages { get; } = new List<MailMessage>();

        #endregion

        #region Constructor

        public MailSenderMock(IMailMessageFactory? mailMessageFactory = null)
        {
            // Without an injected factory, one is built with the common default logger.
            _mailMessageFactory = mailMessageFactory ?? new MailMessageFactory(CyritiaLoggerCommon.Default);
            TestMailsSent = new ConcurrentDictionary<string, int>();
        }

        #endregion

        #region IMailSender Members

        public MailMessageResponse SendMailMessage(int OFF_Id, string from, string to, string subject, string body, string attachmentPath, bool isBodyHtml)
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

            // The office id is dropped and 0 is passed, since the mock uses no office settings.
            return SendMailMessage(0, msg);
        }
        public MailMessageResponse SendMailMessage(int OFF_Id, MailMessage msg)
        {
            // The message is added outside the lock.
            SentMessages.Add(msg);

            using (_lock.EnterScope())
            {
                // Counts are keyed by the To string as given, so the first message to an address
                // stores 1 and the second stores 2.
                if (TestMailsSent.TryGetValue(msg.To, out int numberOfTestMessages))
                {
                    TestMailsSent[msg.To] = numberOfTestMessages += 1;
                }
                else
                {
                    TestMailsSent[msg.To] = 1;
                }
            }

            return new MailMessageResponse() { MPL_Id = 0, ResultOk = true, ErrorType = MailMessageResponse.ErrorTypes.None };
        }
        #endregion

        #region Public methods


        public int GetExistingMessages(string email)
        {
            // An address with no recorded messages returns 0.
            if (!TestMailsSent.TryGetValue(email, out int numberOfTestMessages))
                return 0;

            return numberOfTestMessages;
        }

        public void ResetExistingMessages(string email)
        {
            if (TestMailsSent.TryGetValue(email, out int existingMessages))
            {
                // TryUpdate sets 0 only if the count has not changed since it was read; the
                // address stays in the dictionary, while ResetAllExistingMessages removes every
                // address.
                TestMailsSent.TryUpdate(email, 0, existingMessages);
            }
        }

        public void ResetAllExistingMessages()
        {
            TestMailsSent.Clear();
        }

        #endregion
    }

    public class MailSenderMockFactory : IMailSenderMockFactory
    {
        /// <summary>
        /// Lazy delays resolving the message factory until the first Create call.
        /// </summary>
        private readonly Lazy<IMailMessageFactory> _mailMessageFactory;

        public MailSenderMockFactory(Lazy<IMailMessageFactory> mailMessageFactory)
        {
            _mailMessageFactory = mailMessageFactory;
        }

        public MailSenderMock Create()
        {
            return new MailSenderMock(_mailMessageFactory.Value);
        }
    }
}
