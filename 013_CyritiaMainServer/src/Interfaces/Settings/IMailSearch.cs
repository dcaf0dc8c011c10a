using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares a MessageProxyLog search for an OFF_Id, filtered by time range, sender, receiver,
/// contained text and an errors-only flag.
/// </summary>
public interface IMailSearch
{
    List<Model.MessageProxyLog> Search(int OFF_Id, DateTime from, DateTime to, string MPL_Sender, string MPL_Receiver,
        string contains, bool errorsOnly);
}
