/*
 * Writes one log record of a proxied message (sender, receiver, subject, body, attachment flag,
 * result and error text) through k2_mpl_add_log. It returns the procedure's scalar result as an
 * int. Several document, print and email access objects are allowed to call it, as its attributes
 * list.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Server
{
    /// <summary>
    /// Definuje přístup k záznamům pro proxy server pro zprávy
    /// </summary>
    public class MessageProxyLog : IMessageProxyLog, IDatabaseAccesssProperty
    {
        #region Access
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public MessageProxyLog(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        #endregion

        [MethodAccess(AOB_AccessObject.CommunicationProxy_Messages, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.DocumentPrintOut, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Document, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.DocumentMultiPrint, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Email, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Email_Email_Action, ACL_AccessLevel.Create)]
        public int AddLog(int OFF_Id, string MPL_Sender, string MPL_Receiver, string MPL_Subject,
            string MPL_Body, bool MPL_HasAttachments, bool MPL_ResultOk, string MPL_ErrorMessage)
        {
            // The unboxing cast throws if the scalar is null or is not a boxed int. MPL_Body and
            // MPL_ErrorMessage are passed under names ending in "=Text", and the database access
            // helper interprets that suffix.
            return (int)_databaseAccess.ExecuteScalar("k2_mpl_add_log",
                "OFF_Id", OFF_Id,
                "MPL_Sender", MPL_Sender,
                "MPL_Receiver", MPL_Receiver,
                "MPL_Subject", MPL_Subject,
                "MPL_Body=Text", MPL_Body,
                "MPL_HasAttachments", MPL_HasAttachments,
                "MPL_ResultOk", MPL_ResultOk,
                "MPL_ErrorMessage=Text", MPL_ErrorMessage);
        }
    }
}
