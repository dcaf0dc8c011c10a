/*
 * Holds one row of system configuration and fills it from an ADO.NET DataRow. The constructor
 * supplies defaults for a new record. LoadAsSearchResult reads the key columns, and Load calls it
 * first and then reads each remaining column, so a full load always sets the search fields too.
 * Nullable columns go through Util helpers, while the rest use direct casts that throw
 * InvalidCastException when the cell is DBNull. IsActive is set to true on every load, because no
 * column supplies it.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;

using NodaTime;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class SystemSetting : ModelBase
    {
        public int SYS_Id { get; set; }

        public int SYS_DTT_Id { get; set; }

        public int SYS_FTT_Id { get; set; }

        public int SYS_FTT_Id_EDILogData { get; set; }

        public int SYS_FTT_Id_Poller { get; set; }

        public string SYS_Guid { get; set; }

        public string SYS_DatabaseBackupPath { get; set; }

        /// <summary>
        /// A time of day with no date or time zone, as a NodaTime LocalTime. It is nullable, so a
        /// row may leave it unset.
        /// </summary>
        public LocalTime? SYS_DailyTasksTime { get; set; }

        public LocalTime? SYS_GenerateScheduledOrdersTime { get; set; }

        /// <summary>
        /// This holds a full DateTime, while the two scheduling settings above hold only times of
        /// day.
        /// </summary>
        public DateTime? SYS_LastGenerateScheduledOrdersTime { get; set; }

        public int? SYS_LastLogIdSent { get; set; }

        public DateTime? SYS_LastInvoiceLogSent { get; set; }

        /// <summary>
        /// Written to JSON even when 0, overriding any serializer-wide rule that drops default
        /// values. The two cleanup periods below carry the same attribute.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SYS_ExternalOrderLogDaysUntilCleanup { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SYS_MessageProxyDaysUntilCleanup { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int SYS_EstimatedTimeOfArrivalDaysUntilCleanup { get; set; }

        public int SYS_GenerateScheduledOrdersFutureDays { get; set; }

        public string SYS_FileRetriever { get; set; }

        public string SYS_FileRetrieverPort { get; set; }

        public string SYS_MessageServer { get; set; }

        public string SYS_MessageServerPort { get; set; }

        public string SYS_MessageProxy { get; set; }

        public string SYS_UpdateServer { get; set; }

        public string SYS_UpdateDownloadFolder { get; set; }

        public string SYS_Culture { get; set; }

        public string SYS_TimeZoneId { get; set; }

        public bool SYS_NoNightlyBackup { get; set; }

        public string SYS_FileStoragePath { get; set; }

        public string SYS_BlobStorageConnectionString { get; set; }

        public string SYS_FileStorageWebAccessKey { get; set; }

        public string SYS_AzureAppRegistrationToken { get; set; }

        /// <summary>
        /// Kept in JSON even when false, so a client sees an explicitly disabled Cyritia sign-in
        /// rather than a missing field.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SYS_UseCyritiaAuthenticationProvider { get; set; }

        public bool SYS_UseAzureAuthenticationProvider { get; set; }

        public string SYS_AzureTenantId { get; set; }

        /// <summary>
        /// New settings use the Cyritia sign-in provider, not Azure, start with a 90-day period for
        /// each of the three cleanups, and have empty strings rather than null. SYS_TimeZoneId and
        /// SYS_Guid get no default and stay null.
        /// </summary>
        public SystemSetting()
        {
            SYS_DatabaseBackupPath = string.Empty;
            SYS_FileRetriever = string.Empty;
            SYS_FileRetrieverPort = string.Empty;
            SYS_MessageServer = string.Empty;
            SYS_MessageServerPort = string.Empty;
            SYS_MessageProxy = string.Empty;
            SYS_UpdateServer = string.Empty;
            SYS_UpdateDownloadFolder = string.Empty;
            SYS_Culture = string.Empty;
            SYS_FileStoragePath = string.Empty;
            SYS_BlobStorageConnectionString = string.Empty;
            SYS_FileStorageWebAccessKey = string.Empty;
            SYS_AzureAppRegistrationToken = string.Empty;
            SYS_AzureTenantId = string.Empty;
            SYS_UseCyritiaAuthenticationProvider = true;
            SYS_UseAzureAuthenticationProvider = false;
            SYS_ExternalOrderLogDaysUntilCleanup = 90;
            SYS_MessageProxyDaysUntilCleanup = 90;
            SYS_EstimatedTimeOfArrivalDaysUntilCleanup = 90;
        }

        /// <summary>
        /// The DataRow indexer throws ArgumentException if any named column is missing from the
        /// row's table, so the query behind a search must return all four columns.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SYS_Id = (int)dr["SYS_Id"];
            SYS_Guid = Util.CheckForNullableString(dr["SYS_Guid"]);
            SYS_DTT_Id = Util.CheckForNullInteger(dr["SYS_DTT_Id"]);
            // Forced to true, so a loaded setting is never reported inactive.
            IsActive = true;
        }

        /// <summary>
        /// The row must carry every column read here as well as those read by LoadAsSearchResult.
        /// Values loaded here replace the constructor defaults, including the 90-day cleanup
        /// periods and the provider flags.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            SYS_FTT_Id = Util.CheckForNullInteger(dr["SYS_FTT_Id"]);
            SYS_FTT_Id_EDILogData = Util.CheckForNullInteger(dr["SYS_FTT_Id_EDILogData"]);
            SYS_FTT_Id_Poller = Util.CheckForNullInteger(dr["SYS_FTT_Id_Poller"]);
            SYS_DatabaseBackupPath = (string)dr["SYS_DatabaseBackupPath"];
            SYS_DailyTasksTime = Util.CheckForNullableLocalTime(dr["SYS_DailyTasksTime"]);
            SYS_GenerateScheduledOrdersTime = Util.CheckForNullableLocalTime(dr["SYS_GenerateScheduledOrdersTime"]);
            SYS_LastGenerateScheduledOrdersTime = Util.CheckForNullableDate(dr["SYS_LastGenerateScheduledOrdersTime"]);
            SYS_LastLogIdSent = Util.CheckForNullableInteger(dr["SYS_LastLogIdSent"]);
            SYS_LastInvoiceLogSent = Util.CheckForNullableDate(dr["SYS_LastInvoiceLogSent"]);
            SYS_ExternalOrderLogDaysUntilCleanup = (int)dr["SYS_ExternalOrderLogDaysUntilCleanup"];
            SYS_MessageProxyDaysUntilCleanup = (int)dr["SYS_MessageProxyDaysUntilCleanup"];
            SYS_EstimatedTimeOfArrivalDaysUntilCleanup = (int)dr["SYS_EstimatedTimeOfArrivalDaysUntilCleanup"];
            SYS_GenerateScheduledOrdersFutureDays = (int)dr["SYS_GenerateScheduledOrdersFutureDays"];
            SYS_FileRetriever = (string)dr["SYS_FileRetriever"];
            SYS_FileRetrieverPort = (string)dr["SYS_FileRetrieverPort"];
            SYS_MessageServer = (string)dr["SYS_MessageServer"];
            SYS_MessageServerPort = (string)dr["SYS_MessageServerPort"];
            SYS_MessageProxy = (string)dr["SYS_MessageProxy"];
            SYS_UpdateServer = (string)dr["SYS_UpdateServer"];
            SYS_UpdateDownloadFolder = (string)dr["SYS_UpdateDownloadFolder"];
            SYS_Culture = (string)dr["SYS_Culture"];
            // Direct cast, so a DBNull here throws, even though the constructor leaves this
            // property null.
            SYS_TimeZoneId = (string)dr["SYS_TimeZoneId"];
            // Convert.ToBoolean accepts either a bool or a numeric cell. For example, an integer 0
            // gives false and 1 gives true.
            SYS_NoNightlyBackup = Convert.ToBoolean(dr["SYS_NoNightlyBackup"]);
            SYS_FileStoragePath = (string)dr["SYS_FileStoragePath"];
            SYS_BlobStorageConnectionString = (string)dr["SYS_BlobStorageConnectionString"];
            // The column holds a Guid. ToString() turns it into the 36-character hyphenated
            // lowercase form, so the constructor's empty string only lasts until a load.
            SYS_FileStorageWebAccessKey = ((Guid)dr["SYS_FileStorageWebAccessKey"]).ToString();
            // These two Azure fields go through the same nullable-string helper as SYS_Guid
            // instead of a direct cast.
            SYS_AzureAppRegistrationToken = Util.CheckForNullableString(dr["SYS_AzureAppRegistrationToken"]);
            SYS_AzureTenantId = Util.CheckForNullableString(dr["SYS_AzureTenantId"]);
            // The two provider flags are read on their own. Nothing here stops both from being
            // true or both from being false.
            SYS_UseAzureAuthenticationProvider = (bool)dr["SYS_UseAzureAuthenticationProvider"];
            SYS_UseCyritiaAuthenticationProvider = (bool)dr["SYS_UseCyritiaAuthenticationProvider"];
        }
    }
}
