/*
 * Reads and saves one user's settings within an office: order, region, dispatch, map, printer,
 * order check, filter, routing and client UI state, plus the user's freight bill printer list.
 */
namespace Cyritia.Main.Server.Interfaces.Settings
{
    public interface IUserOfficeSetting
    {
        /// <summary>
        /// Returns printer strings keyed by int; adding a printer takes a printer string, while
        /// deleting one takes a UFP_Id.
        /// </summary>
        Dictionary<int, string> GetUserFreightBillPrinters(int OFF_Id, int USR_Id);
        
        bool SaveOrderSetting(int OFF_Id, int USR_Id, int OSE_Id);
        bool SaveRegionSetting(int OFF_Id, int USR_Id, int REG_Id);
        /// <summary>
        /// Dispatch regions are passed as one string, not as REG_Id values.
        /// </summary>
        bool SaveDispatchRegions(int OFF_Id, int USR_Id, string UOS_DispatchRegions);
        /// <summary>
        /// Saves the map center, zoom level and every dispatch map display flag in a single call;
        /// none of the flags has a default value.
        /// </summary>
        bool SaveMapSetting(int OFF_Id, int USR_Id, decimal UOS_Latitude, decimal UOS_Longitude, decimal UOS_ZoomLevel, bool UOS_CenterResource, bool UOS_DispatchMapShowAddressSortOrder, bool UOS_DispatchMapShowAddressDescr, bool UOS_DispatchMapShowAddressLines, bool UOS_DispatchMapShowAddressDelayIndicators, bool UOS_DispatchMapShowAddressEta, bool UOS_DispatchMapShowAddressPickupDeliveryIndicators, bool UOS_DispatchMapShowAssignedShipments, bool UOS_DispatchMapShowPrePlannedShipments, bool UOS_DispatchMapShowShipmentSuggestions, bool UOS_DispatchMapShowOnlyTodaysShipments, bool UOS_DispatchMapShowSelectedShipments, bool UOS_DispatchMapShowShipmentsWithoutResource);
        bool SavePrinterSetting(int OFF_Id, int USR_Id, string UOS_FreightBillPrinter, string UOS_PackageLabelPrinter, string UOS_AssignmentListPrinter);
        bool SaveDispatchSetting(int OFF_Id, int USR_Id, int SWG_Id);
        /// <summary>
        /// This and the next three members each save one order check setting alone, each with its
        /// own OCS id.
        /// </summary>
        bool SaveOrderCheckSettingsOrder(int OFF_Id, int USR_Id, int OCS_Id_Order);
        bool SaveOrderCheckSettingsConsolidation(int OFF_Id, int USR_Id, int OCS_Id_Consolidation);
        bool SaveOrderCheckSettingsPriceItemCost(int OFF_Id, int USR_Id, int OCS_Id_PriceItemCost);
        bool SaveOrderCheckSettingsConsignment(int OFF_Id, int USR_Id, int OCS_Id_Consignment);
        bool SaveDispatchFilter(int OFF_Id, int USR_Id, int SFI_Id);
        bool SaveRoutingSetting(int OFF_Id, int USR_Id, int ROS_Id);
        bool AddUserFreightBillPrinter(int OFF_Id, int USR_Id, string printer);
        /// <summary>
        /// Takes no USR_Id, only the office and the printer row id.
        /// </summary>
        bool DeleteUserFreightBillPrinter(int OFF_Id, int UFP_Id);
        /// <summary>
        /// The UI state is passed as one string.
        /// </summary>
        bool SaveClientUIState(int OFF_Id, int USR_Id, string UOS_ClientUIState);
    }
}
