/*
 * Declares the broad maintenance surface of the server proxy. It covers shell file commands,
 * backup, restore and shrink operations, and system and office configuration setters. It also
 * covers binary program versions and files, daily task logs, dispatch and invoice logs, device
 * versions, update-in-progress flags and raw SQL execution. Most calls return bool or an untyped
 * DataSet, and several setters take no OFF_Id. The interface imposes no call order, so any
 * sequence such as creating a version before connecting files to it is up to callers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.ServerProxy.Interfaces.Update
{
    public interface IMainService
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// The CmdShell members take paths as plain strings, and CmdShellListFiles returns the
        /// entries as a List of string.
        /// </summary>
        bool EnsureShellCommandsAreTurnedOn();
        bool CmdShellDeleteFile(string fullpath);
        bool CmdShellCreateFolderIfNotExists(string folderpath);
        List<string> CmdShellListFiles(string folderpath);
        bool ShrinkTransactionLogFile();
        bool VerifyBackup(string name, string path);
        bool BackupDatabase(string name, string path, bool append, bool copyOnly);
        bool RestoreDatabase(string name, string path);
        /// <summary>
        /// GetTableSize returns int?, so callers must handle a null result.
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
        /// GetProgramInstallations and CreateBinaryDataMessage take BMT_BinaryDataMessageType
        /// values rather than plain ints.
        /// </summary>
        DataSet GetProgramInstallations(BMT_BinaryDataMessageType BMT_Id);
        DataSet GetBinaryDataMessageStatus(int BDM_Id);
        /// <summary>
        /// BDM_BPI_Id_Target is nullable while BDM_BPI_Id is not, and the call returns an int.
        /// </summary>
        int CreateBinaryDataMessage(int BDM_BPI_Id, int? BDM_BPI_Id_Target, BMT_BinaryDataMessageType BDM_BMT_Id);
        /// <summary>
        /// SetOfficeVersion takes no OFF_Id, unlike SetOfficeName and SetOfficeServers just below.
        /// SetSystemServers likewise takes only strings.
        /// </summary>
        bool SetOfficeVersion(string OFF_ClientVersion);
        bool SetOfficeName(int OFF_Id, string OFF_Name);
        bool SetOfficeServers(int OFF_Id, string OFF_FileRetriever, string OFF_FileRetrieverPort, string OFF_MessageServer, string OFF_MessageServerPort, string OFF_MessageProxy);
        bool SetSystemServers(string SYS_FileRetriever, string SYS_FileRetrieverPort, string SYS_MessageServer, string SYS_MessageServerPort, string SYS_MessageProxy, string SYS_UpdateServer, string SYS_UpdateDownloadFolder);
        bool SetMailServer(int OFF_Id, string OFF_SMTPServer, string OFF_SMTPPort, string OFF_SMTPUsername, string OFF_SMTPPassword, bool OFF_SMTPEnableSSL, bool OFF_SMTPLog);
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
        /// UploadFile takes the whole file as a byte array along with its name, size and date, and
        /// returns an int. Its int result has the same type as the BDF_Id taken by
        /// ConnectFileToVersion and GetFile.
        /// </summary>
        int UploadFile(string BDF_FileName, int BDF_Size, DateTime BDF_Date, byte[] BDF_Data);
        /// <summary>
        /// GetOrCreateVersion and GetVersion take a BDP_BinaryDataProgram value and a version
        /// string, while GetLatestVersion takes BDP_Id as a plain int.
        /// </summary>
        int GetOrCreateVersion(BDP_BinaryDataProgram BDP_Id, string BDV_Version);
        bool ClearContent(int BDV_Id);
        bool ConnectFileToVersion(int BDF_Id, int BDV_Id, string Folder);
        BinaryDataVersion GetVersion(BDP_BinaryDataProgram BDP_Id, string BDV_Version);
        BinaryDataVersion GetLatestVersion(int BDP_Id);
        List<BinaryDataFileFileListFile> GetFileList(int BDV_Id);
        byte[] GetFile(int BDF_Id);
        DataSet GetProgramInformation(BDP_BinaryDataProgram BDP_Id);
        DataSet GetInstalledPrograms(string BPI_ComputerName);
        DataSet GetProgramServerInstallations(int OFF_Id, BDP_BinaryDataProgram BDP_Id);
        DataSet GetDailyTasksTimeAndPerformedToday();
        bool BackupOrDailyTasksPerformNow(bool backup);
        DataSet GetAutoGenerateTimes();
        /// <summary>
        /// SaveDailyTasksLog returns a nullable DateTime, so callers must handle null.
        /// </summary>
        DateTime? SaveDailyTasksLog(bool SDL_Failed, bool SDL_Backup);
        bool SaveGenerateOrdersLog();
        bool RunDailyTasksStoredProcedure(string commandText);
        DataSet GetDispatchSnapshot(int OFF_Id);
        DataSet GetDispatchLog(int OFF_Id);
        DataSet GetInvoiceLog(int OFF_Id);
        DataSet GetActiveDevices(int OFF_Id);
        bool SaveLastLogIdSent(int OFF_Id, int DLO_Id);
        /// <summary>
        /// SaveLastInvoiceLogSent stores a DateTime where SaveLastLogIdSent takes an int id.
        /// </summary>
        bool SaveLastInvoiceLogSent(int OFF_Id, DateTime INH_CreateDate);
        /// <summary>
        /// Takes twelve nullable version parts: major, minor and build, then optional major, minor
        /// and build, first for Windows and then for Android, all passed by position.
        /// </summary>
        bool SetPDAClientVersionsK2(int OFF_Id, int? MajorWindows, int? MinorWindows, int? BuildWindows, int? OptionalMajorWindows, int? OptionalMinorWindows, int? OptionalBuildWindows, int? MajorAndroid, int? MinorAndroid, int? BuildAndroid, int? OptionalMajorAndroid, int? OptionalMinorAndroid, int? OptionalBuildAndroid);
        bool SetMapNGuideEnabled(int OFF_Id, bool routing, bool multiRouting);
        /// <summary>
        /// IsUpdateInProgress and LocalIsUpdateInProgress have identical signatures, taking nothing
        /// and returning bool.
        /// </summary>
        bool IsUpdateInProgress();
        bool LocalIsUpdateInProgress();
        bool SetUpdateInProgress(int OFF_Id, bool SYS_UpdateInProgress);
        /// <summary>
        /// RunSql returns only a bool. RunSqlAndReturnScalar returns object, so callers must cast
        /// the result, and its timeout int has no unit stated in the signature.
        /// </summary>
        bool RunSql(string sql);
        object RunSqlAndReturnScalar(string sql, int timeout);
    }
}
