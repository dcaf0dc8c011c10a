/*
 * Describes the system-wide settings record as a cache item. It exposes read-only properties for
 * the authentication providers, storage, server endpoints, cleanup periods, scheduled-task times
 * and update state. Implementations fill these properties from a DataRow through Load or
 * LoadAsSearchResult.
 */
using NodaTime;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public interface ISystemData : ICacheItemModelBase, IModelBase
    {
        int SYS_DTT_Id { get; }

        string SYS_AzureAppRegistrationToken { get; }
        /// <summary>
        /// The provider switches are two separate booleans, so both, one or neither can be enabled.
        /// </summary>
        bool SYS_UseAzureAuthenticationProvider { get; }
        bool SYS_UseCyritiaAuthenticationProvider { get; }
        string SYS_AzureTenantId { get; }
        string SYS_BlobStorageConnectionString { get; }
        string SYS_CTIServer { get; }
        string SYS_CTIServerPort { get; }
        string SYS_Culture { get; }
        /// <summary>
        /// Times of day are NodaTime LocalTime values that carry no date or zone. They are
        /// nullable, so a scheduled time may be absent.
        /// </summary>
        LocalTime? SYS_DailyTasksTime { get; }
        string SYS_DatabaseBackupPath { get; }
        int SYS_ExternalOrderLogDaysUntilCleanup { get; }
        int SYS_MessageProxyDaysUntilCleanup { get; }
        int SYS_EstimatedTimeOfArrivalDaysUntilCleanup { get; }
        string SYS_FileRetriever { get; }
        string SYS_FileRetrieverPort { get; }
        string SYS_FileStoragePath { get; }
        string SYS_FileStorageWebAccessKey { get; }
        int SYS_FTT_Id { get; }
        int SYS_FTT_Id_EDILogData { get; }
        int SYS_FTT_Id_Poller { get; }
        int SYS_GenerateScheduledOrdersFutureDays { get; }
        LocalTime? SYS_GenerateScheduledOrdersTime { get; }
        string SYS_Guid { get; }
        /// <summary>
        /// The Last… values are nullable too, so each may hold no timestamp.
        /// </summary>
        DateTime? SYS_LastDailyCleanup { get; }
        DateTime? SYS_LastGenerateScheduledOrdersTime { get; }
        DateTime? SYS_LastInvoiceLogSent { get; }
        int? SYS_LastLogIdSent { get; }
        string SYS_MessageProxy { get; }
        string SYS_MessageServer { get; }
        string SYS_MessageServerPort { get; }
        bool SYS_NoNightlyBackup { get; }
        string SYS_TimeZoneId { get; }

        string SYS_UpdateDownloadFolder { get; }
        bool SYS_UpdateInProgress { get; }

        string SYS_UpdateServer { get; }
        string SYS_Version { get; }

        /// <summary>
        /// These are two separate entry points that fill the properties from a row. Which columns
        /// each one reads is left to the implementation.
        /// </summary>
        void Load(DataRow dr);
        void LoadAsSearchResult(DataRow dr);
    }
}
