/*
 * Sends one message log entry to the server as a REST call to "/MessageProxyLog/AddLog/", passing
 * every argument unchanged in a parameter object and returning the integer the server replies
 * with.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Server.Interfaces;

using Cyritia.Main.Model;
namespace Cyritia.Main.ServerProxy;

public class MessageProxyLog : IMessageProxyLog
{
    private readonly ICallerBase _callerBase;
    public MessageProxyLog(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public int AddLog(int OFF_Id, string? MPL_Sender, string? MPL_Receiver, string? MPL_Subject, string? MPL_Body, bool MPL_HasAttachments, bool MPL_ResultOk, string? MPL_ErrorMessage)
    {
        // Both outcome flags and the error text are sent together, so a failed send is logged with
        // its error message.
        return _callerBase.RestCall<int>("/MessageProxyLog/AddLog/", new MessageProxyLogAddLogParameter() { OFF_Id = OFF_Id, MPL_Sender = MPL_Sender, MPL_Receiver = MPL_Receiver, MPL_Subject = MPL_Subject, MPL_Body = MPL_Body, MPL_HasAttachments = MPL_HasAttachments, MPL_ResultOk = MPL_ResultOk, MPL_ErrorMessage = MPL_ErrorMessage });
    }
}
