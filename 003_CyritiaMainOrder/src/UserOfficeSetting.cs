/*
 * Saves the current user's per-office preferences through a settings server proxy and reads them
 * back from the cache. Each save method passes GlobalData.USR_Id as the user, then calls
 * UserOfficeSettings.TriggerGlobalCacheRefresh for the office so later cache reads can pick up the
 * change. GetUserOfficeSetting returns the first cached setting for that office and user, or null
 * when there is none.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces.Settings;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order
{
    public class UserOfficeSetting
    {
        /// <summary>
        /// A single proxy, created once when the type initializes, is shared by every static
        /// method.
        /// </summary>
        private static readonly IUserOfficeSetting _userOfficeSettingDataSource = ServerProxyFactory.CreateSettingsUserOfficeSettingObject();

        public static void SaveOrderSetting(int OFF_Id, int OSE_Id)
        {
            _userOfficeSettingDataSource.SaveOrderSetting(OFF_Id, GlobalData.USR_Id, OSE_Id);
            // The refresh runs only after the save returns, so an exception from the proxy skips
            // it. The other save methods follow the same order.
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        public static void SaveRegionSetting(int OFF_Id, int REG_Id)
        {
            _userOfficeSettingDataSource.SaveRegionSetting(OFF_Id, GlobalData.USR_Id, REG_Id);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        /// <summary>
        /// Every map value is written in one call, so callers must pass all flags, including ones
        /// that did not change.
        /// </summary>
        public static void SaveMapSetting(int OFF_Id, decimal UOS_Latitude, decimal UOS_Longitude, decimal UOS_ZoomLevel, bool UOS_CenterResource, bool UOS_DispatchMapShowAddressSortOrder, bool UOS_DispatchMapShowAddressDescr, bool UOS_DispatchMapShowAddressLines, bool UOS_DispatchMapShowAddressDelayIndicators, bool UOS_DispatchMapShowAddressEta, bool UOS_DispatchMapShowAddressPickupDeliveryIndicators)
        {
            _userOfficeSettingDataSource.SaveMapSetting(OFF_Id, GlobalData.USR_Id, UOS_Latitude, UOS_Longitude, UOS_ZoomLevel, UOS_CenterResource, UOS_DispatchMapShowAddressSortOrder, UOS_DispatchMapShowAddressDescr, UOS_DispatchMapShowAddressLines,
                UOS_DispatchMapShowAddressDelayIndicators, UOS_DispatchMapShowAddressEta, UOS_DispatchMapShowAddressPickupDeliveryIndicators);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        public static void SaveDispatchSetting(int OFF_Id, int SWG_Id)
        {
            _userOfficeSettingDataSource.SaveDispatchSetting(OFF_Id, GlobalData.USR_Id, SWG_Id);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        public static void SavePrinterSetting(int OFF_Id, string UOS_FreightBillPrinter, string UOS_PackageLabelPrinter, string UOS_AssignmentListPrinter)
        {
            _userOfficeSettingDataSource.SavePrinterSetting(OFF_Id, GlobalData.USR_Id, UOS_FreightBillPrinter, UOS_PackageLabelPrinter, UOS_AssignmentListPrinter);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        /// <summary>
        /// A null filter id is passed to the proxy unchanged.
        /// </summary>
        public static void SaveDispatchFilter(int OFF_Id, int? UOS_SFI_Id)
        {
            _userOfficeSettingDataSource.SaveDispatchFilter(OFF_Id, GlobalData.USR_Id, UOS_SFI_Id);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        public static void SaveOrderCheckSettingsOrder(int OFF_Id, int OCS_Id)
        {
            _userOfficeSettingDataSource.SaveOrderCheckSettingsOrder(OFF_Id, GlobalData.USR_Id, OCS_Id);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        public static void SaveOrderCheckSettingsConsolidation(int OFF_Id, int OCS_Id)
        {
            _userOfficeSettingDataSource.SaveOrderCheckSettingsConsolidation(OFF_Id, GlobalData.USR_Id, OCS_Id);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        public static void SaveOrderCheckSettingsPriceItemCost(int OFF_Id, int OCS_Id)
        {
            _userOfficeSettingDataSource.SaveOrderCheckSettingsPriceItemCost(OFF_Id, GlobalData.USR_Id, OCS_Id);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        public static void SaveOrderCheckSettingsConsignment(int OFF_Id, int OCS_Id)
        {
            _userOfficeSettingDataSource.SaveOrderCheckSettingsConsignment(OFF_Id, GlobalData.USR_Id, OCS_Id);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        public static void SaveRoutingSetting(int OFF_Id, int ROS_Id)
        {
            _userOfficeSettingDataSource.SaveRoutingSetting(OFF_Id, GlobalData.USR_Id, ROS_Id);
            UserOfficeSettings.TriggerGlobalCacheRefresh(OFF_Id, 0, 0);
        }

        public static Cyritia.Main.Common.CacheItems.DataItems.UserOfficeSetting GetUserOfficeSetting(int OFF_Id)
        {
            // Reads from the cache, not the server, so it reflects the state after the last
            // refresh.
            var userOfficeSettings = UserOfficeSettings.GetAll(OFF_Id, GlobalData.USR_Id);

            // With no entry it returns null, which callers must handle; with several entries only
            // the first is used.
            if (userOfficeSettings.Count == 0)
            {
                return null;
            }
            else
            {
                return userOfficeSettings[0];
            }
        }
    }
}
