/*
 * Declares per-user dock layout storage, with read, save and delete each keyed by OFF_Id and
 * USR_Id.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface ISettings
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetDockSettings(int OFF_Id, int USR_Id);
        /// <summary>
        /// Takes a string setting, an untyped object and two separate dock layout strings.
        /// </summary>
        bool SaveDockSettings(int OFF_Id, int USR_Id, string USD_Setting, object USD_Object, string USD_AvalonDock, string USD_TelerikDock);
        bool DeleteDockSettings(int OFF_Id, int USR_Id);
    }
}
