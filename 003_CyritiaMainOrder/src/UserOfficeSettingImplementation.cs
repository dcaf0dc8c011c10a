/*
 * Stores the current user's per-office preferences and keeps the cached copy of them in step.
 * Every save passes the office, the user id from the global data and the new values to the
 * settings data source, then acts on that office's cache. Most saves trigger a global cache
 * refresh, the dispatch save also forgets the cache first, and the client UI state save only
 * forgets it. Reads go through the cache alone, so the refresh or forget after each write is what
 * makes new values visible. Most saves require write access.
 */
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order;

/// <summary>
/// All reads and writes apply to the user held in the global data, so callers never pass a user id.
/// </summary>
public class UserOfficeSettingImplementation : IUserOfficeSetting
{
    protected readonly Cyritia.Main.Server.Interfaces.Settings.IUserOfficeSetting _userOfficeSettingDataSource;
    protected readonly Cyritia.Main.Common.ICache _cache;
    protected readonly Cyritia.Main.Common.IGlobalData _globalData;

    public UserOfficeSettingImplementation(Cyritia.Main.Server.Interfaces.Settings.IUserOfficeSetting userOfficeSettingDataSource,
        Cyritia.Main.Common.ICache cache,
        Cyritia.Main.Common.IGlobalData globalData)
    {
        this._userOfficeSettingDataSource = userOfficeSettingDataSource;
        this._cache = cache;
        this._globalData = globalData;
    }

