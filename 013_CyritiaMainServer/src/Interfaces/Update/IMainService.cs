/*
 * Declares the update and maintenance contract: database housekeeping such as backup, restore and
 * shrinking, and office and system configuration setters. It also covers binary program versions
 * and their files, daily-task scheduling and logs, and raw SQL execution. Most members report
 * their outcome as a bool, with LatestErrorMessage exposed as a separate read-only string. Binary
 * program files are addressed by a BDV_Id for the version and a BDF_Id for the file. ClearContent,
 * GetFileList and ConnectFileToVersion take the former; GetFile and ConnectFileToVersion take the
 * latter.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Interfaces.Update
{
    public interface IMainService : ISoaService
    {
        /// <summary>
        /// Getter only; the interface gives callers no way to set or clear it.
        /// </summary>
        string LatestErrorMessage { get; }
        bool EnsureShellCommandsAreTurnedOn();
        bool CmdShellDeleteFile(string fullpath);
        bool CmdShellCreateFolderIfNotExists(string folderpath);
        List<string> CmdShellListFiles(string folderpath);
        bool ShrinkTransactionLogFile();
        bool VerifyBackup(string name, string path);
        bool BackupDatabase(string name, string path, bool append, bool copyOnly);
        bool RestoreDatabase(string name, string path);
        /// <summary>
        /// Returns int?, so a caller must handle null as well as a size.
        /// </summary>
        int? GetTableSize(string tableName);
        bool RemoveForeignKeys(string tableName);
        bool RemoveNonClusteredIndicies(string tableName);
        bool DeleteOldBinaryVersion();

        bool RemoveDataToShrinkDatabase();

        DataSet GetSystemInformation();
        DataSet GetOffices();
        DataSet GetOfficeGuids(int OFF_Id);
        DataSet GetUpdateSatellites();
        bool AddUpdateServerKeepAlive();
        bool SetUpdateServerKeepAliveHandled();
        /// <summary>
        /// Takes the BMT_BinaryDataMessageType enum, whereas ISatellite.GetProgramInstallations
        /// filters by OFF_Id and computer name and returns a typed list.
        /// </summary>
        DataSet GetProgramInstallations(BMT_BinaryDataMessageType BMT_Id);
        DataSet GetBinaryDataMessageStatus(int BDM_Id);
        int CreateBinaryDataMessage(int BDM_BPI_Id, int BDM_BPI_Id_Target, BMT_BinaryDataMessageType BDM_BMT_Id);
        bool SetOfficeVersion(string OFF_ClientVersion);
        bool SetOfficeName(int OFF_Id, string OFF_Name);
        bool SetOfficeServers(int OFF_Id, string OFF_FileRetriever, string OFF_FileRetrieverPort, string OFF_MessageServer, string OFF_MessageServerPort, string OFF_MessageProxy);
        bool SetSystemServers(string SYS_FileRetriever, string SYS_FileRetrieverPort, string SYS_MessageServer, string SYS_MessageServerPort, string SYS_MessageProxy, string SYS_UpdateServer, string SYS_UpdateDownloadFolder, string SYS_FileStoragePath);

        bool SetAuthenticationProviders(string SYS_AzureAppRegistrationToken, string SYS_AzureTenantId, bool SYS_UseAzureAuthenticationProvider, bool SYS_UseCyritiaAuthenticationProvider);

        bool SetMailServer(int OFF_Id, string OFF_SMTPServer, string OFF_SMTPPort, string OFF_SMTPUsername, string OFF_SMTPPassword, bool OFF_SMTPEnableSSL, bool OFF_SMTPLog, string OFF_MsGraphTenantId, string OFF_MsGraphClientId, string OFF_MsGraphClientSecret, bool OFF_MsGraphUseDraftBeforeSending, bool OFF_MsGraphSaveSentMails);
        bool SetCompatibilityLevelFor2017DatabaseAndUpdateIndicies(string databaseName);
        bool RegisterAttachmentPoller(int OFF_Id, string dropFolder, string storageFolder, bool connectByFreightBill);
        string GetOfficeVersion();
        bool UpdateTerminology(string sql);
        DataSet GetDatabaseSpaceUsed(string databaseName);
        DataSet GetDatabaseInformation(string databaseName);
        DataSet GetDatabaseDiskInformation();
        string GetDatabaseVersion();
        string GetDatabaseEdition();
        DataSet GetBinaryDataPrograms();
        /// <summary>
        /// BDF_Size is passed separately from BDF_Data, so the interface itself does not tie it to
        /// BDF_Data.Length.
        /// </summary>
        int UploadFile(string BDF_FileName, int BDF_Size, DateTime BDF_Date, byte[] BDF_Data);
        int GetOrCreateVersion(BDP_BinaryDataProgram BDP_Id, string BDV_Version);
        bool ClearContent(int BDV_Id);
        bool ConnectFileToVersion(int BDF_Id, int BDV_Id, string Folder);
        BinaryDataVersion GetVersion(BDP_BinaryDataProgram BDP_Id, string BDV_Version);
        /// <summary>
        /// Takes BDP_Id as a plain int while GetVersion and GetOrCreateVersion take the
        /// BDP_BinaryDataProgram enum, so a caller holding the enum must cast it here.
        /// </summary>
        BinaryDataVersion GetLatestVersion(int BDP_Id);
        List<BinaryDataFileFileListFile> GetFileList(int BDV_Id);
        byte[] GetFile(int BDF_Id);
        DataSet GetProgramInformation(BDP_BinaryDataProgram BDP_Id);
        DataSet GetInstalledPrograms(string BPI_ComputerName);
        DataSet GetProgramServerInstallations(int OFF_Id, BDP_BinaryDataProgram BDP_Id);
        bool ShouldBackupOrDailyTasksBePerformedNow(bool backup, bool isCyritiaCloud);
        DataSet GetAutoGenerateTimes();
        /// <summary>
        /// Returns DateTime? rather than bool, so null is a possible outcome to handle.
        /// </summary>
        DateTime? SaveDailyTasksLog(bool SDL_Failed, bool SDL_Backup);
        bool SaveGenerateOrdersLog();
        bool RunDailyTasksStoredProcedure(string commandText);
        DataSet GetDispatchSnapshot(int OFF_Id);
        DataSet GetDispatchLog(int OFF_Id);
        DataSet GetInvoiceLog(int OFF_Id);
        DataSet GetActiveDevices(int OFF_Id);
        bool SaveLastLogIdSent(int OFF_Id, int DLO_Id);
        bool SaveLastInvoiceLogSent(int OFF_Id, DateTime INH_CreateDate);
        /// <summary>
        /// Thirteen parameters: OFF_Id, then four nullable triples of major, minor and build, in
        /// the order Xamarin, optional Xamarin, Android, optional Android.
        /// </summary>
        bool SetPDAClientVersionsK2(int OFF_Id, int? MajorXamarin, int? MinorXamarin, int? BuildXamarin, int? OptionalMajorXamarin, int? OptionalMinorXamarin, int? OptionalBuildXamarin, int? MajorAndroid, int? MinorAndroid, int? BuildAndroid, int? OptionalMajorAndroid, int? OptionalMinorAndroid, int? OptionalBuildAndroid);
        bool SetMapNGuideEnabled(int OFF_Id, bool routing, bool multiRouting);
        /// <summary>
        /// IsUpdateInProgress and LocalIsUpdateInProgress are two separate members, both without
        /// arguments; SetUpdateInProgress, below, takes OFF_Id and the SYS_UpdateInProgress value.
        /// </summary>
        bool IsUpdateInProgress();
        bool LocalIsUpdateInProgress();
        bool SetUpdateInProgress(int OFF_Id, bool SYS_UpdateInProgress);
        bool RunSql(string sql);
        /// <summary>
        /// Unlike RunSql, this returns an object scalar and takes a timeout.
        /// </summary>
        object RunSqlAndReturnScalarRollbacked(string sql, int timeout);
    }
}
