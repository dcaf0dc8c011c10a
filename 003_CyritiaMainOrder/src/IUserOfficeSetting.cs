/*
 * Reads and saves user settings keyed by OFF_Id. One getter returns the whole UserOfficeSetting,
 * and each Save method stores one group, such as a filter, printers, map view or client UI state.
 */
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Order
{
    public interface IUserOfficeSetting
    {
        Cyritia.Main.Common.CacheItems.DataItems.UserOfficeSetting GetUserOfficeSetting(int OFF_Id);
        void SaveDispatchFilter(int OFF_Id, int UOS_SFI_Id);
        void SaveDispatchSetting(int OFF_Id, int SWG_Id);
        /// <summary>
        /// Thirteen bools follow three decimals in a fixed positional order; named arguments keep a
        /// call from silently swapping two of them.
        /// </summary>
        void SaveMapSetting(int OFF_Id, decimal UOS_Latitude, decimal UOS_Longitude, decimal UOS_ZoomLevel, bool UOS_CenterResource, bool UOS_DispatchMapShowAddressSortOrder, bool UOS_DispatchMapShowAddressDescr, bool UOS_DispatchMapShowAddressLines, bool UOS_DispatchMapShowAddressDelayIndicators, bool UOS_DispatchMapShowAddressEta, bool UOS_DispatchMapShowAddressPickupDeliveryIndicators, bool UOS_DispatchMapShowAssignedShipments, bool UOS_DispatchMapShowPrePlannedShipments, bool UOS_DispatchMapShowShipmentSuggestions, bool UOS_DispatchMapShowOnlyTodaysShipments, bool UOS_DispatchMapShowSelectedShipments, bool UOS_DispatchMapShowShipmentsWithoutResource);
        void SaveOrderCheckSettingsConsignment(int OFF_Id, int OCS_Id);
        void SaveOrderCheckSettingsConsolidation(int OFF_Id, int OCS_Id);
        void SaveOrderCheckSettingsOrder(int OFF_Id, int OCS_Id);
        void SaveOrderCheckSettingsPriceItemCost(int OFF_Id, int OCS_Id);
        void SaveOrderSetting(int OFF_Id, int OSE_Id);
        void SavePrinterSetting(int OFF_Id, string UOS_FreightBillPrinter, string UOS_PackageLabelPrinter, string UOS_AssignmentListPrinter);
        void SaveRegionSetting(int OFF_Id, int REG_Id);
        void SaveRoutingSetting(int OFF_Id, int ROS_Id);
        /// <summary>
        /// Only this Save method returns a value, a bool; every other one returns void.
        /// </summary>
        bool SaveClientUIState(int OFF_Id, string UOS_ClientUIState);
    }
}
