/*
 * One email attachment: its file name and raw content bytes.
 */
namespace Cyritia.Main.Utility;

public class MailMessageAttachment
{
    public string AttachmentName { get; set; }

    public byte[] AttachmentData { get; set; }
}
