/*
 * Forwards update-service operations to a remote endpoint. Each method copies its arguments into a
 * parameter object of its own type and hands it to the injected caller's RestCall along with a
 * route under "/UpdateMainService/" that ends in the method's name. It returns that call's result
 * typed as the method's return type. The class keeps no state apart from the caller reference, so
 * nothing on this side enforces an order between calls. No method catches anything, so any
 * exception RestCall throws reaches the code that called this class unchanged.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Parameters.Update;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Server.Interfaces.Update;


namespace Cyritia.Main.ServerProxy.Update
{
    /// <summary>
    /// Implements IMainService as a thin forwarder. It adds no validation, caching or retry, so
    /// every argument, null strings included, is sent as given, and the reply is returned without
    /// inspection.
    /// </summary>
    public class MainService : IMainService
    {
        /// <summary>
        /// The only collaborator, shared by every method and assigned once in the constructor. The
        /// constructor does not check it for null, so a null caller shows up only as a
        /// NullReferenceException on the first method call.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public MainService(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The server keeps its error text to itself, so over REST there is none.
        /// </summary>
        public string LatestErrorMessage => null;

        /// <summary>
        /// Even with no arguments, a fresh empty parameter instance is sent, so each route always
        /// receives a body of its own parameter type. Every parameterless method below follows the
        /// same pattern.
        /// </summary>
        public bool EnsureShellCommandsAreTurnedOn()
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/EnsureShellCommandsAreTurnedOn/",
            new MainServiceEnsureShellCommandsAreTurnedOnParameter());
        }

        /// <summary>
        /// The route string and the parameter type are paired by hand. A typo in the route compiles
        /// fine and only fails when the call is made, so keep the route and the parameter type in
        /// step when renaming.
        /// </summary>
        public bool CmdShellDeleteFile(string fullpath)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/CmdShellDeleteFile/",
            new MainServiceCmdShellDeleteFileParameter{
            fullpath = fullpath});
        }

        public bool CmdShellCreateFolderIfNotExists(string folderpath)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/CmdShellCreateFolderIfNotExists/",
            new MainServiceCmdShellCreateFolderIfNotExistsParameter{
            folderpath = folderpath});
        }

        /// <summary>
        /// The list comes back exactly as RestCall produces it. Nothing here checks it before
        /// returning, so callers that enumerate the result should not assume it is non-null.
        /// </summary>
        public List<string> CmdShellListFiles(string folderpath)
        {
            return _callerBase.RestCall<List<string>>(
            "/UpdateMainService/CmdShellListFiles/",
            new MainServiceCmdShellListFilesParameter{
            folderpath = folderpath});
        }

        public bool ShrinkTransactionLogFile()
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/ShrinkTransactionLogFile/",
            new MainServiceShrinkTransactionLogFileParameter());
        }

        /// <summary>
        /// Name and path are sent as two separate fields of one parameter object, in a single call.
        /// Neither is trimmed or combined into a full path here.
        /// </summary>
        public bool VerifyBackup(string name, string path)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/VerifyBackup/",
            new MainServiceVerifyBackupParameter{
            name = name,
            path = path});
        }

        /// <summary>
        /// The append and copyOnly flags are independent booleans, so all four combinations reach
        /// the server. This proxy rejects none of them and applies no default.
        /// </summary>
        public bool BackupDatabase(string name, string path, bool append, bool copyOnly)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/BackupDatabase/",
            new MainServiceBackupDatabaseParameter{
            name = name,
            path = path,
            append = append,
            copyOnly = copyOnly});
        }

        public bool RestoreDatabase(string name, string path)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/RestoreDatabase/",
            new MainServiceRestoreDatabaseParameter{
            name = name,
            path = path});
        }

        /// <summary>
        /// The return type is nullable int, so a null answer is passed through as null rather than
        /// turned into 0. Callers must handle null separately from a real size.
        /// </summary>
        public int? GetTableSize(string tableName)
        {
            return _callerBase.RestCall<int?>(
            "/UpdateMainService/GetTableSize/",
            new MainServiceGetTableSizeParameter{
            tableName = tableName});
        }

        /// <summary>
        /// Takes only a table name and returns the boolean answer unchanged. Whether several calls
        /// for the same table are acceptable depends on the server, not on anything here.
        /// </summary>
        public bool RemoveForeignKeys(string tableName)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/RemoveForeignKeys/",
            new MainServiceRemoveForeignKeysParameter{
            tableName = tableName});
        }

        public bool RemoveNonClusteredIndicies(string tableName)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/RemoveNonClusteredIndicies/",
            new MainServiceRemoveNonClusteredIndiciesParameter{
            tableName = tableName});
        }

        public bool DeleteOldBinaryVersion()
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/DeleteOldBinaryVersion/",
            new MainServiceDeleteOldBinaryVersionParameter());
        }

        public bool RemoveDataToShrinkDatabase()
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/RemoveDataToShrinkDatabase/",
            new MainServiceRemoveDataToShrinkDatabaseParameter());
        }

        /// <summary>
        /// Every DataSet-returning method hands back the received object as is. The tables and
        /// columns it holds are shaped by the server, not by this class.
        /// </summary>
        public System.Data.DataSet GetSystemInformation()
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetSystemInformation/",
            new MainServiceGetSystemInformationParameter());
        }

        public System.Data.DataSet GetOffices()
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetOffices/",
            new MainServiceGetOfficesParameter());
        }

        /// <summary>
        /// OFF_Id is an int with no range check. Zero and negative values are sent the same way as
        /// any other number.
        /// </summary>
        public System.Data.DataSet GetOfficeGuids(int OFF_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetOfficeGuids/",
            new MainServiceGetOfficeGuidsParameter{
            OFF_Id = OFF_Id});
        }

        public System.Data.DataSet GetUpdateSatellites()
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetUpdateSatellites/",
            new MainServiceGetUpdateSatellitesParameter());
        }

        public bool AddUpdateServerKeepAlive()
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/AddUpdateServerKeepAlive/",
            new MainServiceAddUpdateServerKeepAliveParameter());
        }

        public bool SetUpdateServerKeepAliveHandled()
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetUpdateServerKeepAliveHandled/",
            new MainServiceSetUpdateServerKeepAliveHandledParameter());
        }

        /// <summary>
        /// BMT_Id is typed as BMT_BinaryDataMessageType from the model tables namespace, so callers
        /// pass that type rather than a bare int. The value is placed in the parameter unchanged.
        /// </summary>
        public System.Data.DataSet GetProgramInstallations(Cyritia.Main.Model.Tables.BMT_BinaryDataMessageType BMT_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetProgramInstallations/",
            new MainServiceGetProgramInstallationsParameter{
            BMT_Id = BMT_Id});
        }

        public System.Data.DataSet GetBinaryDataMessageStatus(int BDM_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetBinaryDataMessageStatus/",
            new MainServiceGetBinaryDataMessageStatusParameter{
            BDM_Id = BDM_Id});
        }

        /// <summary>
        /// The two int ids and the type value go into fields named exactly like the arguments. The
        /// int returned is the server's answer, which this method does not interpret.
        /// </summary>
        public int CreateBinaryDataMessage(int BDM_BPI_Id, int BDM_BPI_Id_Target, Cyritia.Main.Model.Tables.BMT_BinaryDataMessageType BDM_BMT_Id)
        {
            return _callerBase.RestCall<int>(
            "/UpdateMainService/CreateBinaryDataMessage/",
            new MainServiceCreateBinaryDataMessageParameter{
            BDM_BPI_Id = BDM_BPI_Id,
            BDM_BPI_Id_Target = BDM_BPI_Id_Target,
            BDM_BMT_Id = BDM_BMT_Id});
        }

        public bool SetOfficeVersion(string OFF_ClientVersion)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetOfficeVersion/",
            new MainServiceSetOfficeVersionParameter{
            OFF_ClientVersion = OFF_ClientVersion});
        }

        public bool SetOfficeName(int OFF_Id, string OFF_Name)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetOfficeName/",
            new MainServiceSetOfficeNameParameter{
            OFF_Id = OFF_Id,
            OFF_Name = OFF_Name});
        }

        /// <summary>
        /// The ports are strings, not numbers, so no numeric check happens before sending. A value
        /// such as "8080" travels as text, and a malformed port is only noticed, if at all, on the
        /// server side.
        /// </summary>
        public bool SetOfficeServers(int OFF_Id, string OFF_FileRetriever, string OFF_FileRetrieverPort, string OFF_MessageServer, string OFF_MessageServerPort, string OFF_MessageProxy)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetOfficeServers/",
            new MainServiceSetOfficeServersParameter{
            OFF_Id = OFF_Id,
            OFF_FileRetriever = OFF_FileRetriever,
            OFF_FileRetrieverPort = OFF_FileRetrieverPort,
            OFF_MessageServer = OFF_MessageServer,
            OFF_MessageServerPort = OFF_MessageServerPort,
            OFF_MessageProxy = OFF_MessageProxy});
        }

        /// <summary>
        /// All eight system settings are sent together in one parameter object, so they reach the
        /// server in a single call rather than as separate updates that could partly succeed.
        /// </summary>
        public bool SetSystemServers(string SYS_FileRetriever, string SYS_FileRetrieverPort, string SYS_MessageServer, string SYS_MessageServerPort, string SYS_MessageProxy, string SYS_UpdateServer, string SYS_UpdateDownloadFolder, string SYS_FileStoragePath)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetSystemServers/",
            new MainServiceSetSystemServersParameter{
            SYS_FileRetriever = SYS_FileRetriever,
            SYS_FileRetrieverPort = SYS_FileRetrieverPort,
            SYS_MessageServer = SYS_MessageServer,
            SYS_MessageServerPort = SYS_MessageServerPort,
            SYS_MessageProxy = SYS_MessageProxy,
            SYS_UpdateServer = SYS_UpdateServer,
            SYS_UpdateDownloadFolder = SYS_UpdateDownloadFolder,
            SYS_FileStoragePath = SYS_FileStoragePath});
        }

        /// <summary>
        /// Both provider flags are sent side by side. Nothing here stops both from being true or
        /// both false; any rule about combining them is left to the server.
        /// </summary>
        public bool SetAuthenticationProviders(string SYS_AzureAppRegistrationToken, string SYS_AzureTenantId, bool SYS_UseAzureAuthenticationProvider, bool SYS_UseCyritiaAuthenticationProvider)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetAuthenticationProviders/",
            new MainServiceSetAuthenticationProvidersParameter{
            SYS_AzureAppRegistrationToken = SYS_AzureAppRegistrationToken,
            SYS_AzureTenantId = SYS_AzureTenantId,
            SYS_UseAzureAuthenticationProvider = SYS_UseAzureAuthenticationProvider,
            SYS_UseCyritiaAuthenticationProvider = SYS_UseCyritiaAuthenticationProvider});
        }

        /// <summary>
        /// All twelve SMTP and MsGraph values are sent on every call. A caller that wants to change
        /// only the SMTP group still sends whatever it passes for the MsGraph fields, null
        /// included.
        /// </summary>
        public bool SetMailServer(int OFF_Id, string OFF_SMTPServer, string OFF_SMTPPort, string OFF_SMTPUsername, string OFF_SMTPPassword, bool OFF_SMTPEnableSSL, bool OFF_SMTPLog, string OFF_MsGraphTenantId, string OFF_MsGraphClientId, string OFF_MsGraphClientSecret, bool OFF_MsGraphUseDraftBeforeSending, bool OFF_MsGraphSaveSentMails)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetMailServer/",
            new MainServiceSetMailServerParameter{
            OFF_Id = OFF_Id,
            OFF_SMTPServer = OFF_SMTPServer,
            OFF_SMTPPort = OFF_SMTPPort,
            OFF_SMTPUsername = OFF_SMTPUsername,
            OFF_SMTPPassword = OFF_SMTPPassword,
            OFF_SMTPEnableSSL = OFF_SMTPEnableSSL,
            OFF_SMTPLog = OFF_SMTPLog,
            OFF_MsGraphTenantId = OFF_MsGraphTenantId,
            OFF_MsGraphClientId = OFF_MsGraphClientId,
            OFF_MsGraphClientSecret = OFF_MsGraphClientSecret,
            OFF_MsGraphUseDraftBeforeSending = OFF_MsGraphUseDraftBeforeSending,
            OFF_MsGraphSaveSentMails = OFF_MsGraphSaveSentMails});
        }

        /// <summary>
        /// The database name is the only input. The boolean reply is the sole signal of success,
        /// since LatestErrorMessage gives no detail in this class.
        /// </summary>
        public bool SetCompatibilityLevelFor2017DatabaseAndUpdateIndicies(string databaseName)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetCompatibilityLevelFor2017DatabaseAndUpdateIndicies/",
            new MainServiceSetCompatibilityLevelFor2017DatabaseAndUpdateIndiciesParameter{
            databaseName = databaseName});
        }

        /// <summary>
        /// The two folder strings and the connectByFreightBill flag are forwarded without any path
        /// normalisation. The office is identified only by OFF_Id.
        /// </summary>
        public bool RegisterAttachmentPoller(int OFF_Id, string dropFolder, string storageFolder, bool connectByFreightBill)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/RegisterAttachmentPoller/",
            new MainServiceRegisterAttachmentPollerParameter{
            OFF_Id = OFF_Id,
            dropFolder = dropFolder,
            storageFolder = storageFolder,
            connectByFreightBill = connectByFreightBill});
        }

        public string GetOfficeVersion()
        {
            return _callerBase.RestCall<string>(
            "/UpdateMainService/GetOfficeVersion/",
            new MainServiceGetOfficeVersionParameter());
        }

        /// <summary>
        /// The SQL text is sent verbatim as the sql field. RunSql below uses the same field name
        /// but a different route and parameter type.
        /// </summary>
        public bool UpdateTerminology(string sql)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/UpdateTerminology/",
            new MainServiceUpdateTerminologyParameter{
            sql = sql});
        }

        public System.Data.DataSet GetDatabaseSpaceUsed(string databaseName)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetDatabaseSpaceUsed/",
            new MainServiceGetDatabaseSpaceUsedParameter{
            databaseName = databaseName});
        }

        public System.Data.DataSet GetDatabaseInformation(string databaseName)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetDatabaseInformation/",
            new MainServiceGetDatabaseInformationParameter{
            databaseName = databaseName});
        }

        public System.Data.DataSet GetDatabaseDiskInformation()
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetDatabaseDiskInformation/",
            new MainServiceGetDatabaseDiskInformationParameter());
        }

        public string GetDatabaseVersion()
        {
            return _callerBase.RestCall<string>(
            "/UpdateMainService/GetDatabaseVersion/",
            new MainServiceGetDatabaseVersionParameter());
        }

        public string GetDatabaseEdition()
        {
            return _callerBase.RestCall<string>(
            "/UpdateMainService/GetDatabaseEdition/",
            new MainServiceGetDatabaseEditionParameter());
        }

        public System.Data.DataSet GetBinaryDataPrograms()
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetBinaryDataPrograms/",
            new MainServiceGetBinaryDataProgramsParameter());
        }

        /// <summary>
        /// BDF_Size travels separately from BDF_Data, and nothing here compares it with
        /// BDF_Data.Length. For example, a 1024-byte array sent with BDF_Size 1000 goes out
        /// unchanged. The whole array goes into one parameter object, so the file is sent in a
        /// single call.
        /// </summary>
        public int UploadFile(string BDF_FileName, int BDF_Size, DateTime BDF_Date, byte[] BDF_Data)
        {
            return _callerBase.RestCall<int>(
            "/UpdateMainService/UploadFile/",
            new MainServiceUploadFileParameter{
            BDF_FileName = BDF_FileName,
            BDF_Size = BDF_Size,
            BDF_Date = BDF_Date,
            BDF_Data = BDF_Data});
        }

        /// <summary>
        /// Returns the int the server gives for the program and version string. Unlike
        /// GetLatestVersion, this method takes BDP_Id as a BDP_BinaryDataProgram.
        /// </summary>
        public int GetOrCreateVersion(Cyritia.Main.Model.Tables.BDP_BinaryDataProgram BDP_Id, string BDV_Version)
        {
            return _callerBase.RestCall<int>(
            "/UpdateMainService/GetOrCreateVersion/",
            new MainServiceGetOrCreateVersionParameter{
            BDP_Id = BDP_Id,
            BDV_Version = BDV_Version});
        }

        public bool ClearContent(int BDV_Id)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/ClearContent/",
            new MainServiceClearContentParameter{
            BDV_Id = BDV_Id});
        }

        /// <summary>
        /// Links an uploaded file id with a version id under a folder string. Note that the Folder
        /// field is capitalised, unlike the lowercase fields used by other parameters.
        /// </summary>
        public bool ConnectFileToVersion(int BDF_Id, int BDV_Id, string Folder)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/ConnectFileToVersion/",
            new MainServiceConnectFileToVersionParameter{
            BDF_Id = BDF_Id,
            BDV_Id = BDV_Id,
            Folder = Folder});
        }

        public Cyritia.Main.Model.BinaryDataVersion GetVersion(Cyritia.Main.Model.Tables.BDP_BinaryDataProgram BDP_Id, string BDV_Version)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.BinaryDataVersion>(
            "/UpdateMainService/GetVersion/",
            new MainServiceGetVersionParameter{
            BDP_Id = BDP_Id,
            BDV_Version = BDV_Version});
        }

        /// <summary>
        /// BDP_Id is a plain int here, while GetVersion, GetProgramInformation and
        /// GetProgramServerInstallations use the BDP_BinaryDataProgram type for a field of the same
        /// name. Callers must supply the type each method declares.
        /// </summary>
        public Cyritia.Main.Model.BinaryDataVersion GetLatestVersion(int BDP_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.BinaryDataVersion>(
            "/UpdateMainService/GetLatestVersion/",
            new MainServiceGetLatestVersionParameter{
            BDP_Id = BDP_Id});
        }

        public List<Cyritia.Main.Model.BinaryDataFileFileListFile> GetFileList(int BDV_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.BinaryDataFileFileListFile>>(
            "/UpdateMainService/GetFileList/",
            new MainServiceGetFileListParameter{
            BDV_Id = BDV_Id});
        }

        /// <summary>
        /// The file content comes back as a byte array in one response. Nothing here streams it or
        /// splits it into chunks.
        /// </summary>
        public byte[] GetFile(int BDF_Id)
        {
            return _callerBase.RestCall<byte[]>(
            "/UpdateMainService/GetFile/",
            new MainServiceGetFileParameter{
            BDF_Id = BDF_Id});
        }

        public System.Data.DataSet GetProgramInformation(Cyritia.Main.Model.Tables.BDP_BinaryDataProgram BDP_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetProgramInformation/",
            new MainServiceGetProgramInformationParameter{
            BDP_Id = BDP_Id});
        }

        public System.Data.DataSet GetInstalledPrograms(string BPI_ComputerName)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetInstalledPrograms/",
            new MainServiceGetInstalledProgramsParameter{
            BPI_ComputerName = BPI_ComputerName});
        }

        public System.Data.DataSet GetProgramServerInstallations(int OFF_Id, Cyritia.Main.Model.Tables.BDP_BinaryDataProgram BDP_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetProgramServerInstallations/",
            new MainServiceGetProgramServerInstallationsParameter{
            OFF_Id = OFF_Id,
            BDP_Id = BDP_Id});
        }

        /// <summary>
        /// Both flags are passed through, and the boolean answer decides the caller's next step.
        /// This method does no time or schedule logic itself.
        /// </summary>
        public bool ShouldBackupOrDailyTasksBePerformedNow(bool backup, bool isCyritiaCloud)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/ShouldBackupOrDailyTasksBePerformedNow/",
            new MainServiceShouldBackupOrDailyTasksBePerformedNowParameter{
            backup = backup,
            isCyritiaCloud = isCyritiaCloud});
        }

        public System.Data.DataSet GetAutoGenerateTimes()
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetAutoGenerateTimes/",
            new MainServiceGetAutoGenerateTimesParameter());
        }

        /// <summary>
        /// The nullable DateTime return lets the server answer with no time. A null comes back as
        /// null, not as DateTime.MinValue.
        /// </summary>
        public DateTime? SaveDailyTasksLog(bool SDL_Failed, bool SDL_Backup)
        {
            return _callerBase.RestCall<DateTime?>(
            "/UpdateMainService/SaveDailyTasksLog/",
            new MainServiceSaveDailyTasksLogParameter{
            SDL_Failed = SDL_Failed,
            SDL_Backup = SDL_Backup});
        }

        public bool SaveGenerateOrdersLog()
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SaveGenerateOrdersLog/",
            new MainServiceSaveGenerateOrdersLogParameter());
        }

        public bool RunDailyTasksStoredProcedure(string commandText)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/RunDailyTasksStoredProcedure/",
            new MainServiceRunDailyTasksStoredProcedureParameter{
            commandText = commandText});
        }

        public System.Data.DataSet GetDispatchSnapshot(int OFF_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetDispatchSnapshot/",
            new MainServiceGetDispatchSnapshotParameter{
            OFF_Id = OFF_Id});
        }

        public System.Data.DataSet GetDispatchLog(int OFF_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetDispatchLog/",
            new MainServiceGetDispatchLogParameter{
            OFF_Id = OFF_Id});
        }

        public System.Data.DataSet GetInvoiceLog(int OFF_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetInvoiceLog/",
            new MainServiceGetInvoiceLogParameter{
            OFF_Id = OFF_Id});
        }

        public System.Data.DataSet GetActiveDevices(int OFF_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>(
            "/UpdateMainService/GetActiveDevices/",
            new MainServiceGetActiveDevicesParameter{
            OFF_Id = OFF_Id});
        }

        public bool SaveLastLogIdSent(int OFF_Id, int DLO_Id)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SaveLastLogIdSent/",
            new MainServiceSaveLastLogIdSentParameter{
            OFF_Id = OFF_Id,
            DLO_Id = DLO_Id});
        }

        /// <summary>
        /// INH_CreateDate is sent as the DateTime the caller passes. No time-zone conversion or
        /// rounding happens in this proxy.
        /// </summary>
        public bool SaveLastInvoiceLogSent(int OFF_Id, DateTime INH_CreateDate)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SaveLastInvoiceLogSent/",
            new MainServiceSaveLastInvoiceLogSentParameter{
            OFF_Id = OFF_Id,
            INH_CreateDate = INH_CreateDate});
        }

        /// <summary>
        /// Every version part except OFF_Id is a nullable int, so any part can be left unset. For
        /// example, MajorXamarin 2, MinorXamarin null and BuildXamarin 5 are sent as 2, null and 5,
        /// with no null replaced by 0.
        /// </summary>
        public bool SetPDAClientVersionsK2(int OFF_Id, int? MajorXamarin, int? MinorXamarin, int? BuildXamarin, int? OptionalMajorXamarin, int? OptionalMinorXamarin, int? OptionalBuildXamarin, int? MajorAndroid, int? MinorAndroid, int? BuildAndroid, int? OptionalMajorAndroid, int? OptionalMinorAndroid, int? OptionalBuildAndroid)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetPDAClientVersionsK2/",
            new MainServiceSetPDAClientVersionsK2Parameter{
            OFF_Id = OFF_Id,
            MajorXamarin = MajorXamarin,
            MinorXamarin = MinorXamarin,
            BuildXamarin = BuildXamarin,
            OptionalMajorXamarin = OptionalMajorXamarin,
            OptionalMinorXamarin = OptionalMinorXamarin,
            OptionalBuildXamarin = OptionalBuildXamarin,
            MajorAndroid = MajorAndroid,
            MinorAndroid = MinorAndroid,
            BuildAndroid = BuildAndroid,
            OptionalMajorAndroid = OptionalMajorAndroid,
            OptionalMinorAndroid = OptionalMinorAndroid,
            OptionalBuildAndroid = OptionalBuildAndroid});
        }

        public bool SetMapNGuideEnabled(int OFF_Id, bool routing, bool multiRouting)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetMapNGuideEnabled/",
            new MainServiceSetMapNGuideEnabledParameter{
            OFF_Id = OFF_Id,
            routing = routing,
            multiRouting = multiRouting});
        }

        /// <summary>
        /// This route and LocalIsUpdateInProgress below are separate endpoints with separate
        /// parameter types, even though both take no arguments and return a boolean.
        /// </summary>
        public bool IsUpdateInProgress()
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/IsUpdateInProgress/",
            new MainServiceIsUpdateInProgressParameter());
        }

        public bool LocalIsUpdateInProgress()
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/LocalIsUpdateInProgress/",
            new MainServiceLocalIsUpdateInProgressParameter());
        }

        /// <summary>
        /// Takes the office id together with the flag, unlike IsUpdateInProgress, which sends no
        /// office id.
        /// </summary>
        public bool SetUpdateInProgress(int OFF_Id, bool SYS_UpdateInProgress)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/SetUpdateInProgress/",
            new MainServiceSetUpdateInProgressParameter{
            OFF_Id = OFF_Id,
            SYS_UpdateInProgress = SYS_UpdateInProgress});
        }

        public bool RunSql(string sql)
        {
            return _callerBase.RestCall<bool>(
            "/UpdateMainService/RunSql/",
            new MainServiceRunSqlParameter{
            sql = sql});
        }

        /// <summary>
        /// The declared return type is object, so callers must cast the result. Its runtime type
        /// depends on how RestCall turns the reply into an object. The timeout int is forwarded
        /// without any unit conversion or limit.
        /// </summary>
        public object RunSqlAndReturnScalarRollbacked(string sql, int timeout)
        {
            return _callerBase.RestCall<object>(
            "/UpdateMainService/RunSqlAndReturnScalarRollbacked/",
            new MainServiceRunSqlAndReturnScalarRollbackedParameter{
            sql = sql,
            timeout = timeout});
        }

    }
}
