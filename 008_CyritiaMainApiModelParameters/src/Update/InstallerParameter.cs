/*
 * Request shapes for installation-tool and main-service calls, one class per operation: each class
 * only holds the values its call takes and has no methods, validation or shared state. Most
 * classes carry one or two strings or ints, many carry nothing, and a few group the server, mail
 * or authentication fields sent together in one request. Unset properties keep the C# defaults: 0
 * for int, false for bool, null for string, arrays and nullable ints, and DateTime.MinValue for
 * DateTime. Because the Id fields are plain ints, an omitted Id cannot be told apart from an
 * explicit 0.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Update;

/// <summary>
/// Pairs the int DTT_Id with the two strings backupPath and guid; nothing here checks that the path
/// exists or that guid parses as a GUID, so both pass on exactly as set, or as null.
/// </summary>
public class InstallationToolEnterSystemTableDataParameter
{
    public int DTT_Id { get; set; }
    public string backupPath { get; set; }
    public string guid { get; set; }
}

/// <summary>
/// Has no properties, like the other empty classes in this file, so an instance carries no values
/// and only its type tells the operations apart.
/// </summary>
public class InstallationToolGetDatabasesParameter { }

public class InstallationToolSetSysadminParameter
{
    /// <summary>
    /// A single string, not a collection, so if several users are sent they must be packed into
    /// this one value.
    /// </summary>
    public string trustedUsers { get; set; }
}

public class InstallationToolRunSqlParameter
{
    /// <summary>
    /// The SQL arrives as one string that this class neither parses nor limits;
    /// MainServiceRunSqlParameter has the same shape.
    /// </summary>
    public string sql { get; set; }
}

/// <summary>
/// Shares trustedUsers with the sysadmin parameter and adds groupName; both are strings and may be
/// null.
/// </summary>
public class InstallationToolCreateDatabaseRoleAndAssignexecutionRightsParameter
{
    public string trustedUsers { get; set; }
    public string groupName { get; set; }
}

public class MainServiceEnsureShellCommandsAreTurnedOnParameter { }

public class MainServiceCmdShellDeleteFileParameter
{
    public string fullpath { get; set; }
}

public class MainServiceCmdShellCreateFolderIfNotExistsParameter
{
    public string folderpath { get; set; }
}

public class MainServiceCmdShellListFilesParameter
{
    public string folderpath { get; set; }
}

public class MainServiceShrinkTransactionLogFileParameter { }

/// <summary>
/// VerifyBackup, BackupDatabase and RestoreDatabase all carry the same name and path pair, so
/// values can be copied between them field for field.
/// </summary>
public class MainServiceVerifyBackupParameter
{
    public string name { get; set; }
    public string path { get; set; }
}

public class MainServiceBackupDatabaseParameter
{
    public string name { get; set; }
    public string path { get; set; }
    /// <summary>
    /// Both flags default to false when a caller leaves them out, so a plain request asks for
    /// neither append nor copyOnly.
    /// </summary>
    public bool append { get; set; }
    public bool copyOnly { get; set; }
}

public class MainServiceRestoreDatabaseParameter
{
    public string name { get; set; }
    public string path { get; set; }
}

public class MainServiceGetTableSizeParameter
{
    public string tableName { get; set; }
}

public class MainServiceRemoveForeignKeysParameter
{
    public string tableName { get; set; }
}

public class MainServiceRemoveNonClusteredIndiciesParameter
{
    public string tableName { get; set; }
}

public class MainServiceDeleteOldBinaryVersionParameter { }

public class MainServiceRemoveDataToShrinkDatabaseParameter { }

public class MainServiceGetSystemInformationParameter { }

public class MainServiceGetOfficesParameter { }

public class MainServiceGetOfficeGuidsParameter
{
    public int OFF_Id { get; set; }
}

public class MainServiceGetUpdateSatellitesParameter { }

public class MainServiceAddUpdateServerKeepAliveParameter { }

public class MainServiceSetUpdateServerKeepAliveHandledParameter { }

public class MainServiceGetProgramInstallationsParameter
{
    /// <summary>
    /// Typed as the model type BMT_BinaryDataMessageType rather than int, the same type that
    /// BDM_BMT_Id uses in MainServiceCreateBinaryDataMessageParameter.
    /// </summary>
    public global::Cyritia.Main.Model.Tables.BMT_BinaryDataMessageType BMT_Id { get; set; }
}

public class MainServiceGetBinaryDataMessageStatusParameter
{
    public int BDM_Id { get; set; }
}

public class MainServiceCreateBinaryDataMessageParameter
{
    /// <summary>
    /// This field and BDM_BPI_Id_Target are both plain ints, so the compiler will not catch them
    /// being swapped; set each one by name.
    /// </summary>
    public int BDM_BPI_Id { get; set; }
    public int BDM_BPI_Id_Target { get; set; }
    public global::Cyritia.Main.Model.Tables.BMT_BinaryDataMessageType BDM_BMT_Id { get; set; }
}

public class MainServiceSetOfficeVersionParameter
{
    public string OFF_ClientVersion { get; set; }
}

public class MainServiceSetOfficeNameParameter
{
    public int OFF_Id { get; set; }
    public string OFF_Name { get; set; }
}

/// <summary>
/// Mirrors the first five SYS_ server fields of MainServiceSetSystemServersParameter under OFF_
/// names and adds OFF_Id; it has no update-server, download-folder or file-storage fields.
/// </summary>
public class MainServiceSetOfficeServersParameter
{
    public int OFF_Id { get; set; }
    public string OFF_FileRetriever { get; set; }
    /// <summary>
    /// Ports are carried as strings, so these classes do no numeric or range checking on them.
    /// </summary>
    public string OFF_FileRetrieverPort { get; set; }
    public string OFF_MessageServer { get; set; }
    public string OFF_MessageServerPort { get; set; }
    public string OFF_MessageProxy { get; set; }
}

public class MainServiceSetSystemServersParameter
{
    public string SYS_FileRetriever { get; set; }
    public string SYS_FileRetrieverPort { get; set; }
    public string SYS_MessageServer { get; set; }
    public string SYS_MessageServerPort { get; set; }
    public string SYS_MessageProxy { get; set; }
    public string SYS_UpdateServer { get; set; }
    public string SYS_UpdateDownloadFolder { get; set; }
    public string SYS_FileStoragePath { get; set; }
}

/// <summary>
/// The two provider flags are independent bools; nothing here stops both from being true or both
/// from being false.
/// </summary>
public class MainServiceSetAuthenticationProvidersParameter
{
    public string SYS_AzureAppRegistrationToken { get; set; }
    public string SYS_AzureTenantId { get; set; }
    public bool SYS_UseAzureAuthenticationProvider { get; set; }
    public bool SYS_UseCyritiaAuthenticationProvider { get; set; }
}

/// <summary>
/// Holds the SMTP settings and the MsGraph settings side by side in one object, so one request can
/// fill either group or both; OFF_SMTPPort is a string like the other ports.
/// </summary>
public class MainServiceSetMailServerParameter
{
    public int OFF_Id { get; set; }
    public string OFF_SMTPServer { get; set; }
    public string OFF_SMTPPort { get; set; }
    public string OFF_SMTPUsername { get; set; }
    public string OFF_SMTPPassword { get; set; }
    public bool OFF_SMTPEnableSSL { get; set; }
    public bool OFF_SMTPLog { get; set; }
    public string OFF_MsGraphTenantId { get; set; }
    public string OFF_MsGraphClientId { get; set; }
    public string OFF_MsGraphClientSecret { get; set; }
    public bool OFF_MsGraphUseDraftBeforeSending { get; set; }
    public bool OFF_MsGraphSaveSentMails { get; set; }
}

public class MainServiceSetCompatibilityLevelFor2017DatabaseAndUpdateIndiciesParameter
{
    public string databaseName { get; set; }
}

public class MainServiceRegisterAttachmentPollerParameter
{
    public int OFF_Id { get; set; }
    public string dropFolder { get; set; }
    public string storageFolder { get; set; }
    public bool connectByFreightBill { get; set; }
}

public class MainServiceGetOfficeVersionParameter { }

public class MainServiceUpdateTerminologyParameter
{
    public string sql { get; set; }
}

public class MainServiceGetDatabaseSpaceUsedParameter
{
    public string databaseName { get; set; }
}

public class MainServiceGetDatabaseInformationParameter
{
    public string databaseName { get; set; }
}

public class MainServiceGetDatabaseDiskInformationParameter { }

public class MainServiceGetDatabaseVersionParameter { }

public class MainServiceGetDatabaseEditionParameter { }

public class MainServiceGetBinaryDataProgramsParameter { }

/// <summary>
/// BDF_Size is an int set separately from BDF_Data, so nothing here keeps it equal to
/// BDF_Data.Length, and as an int it cannot hold values above 2,147,483,647.
/// </summary>
public class MainServiceUploadFileParameter
{
    public string BDF_FileName { get; set; }
    public int BDF_Size { get; set; }
    /// <summary>
    /// DateTime is not nullable, so an unset BDF_Date reads as DateTime.MinValue rather than null.
    /// </summary>
    public DateTime BDF_Date { get; set; }
    public byte[] BDF_Data { get; set; }
}

/// <summary>
/// Same shape as MainServiceGetVersionParameter, with BDP_Id typed as BDP_BinaryDataProgram and the
/// version given as a string.
/// </summary>
public class MainServiceGetOrCreateVersionParameter
{
    public global::Cyritia.Main.Model.Tables.BDP_BinaryDataProgram BDP_Id { get; set; }
    public string BDV_Version { get; set; }
}

public class MainServiceClearContentParameter
{
    public int BDV_Id { get; set; }
}

public class MainServiceConnectFileToVersionParameter
{
    /// <summary>
    /// Carries two int Ids and a Folder string; an Id left at 0 cannot be told apart from an
    /// explicit 0.
    /// </summary>
    public int BDF_Id { get; set; }
    public int BDV_Id { get; set; }
    public string Folder { get; set; }
}

public class MainServiceGetVersionParameter
{
    public global::Cyritia.Main.Model.Tables.BDP_BinaryDataProgram BDP_Id { get; set; }
    public string BDV_Version { get; set; }
}

public class MainServiceGetLatestVersionParameter
{
    /// <summary>
    /// This class takes BDP_Id as int, while the other BDP_Id fields in this file use the
    /// BDP_BinaryDataProgram type, so callers must supply whichever type each class declares.
    /// </summary>
    public int BDP_Id { get; set; }
}

public class MainServiceGetFileListParameter
{
    public int BDV_Id { get; set; }
}

public class MainServiceGetFileParameter
{
    public int BDF_Id { get; set; }
}

public class MainServiceGetProgramInformationParameter
{
    public global::Cyritia.Main.Model.Tables.BDP_BinaryDataProgram BDP_Id { get; set; }
}

public class MainServiceGetInstalledProgramsParameter
{
    public string BPI_ComputerName { get; set; }
}

public class MainServiceGetProgramServerInstallationsParameter
{
    public int OFF_Id { get; set; }
    public global::Cyritia.Main.Model.Tables.BDP_BinaryDataProgram BDP_Id { get; set; }
}

/// <summary>
/// Two independent bools; when omitted, both read false.
/// </summary>
public class MainServiceShouldBackupOrDailyTasksBePerformedNowParameter
{
    public bool backup { get; set; }
    public bool isCyritiaCloud { get; set; }
}

public class MainServiceGetAutoGenerateTimesParameter { }

public class MainServiceSaveDailyTasksLogParameter
{
    public bool SDL_Failed { get; set; }
    public bool SDL_Backup { get; set; }
}

public class MainServiceSaveGenerateOrdersLogParameter { }

public class MainServiceRunDailyTasksStoredProcedureParameter
{
    public string commandText { get; set; }
}

public class MainServiceGetDispatchSnapshotParameter
{
    public int OFF_Id { get; set; }
}

public class MainServiceGetDispatchLogParameter
{
    public int OFF_Id { get; set; }
}

public class MainServiceGetActiveDevicesParameter
{
    public int OFF_Id { get; set; }
}

public class MainServiceSaveLastLogIdSentParameter
{
    public int OFF_Id { get; set; }
    public int DLO_Id { get; set; }
}

/// <summary>
/// Twelve nullable ints in two groups of six, one suffixed Xamarin and one suffixed Android, each
/// group holding a Major, Minor, Build triple and an Optional triple. Because they are nullable, an
/// unsent part stays null and is distinct from 0.
/// </summary>
public class MainServiceSetPDAClientVersionsK2Parameter
{
    public int OFF_Id { get; set; }
    public int? MajorXamarin { get; set; }
    public int? MinorXamarin { get; set; }
    public int? BuildXamarin { get; set; }
    public int? OptionalMajorXamarin { get; set; }
    public int? OptionalMinorXamarin { get; set; }
    public int? OptionalBuildXamarin { get; set; }
    public int? MajorAndroid { get; set; }
    public int? MinorAndroid { get; set; }
    public int? BuildAndroid { get; set; }
    public int? OptionalMajorAndroid { get; set; }
    public int? OptionalMinorAndroid { get; set; }
    public int? OptionalBuildAndroid { get; set; }
}

/// <summary>
/// routing and multiRouting are independent bools, so any of the four combinations can be sent.
/// </summary>
public class MainServiceSetMapNGuideEnabledParameter
{
    public int OFF_Id { get; set; }
    public bool routing { get; set; }
    public bool multiRouting { get; set; }
}

public class MainServiceIsUpdateInProgressParameter { }

public class MainServiceLocalIsUpdateInProgressParameter { }

public class MainServiceSetUpdateInProgressParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// When omitted this reads false, so a request that sets only OFF_Id still carries a false
    /// flag.
    /// </summary>
    public bool SYS_UpdateInProgress { get; set; }
}

public class MainServiceRunSqlParameter
{
    public string sql { get; set; }
}
