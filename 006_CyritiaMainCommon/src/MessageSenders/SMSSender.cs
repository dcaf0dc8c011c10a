/*
 * Sends one text message for an office, either through an HTTP sender or as an email to an SMS
 * gateway. Each send reads the office from the cache by OFF_Id, and the office's OFF_UseHttpSMS
 * flag picks the channel. SendSMS reports success as a bool, while SendSMSReturnLog returns a log
 * id or 0. Exceptions are logged and turned into the failure value.
 */
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders;

public class SMSSender
{
    protected readonly IPixieHttpSenderFactory _httpSenderFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly IMailSender _mailSender;
    protected readonly ICache _cache;
    protected readonly INotifications _notificationsDataSource;

    /// <summary>
    /// Settable office id. Each send looks the office up again with the current value, so changing
    /// it redirects later sends.
    /// </summary>
    public int OFF_Id { get; set; }

    public SMSSender(IPixieHttpSenderFactory httpSenderFactory, INotifications notificationsDataSource, ICyritiaLogger cyritiaLogger, IMailSender mailSender, ICache cache, int OFF_Id)
    {
        _httpSenderFactory = httpSenderFactory;
        _notificationsDataSource = notificationsDataSource;
        _cyritiaLogger = cyritiaLogger;
        _mailSender = mailSender;
        _cache = cache;
        this.OFF_Id = OFF_Id;
    }

    public bool SendSMS(string phoneNumber, string message)
    {
        try
        {
            var office = _cache.Offices.GetSingle(OFF_Id);
            var offName = office.OFF_Name;
            var offSMSPassword = office.OFF_SMSPassword;
            var emailAddress = office.OFF_EmailAddress;
            var useHttpSMS = office.OFF_UseHttpSMS;
            var useMigratedPixie = office.OFF_UseMigratedPixie;

            if (useHttpSMS)
            {
                var httpClient = _httpSenderFactory.Create(OFF_Id);
                // The second argument joins the office name and SMS password with a space; for
                // example, name North and password abc give North abc.
                var httpResponse = httpClient.SendHttpMessage(phoneNumber, offName + " " + offSMSPassword, message);

                return httpResponse.ResultOk;
            }

            // On the mail path, the phone number becomes the local part of a gateway address whose
            // domain depends on OFF_UseMigratedPixie, and the same name-and-password string goes
            // in the fourth argument.
            var mailResponse = _mailSender.SendMailMessage(OFF_Id, emailAddress, (useMigratedPixie ? phoneNumber + "@emailsms.se" : phoneNumber + "@pixie.se"), offName + " " + offSMSPassword, message, "",
                isBodyHtml: false);

            return mailResponse.ResultOk;
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
            return false;
        }
    }

    /// <summary>
    /// Returns the MPL_Id from the sender's response on success and 0 otherwise. smsSendTime is
    /// forwarded only on the HTTP path, so mail sends ignore it.
    /// </summary>
    public int SendSMSReturnLog(string phoneNumber, string message, DateTime? smsSendTime = null)
    {
        try
        {
            var office = _cache.Offices.GetSingle(OFF_Id);
            var offName = office.OFF_Name;
            var offSMSPassword = office.OFF_SMSPassword;
            var emailAddress = office.OFF_EmailAddress;
            var useHttpSMS = office.OFF_UseHttpSMS;
            var useMigratedPixie = office.OFF_UseMigratedPixie;

            if (useHttpSMS)
            {
                var httpClient = _httpSenderFactory.Create(OFF_Id);
                var httpResponse = httpClient.SendHttpMessage(phoneNumber, offName + " " + offSMSPassword, message, smsSendTime);

                return httpResponse.ResultOk ? httpResponse.MPL_Id : default;
            }

            var mailResponse = _mailSender.SendMailMessage(OFF_Id, emailAddress, (useMigratedPixie ? phoneNumber + "@emailsms.se" : phoneNumber + "@pixie.se"), offName + " " + offSMSPassword, message, "",
                isBodyHtml: false);

            if (mailResponse.ResultOk)
                return mailResponse.MPL_Id;
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
        }

        return default;
    }
}
