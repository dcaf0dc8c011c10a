/*
 * Declares adding one message log entry and returning an int. The entry holds the sender,
 * receiver, subject, body, attachment and result flags, and the error text.
 */
namespace Cyritia.Main.Server.Interfaces;

public interface IMessageProxyLog
{
    int AddLog(int OFF_Id, string MPL_Sender, string MPL_Receiver, string MPL_Subject, string MPL_Body, bool MPL_HasAttachments, bool MPL_ResultOk, string MPL_ErrorMessage);
}
