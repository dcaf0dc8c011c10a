/*
 * Holds two nullable strings, SYS_UpdateServer and SYS_UpdateDownloadFolder, and either one may
 * stay null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class SystemSettingsSetUpdateServerAndDownloadFolderParameter
    {
        public string? SYS_UpdateServer {  get; set; }
        public string? SYS_UpdateDownloadFolder { get; set; }
    }
}
