/*
 * Holds what is needed to send one email: SMTP server settings, Microsoft Graph tenant and client
 * credentials, sender, recipient, subject, body and in-memory attachments. Attachments are stored
 * as a name plus a byte array, either given directly or read from disk. The logger is used only to
 * record file read failures and comes from the constructor, as MailMessageFactory.Create supplies
 * it.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.IO;
using System.Text.Json;

namespace Cyritia.Main.Utility;

public class MailMessage
{
    protected readonly ICyritiaLogger _cyritiaLogger;

    public MailMessage()
    {
    }

    public MailMessage(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public string SmtpServer { get; set; }

    public int? SmtpPort { get; set; }

    public string SmtpUsername { get; set; }

    public string SmtpPassword { get; set; }

    public bool SmtpUseSSL { get; set; }

    public string MsGraphTenantId { get; set; }

    public string MsGraphClientId { get; set; }

    public string MsGraphClientSecret { get; set; }

    public List<MailMessageAttachment> Attachments { get; set; } = new();

    public string From { get; set; }

    public string To { get; set; }

    public string Subject { get; set; }

    public string Body { get; set; }

    public bool IsBodyHtml { get; set; }

    public bool? UseDraftBeforeSending { get; set; }

    public bool? SaveSentEmails { get; set; }

    public bool AddAttachment(string name, byte[] data)
    {
        Attachments.Add(new MailMessageAttachment{ AttachmentData = data, AttachmentName = name });
        return true;
    }

    /// <summary>
    /// Uses only the file name part of path as the attachment name and reads the whole file into
    /// memory; any exception, such as a missing file, is logged and yields false with nothing
    /// added.
    /// </summary>
    public bool LoadAttachment(string path)
    {
        try
        {
            string FilName = Path.GetFileName(path);
            byte[] FilData = File.ReadAllBytes(path);
            return AddAttachment(FilName, FilData);
        }
        catch (Exception e)
        {
            _cyritiaLogger.LogError(e);
            return false;
        }
    }
}
