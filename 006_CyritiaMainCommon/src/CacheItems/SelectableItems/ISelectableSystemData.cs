/*
 * Describes the single system-wide record held in the cache, as a read-only view over
 * Model.Cache.SystemData. It covers authentication choices, storage and server endpoints, cleanup
 * periods, scheduled-task times and last-run stamps.
 */
using System;
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public interface ISelectableSystemData : ICacheItem<Model.Cache.SystemData>
{
    /// <summary>
    /// These are two independent flags. Nothing here stops both from being true or both from being
    /// false, so code that picks a provider must handle each combination.
    /// </summary>
    public bool SYS_UseAzureAuthenticationProvider { get; }
    public bool SYS_UseCyritiaAuthenticationProvider { get; }
    public string SYS_AzureAppRegistrationToken { get; }
    public string SYS_AzureTenantId { get; }
    public string SYS_BlobStorageConnectionString { get; }
    public string SYS_CTIServer { get; }
    public string SYS_CTIServerPort { get; }
    public string SYS_Culture { get; }

    /// <summary>
    /// A nullable NodaTime LocalTime holds a time of day only, and null means no time is set.
    /// SYS_GenerateScheduledOrdersTime has the same type.
    /// </summary>
    public LocalTime? SYS_DailyTasksTime { get; }
    public string SYS_DatabaseBackupPath { get; }
    public int SYS_DTT_Id { get; }
    public int SYS_ExternalOrderLogDaysUntilCleanup { get; }

    public int SYS_MessageProxyDaysUntilCleanup { get; }

    public int SYS_EstimatedTimeOfArrivalDaysUntilCleanup { get; }

    public string SYS_FileRetriever { get; }
    public string SYS_FileRetrieverPort { get; }
    public string SYS_FileStoragePath { get; }
    public string SYS_FileStorageWebAccessKey { get; }
    public int SYS_FTT_Id { get; }
    public int SYS_FTT_Id_EDILogData { get; }
    public int SYS_FTT_Id_Poller { get; }
    public int SYS_GenerateScheduledOrdersFutureDays { get; }
    public LocalTime? SYS_GenerateScheduledOrdersTime { get; }
    /// <summary>
    /// Here SYS_Guid is a string, while IOffice exposes SYS_Guid and OFF_Guid as System.Guid, so
    /// comparing them needs a parse or format step.
    /// </summary>
    public string SYS_Guid { get; }
    public int SYS_Id { get; }
    /// <summary>
    /// The last-run stamps are DateTime?, so null marks a run that has not been recorded.
    /// </summary>
    public DateTime? SYS_LastDailyCleanup { get; }
    public DateTime? SYS_LastGenerateScheduledOrdersTime { get; }
    public DateTime? SYS_LastInvoiceLogSent { get; }
    /// <summary>
    /// int? lets the last sent log id be null, which is distinct from an id of 0.
    /// </summary>
    public int? SYS_LastLogIdSent { get; }
    public string SYS_MessageProxy { get; }
    public string SYS_MessageServer { get; }
    public string SYS_MessageServerPort { get; }
    public bool SYS_NoNightlyBackup { get; }
    public string SYS_TimeZoneId { get; }
    public string SYS_UpdateDownloadFolder { get; }
    public bool SYS_UpdateInProgress { get; }
    public string SYS_UpdateServer { get; }
    public string SYS_Version { get; }
}
