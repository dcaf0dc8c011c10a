/*
 * Holds one row of system-wide settings as a cache item, filled from a DataRow by column name.
 * Both constructors and Load end in LoadAsSearchResult, which reads every property in one pass.
 * Most columns are cast directly, so each must exist and hold a non-DBNull value of the exact
 * type. The last six go through GetString, GetBoolean and GetInt, which still work when the table
 * lacks the column. Id is an inherited member set from SYS_Id.
 */
using System;
using System.Data;

using Cyritia.Main.Utility;

using NodaTime;

using Newtonsoft.Json;

namespace Cyritia.Main.Model.Cache
{
    public class SystemData : CacheItemModelBase, ISystemData
    {
        public int SYS_DTT_Id { get; set; }
		public int SYS_FTT_Id { get; set; }
		public int SYS_FTT_Id_EDILogData { get; set; }
		public int SYS_FTT_Id_Poller { get; set; }
        public string SYS_Guid { get; set; }
		public string SYS_DatabaseBackupPath { get; set; }
		public LocalTime? SYS_DailyTasksTime { get; set; }
		public LocalTime? SYS_GenerateScheduledOrdersTime { get; set; }
		public DateTime? SYS_LastGenerateScheduledOrdersTime { get; set; }
		public DateTime? SYS_LastInvoiceLogSent { get; set; }
		public int? SYS_LastLogIdSent { get; set; }
		public int SYS_ExternalOrderLogDaysUntilCleanup { get; set; }
		public int SYS_MessageProxyDaysUntilCleanup { get; set; }
		public int SYS_EstimatedTimeOfArrivalDaysUntilCleanup { get; set; }
		public int SYS_GenerateScheduledOrdersFutureDays { get; set; }
		public bool SYS_UpdateInProgress { get; set; }
		public DateTime? SYS_LastDailyCleanup { get; set; }
		public string SYS_FileRetriever { get; set; }
        public string SYS_FileRetrieverPort { get; set; }
        public string SYS_MessageServer { get; set; }
        public string SYS_MessageServerPort { get; set; }
        public string SYS_MessageProxy { get; set; }
        public string SYS_CTIServer { get; set; }
        public string SYS_CTIServerPort { get; set; }
        public string SYS_Version { get; set; }
		public string SYS_UpdateServer { get; set; }
		public string SYS_UpdateDownloadFolder { get; set; }
        public string SYS_TimeZoneId { get; set; }
        public string SYS_Culture { get; set; }
        public bool SYS_NoNightlyBackup { get; set; }
		public string SYS_FileStoragePath { get; set; }
		public string SYS_BlobStorageConnectionString { get; set; }
		public string SYS_FileStorageWebAccessKey { get; set; }
        public string SYS_AzureAppRegistrationToken { get; set; }
        public string SYS_AzureTenantId { get; set; }
        public bool SYS_UseCyritiaAuthenticationProvider { get; set; }
        public bool SYS_UseAzureAuthenticationProvider { get; set; }

        /// <summary>
        /// Leaves every property at its type default; the caller must set the properties or call
        /// Load afterwards.
        /// </summary>
        public SystemData()
        {

        }

        /// <summary>
        /// Fills the instance during construction, so an exception from a missing column or a
        /// failed cast propagates out of the constructor.
        /// </summary>
        public SystemData(DataRow dr) 
        {
            Load(dr);
        }

