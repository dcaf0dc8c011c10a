/*
 * Manages system settings records of an office, plus global reads of the time zone id and SQL
 * Server kind, and the update server settings.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface ISystemSettings
    {
        SystemSetting GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int SYS_Id, bool SYS_Active);
        bool CheckDelete(int OFF_Id, int SYS_Id);
        bool Delete(int OFF_Id, int SYS_Id);
        bool ChangeOrder(int OFF_Id, int SYS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<SystemSetting> Search(int OFF_Id, bool activeOnly);
        /// <summary>
        /// Takes only OFF_Id, while CheckDelete and Delete also take a SYS_Id.
        /// </summary>
        SystemSetting GetSingle(int OFF_Id);
        /// <summary>
        /// Neither this nor IsAzureSQLServer takes any argument.
        /// </summary>
        string GetTimeZoneId();
        bool IsAzureSQLServer();
        void Save(SystemSetting mod);
        /// <summary>
        /// Takes no OFF_Id, only the server and download folder strings.
        /// </summary>
        bool SetUpdateServerAndDownloadFolder(string SYS_UpdateServer, string SYS_UpdateDownloadFolder);
    }
}
