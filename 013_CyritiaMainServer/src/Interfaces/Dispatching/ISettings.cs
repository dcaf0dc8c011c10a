/*
 * Declares get, save and delete of dock settings for each office and user. The save takes the
 * setting both as strings and as an object.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

public interface ISettings
{
    DataSet GetDockSettings(int OFF_Id, int USR_Id);
    bool SaveDockSettings(int OFF_Id, int USR_Id, string USD_Setting, object USD_Object, string USD_AvalonDock, string USD_TelerikDock);
    bool DeleteDockSettings(int OFF_Id, int USR_Id);
}