        /// <summary>
        /// Direct casts unbox, so the stored type must match exactly: (int) on a DBNull or a 64-bit
        /// value throws InvalidCastException. A missing column makes the indexer throw
        /// ArgumentException. Either failure stops the load with the earlier properties already
        /// assigned.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            Id = (int)dr["SYS_Id"];
            SYS_DTT_Id = Util.CheckForNullInteger(dr["SYS_DTT_Id"]);
            SYS_FTT_Id = Util.CheckForNullInteger(dr["SYS_FTT_Id"]);
            SYS_FTT_Id_EDILogData = Util.CheckForNullInteger(dr["SYS_FTT_Id_EDILogData"]);
            SYS_FTT_Id_Poller = Util.CheckForNullInteger(dr["SYS_FTT_Id_Poller"]);
            // The column holds a Guid, so a successful read stores its 36-character hyphenated
            // text rather than the Guid itself.
            SYS_Guid = ((Guid)dr["SYS_Guid"]).ToString();
			SYS_DatabaseBackupPath = (string)dr["SYS_DatabaseBackupPath"];
			SYS_DailyTasksTime = Util.CheckForNullableLocalTime(dr["SYS_DailyTasksTime"]);
			SYS_GenerateScheduledOrdersTime = Util.CheckForNullableLocalTime(dr["SYS_GenerateScheduledOrdersTime"]);
			SYS_LastGenerateScheduledOrdersTime = Util.CheckForNullableDate(dr["SYS_LastGenerateScheduledOrdersTime"]);
			SYS_LastInvoiceLogSent = Util.CheckForNullableDate(dr["SYS_LastInvoiceLogSent"]);
            SYS_LastLogIdSent = Util.CheckForNullableInteger(dr["SYS_LastLogIdSent"]);
			// Unlike the two cleanup periods read at the end, this one has no fallback: the column
			// must be present and non-null.
			SYS_ExternalOrderLogDaysUntilCleanup = (int)dr["SYS_ExternalOrderLogDaysUntilCleanup"];
			SYS_GenerateScheduledOrdersFutureDays = (int)dr["SYS_GenerateScheduledOrdersFutureDays"];
			SYS_UpdateInProgress = (bool)dr["SYS_UpdateInProgress"];
			SYS_LastDailyCleanup = Util.CheckForNullableDate(dr["SYS_LastDailyCleanup"]);
			SYS_FileRetriever = (string)dr["SYS_FileRetriever"];
            SYS_FileRetrieverPort = (string)dr["SYS_FileRetrieverPort"];
            SYS_MessageServer = (string)dr["SYS_MessageServer"];
            SYS_MessageServerPort = (string)dr["SYS_MessageServerPort"];
            SYS_MessageProxy = (string)dr["SYS_MessageProxy"];
            SYS_CTIServer = (string)dr["SYS_CTIServer"];
            SYS_CTIServerPort = (string)dr["SYS_CTIServerPort"];
            SYS_Version = (string)dr["SYS_Version"];
			SYS_UpdateServer = (string)dr["SYS_UpdateServer"];
			SYS_UpdateDownloadFolder = (string)dr["SYS_UpdateDownloadFolder"];
            SYS_TimeZoneId = (string)dr["SYS_TimeZoneId"];
            SYS_Culture = (string)dr["SYS_Culture"];
            SYS_NoNightlyBackup = (bool)dr["SYS_NoNightlyBackup"];
			SYS_FileStoragePath = (string)dr["SYS_FileStoragePath"];
			SYS_BlobStorageConnectionString = (string)dr["SYS_BlobStorageConnectionString"];
			// Stored as a Guid but exposed as its string form, like SYS_Guid.
			SYS_FileStorageWebAccessKey = ((Guid)dr["SYS_FileStorageWebAccessKey"]).ToString();
            // From here on the helpers check the table's columns first, so a row without these
            // fields still loads with an empty string, false or the given default.
            SYS_AzureAppRegistrationToken = GetString(dr, "SYS_AzureAppRegistrationToken");
            SYS_AzureTenantId = GetString(dr, "SYS_AzureTenantId");
            SYS_UseCyritiaAuthenticationProvider = GetBoolean(dr, "SYS_UseCyritiaAuthenticationProvider");
            SYS_UseAzureAuthenticationProvider = GetBoolean(dr, "SYS_UseAzureAuthenticationProvider");
            // Example: if the table has no SYS_MessageProxyDaysUntilCleanup column, GetInt returns
            // 90; if the column exists, the value comes from Util.CheckForNullInteger and the 90
            // is not used.
            SYS_MessageProxyDaysUntilCleanup = GetInt(dr, "SYS_MessageProxyDaysUntilCleanup", 90);
            SYS_EstimatedTimeOfArrivalDaysUntilCleanup = GetInt(dr, "SYS_EstimatedTimeOfArrivalDaysUntilCleanup", 90);
        }

        /// <summary>
        /// Returns an empty string when the row's table has no column of this name, which avoids
        /// the throwing indexer lookup; otherwise it defers to Util.
        /// </summary>
        static string GetString(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name))
            {
                return "";
            }
            return Util.CheckForNullableString(dr[name]);
        }

        /// <summary>
        /// Same column check as GetString, with false as the fallback.
        /// </summary>
        static bool GetBoolean(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name))
            {
                return false;
            }
            return Util.CheckForNullBool(dr[name]);
        }

        /// <summary>
        /// defaultValue, 0 unless given, applies only when the column is absent; a present column
        /// always goes to Util.
        /// </summary>
        static int GetInt(DataRow dr, string name, int defaultValue = 0)
        {
            if (!dr.Table.Columns.Contains(name))
            {
                return defaultValue;
            }
            return Util.CheckForNullInteger(dr[name]);
        }

        /// <summary>
        /// Full load and search-result load read the same columns, so this only forwards.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
