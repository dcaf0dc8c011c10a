/*
 * Declares one log write for a message with its sender, receiver, subject, body, attachment and
 * result flags, and error text. It returns an int.
 */
namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface IMessageProxyLog
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        int AddLog(int OFF_Id, string MPL_Sender, string MPL_Receiver, string MPL_Subject, string MPL_Body, bool MPL_HasAttachments, bool MPL_ResultOk, string MPL_ErrorMessage);
    }
}