    /// <summary>
    /// This is the pattern the plain saves follow: write the value for the current user, then
    /// request a global refresh of the office's cached settings.
    /// </summary>
    [MethodAccess(ACL_AccessLevel.Write)]
    public void SaveOrderSetting(int OFF_Id, int OSE_Id)
    {
        this._userOfficeSettingDataSource.SaveOrderSetting(OFF_Id, this._globalData.USR_Id, OSE_Id);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    [MethodAccess(ACL_AccessLevel.Write)]
    public void SaveRegionSetting(int OFF_Id, int REG_Id)
    {
        this._userOfficeSettingDataSource.SaveRegionSetting(OFF_Id, this._globalData.USR_Id, REG_Id);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    /// <summary>
    /// Needs write access on the area maps object instead of the general write level. Arguments go
    /// to the data source in the same order, so a new map option must be added at both ends in the
    /// matching position.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AreaMaps, ACL_AccessLevel.Write)]
    public void SaveMapSetting(int OFF_Id, decimal UOS_Latitude, decimal UOS_Longitude, decimal UOS_ZoomLevel, bool UOS_CenterResource, bool UOS_DispatchMapShowAddressSortOrder, bool UOS_DispatchMapShowAddressDescr, bool UOS_DispatchMapShowAddressLines, bool UOS_DispatchMapShowAddressDelayIndicators, bool UOS_DispatchMapShowAddressEta, bool UOS_DispatchMapShowAddressPickupDeliveryIndicators, bool UOS_DispatchMapShowAssignedShipments, bool UOS_DispatchMapShowPrePlannedShipments, bool UOS_DispatchMapShowShipmentSuggestions, bool UOS_DispatchMapShowOnlyTodaysShipments, bool UOS_DispatchMapShowSelectedShipments, bool UOS_DispatchMapShowShipmentsWithoutResource)
    {
        this._userOfficeSettingDataSource.SaveMapSetting(OFF_Id, this._globalData.USR_Id, UOS_Latitude, UOS_Longitude, UOS_ZoomLevel, UOS_CenterResource, UOS_DispatchMapShowAddressSortOrder, UOS_DispatchMapShowAddressDescr, UOS_DispatchMapShowAddressLines, UOS_DispatchMapShowAddressDelayIndicators, UOS_DispatchMapShowAddressEta, UOS_DispatchMapShowAddressPickupDeliveryIndicators, UOS_DispatchMapShowAssignedShipments, UOS_DispatchMapShowPrePlannedShipments, UOS_DispatchMapShowShipmentSuggestions, UOS_DispatchMapShowOnlyTodaysShipments, UOS_DispatchMapShowSelectedShipments, UOS_DispatchMapShowShipmentsWithoutResource);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    [MethodAccess(ACL_AccessLevel.Write)]
    public void SaveDispatchSetting(int OFF_Id, int SWG_Id)
    {
        this._userOfficeSettingDataSource.SaveDispatchSetting(OFF_Id, this._globalData.USR_Id, SWG_Id);
        // Unlike the other saves, this one forgets the office's cache before triggering the global
        // refresh, so the cached entry is dropped as well as refreshed.
        this._cache.UserOfficeSettings.ForgetCache(OFF_Id);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    [MethodAccess(ACL_AccessLevel.Write)]
    public void SavePrinterSetting(int OFF_Id, string UOS_FreightBillPrinter, string UOS_PackageLabelPrinter, string UOS_AssignmentListPrinter)
    {
        this._userOfficeSettingDataSource.SavePrinterSetting(OFF_Id, this._globalData.USR_Id, UOS_FreightBillPrinter, UOS_PackageLabelPrinter, UOS_AssignmentListPrinter);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    [MethodAccess(ACL_AccessLevel.Write)]
    public void SaveDispatchFilter(int OFF_Id, int UOS_SFI_Id)
    {
        this._userOfficeSettingDataSource.SaveDispatchFilter(OFF_Id, this._globalData.USR_Id, UOS_SFI_Id);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    [MethodAccess(ACL_AccessLevel.Write)]
    public void SaveOrderCheckSettingsOrder(int OFF_Id, int OCS_Id)
    {
        this._userOfficeSettingDataSource.SaveOrderCheckSettingsOrder(OFF_Id, this._globalData.USR_Id, OCS_Id);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    [MethodAccess(ACL_AccessLevel.Write)]
    public void SaveOrderCheckSettingsConsolidation(int OFF_Id, int OCS_Id)
    {
        this._userOfficeSettingDataSource.SaveOrderCheckSettingsConsolidation(OFF_Id, this._globalData.USR_Id, OCS_Id);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    [MethodAccess(ACL_AccessLevel.Write)]
    public void SaveOrderCheckSettingsPriceItemCost(int OFF_Id, int OCS_Id)
    {
        this._userOfficeSettingDataSource.SaveOrderCheckSettingsPriceItemCost(OFF_Id, this._globalData.USR_Id, OCS_Id);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    [MethodAccess(ACL_AccessLevel.Write)]
    public void SaveOrderCheckSettingsConsignment(int OFF_Id, int OCS_Id)
    {
        this._userOfficeSettingDataSource.SaveOrderCheckSettingsConsignment(OFF_Id, this._globalData.USR_Id, OCS_Id);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    [MethodAccess(ACL_AccessLevel.Write)]
    public void SaveRoutingSetting(int OFF_Id, int ROS_Id)
    {
        this._userOfficeSettingDataSource.SaveRoutingSetting(OFF_Id, this._globalData.USR_Id, ROS_Id);
        this._cache.UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id);
    }

    /// <summary>
    /// Returns the first cached entry for this office and the current user, or null when the cache
    /// returns null or an empty list. If there are several entries, only the first is used.
    /// </summary>
    public Cyritia.Main.Common.CacheItems.DataItems.UserOfficeSetting GetUserOfficeSetting(int OFF_Id)
    {
        List<Cyritia.Main.Common.CacheItems.DataItems.UserOfficeSetting> UserOfficeSettings = this._cache.UserOfficeSettings.GetAll(OFF_Id, this._globalData.USR_Id);
        return UserOfficeSettings == null || UserOfficeSettings.Count == 0 ? null : UserOfficeSettings[0];
    }

    /// <summary>
    /// Only read access on the client UI state object is needed, so a user allowed to view that
    /// state can also store it.
    /// </summary>
    [MethodAccess(AOB_AccessObject.ClientUIState, ACL_AccessLevel.Read)]
    public bool SaveClientUIState(int OFF_Id, string UOS_ClientUIState)
    {
        bool result = this._userOfficeSettingDataSource.SaveClientUIState(OFF_Id, this._globalData.USR_Id, UOS_ClientUIState);
        // The cache is forgotten but no global refresh is triggered. The data source's result is
        // returned, and the cache is cleared whether that result is true or false.
        this._cache.UserOfficeSettings.ForgetCache(OFF_Id);
        return result;
    }
}
