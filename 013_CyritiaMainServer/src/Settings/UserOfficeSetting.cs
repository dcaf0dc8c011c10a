/*
 * Stores per-user, per-office preferences. Each Save method writes one group of settings through
 * its own procedure, keyed by office and user id. The only read path is
 * GetUserFreightBillPrinters, which runs the shared settings query and takes its second result
 * table as the user's freight bill printer list. AddUserFreightBillPrinter and
 * DeleteUserFreightBillPrinter edit those printer entries, and the delete identifies its target by
 * the entry id rather than the user. Several methods carry more than one MethodAccess attribute,
 * which ties them to different access objects and levels. Dispatch filter and routing setting ids
 * pass through NullIfZeroOrEmpty before they are sent, while the other ids are sent as given.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Newtonsoft.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// setting specifict to the user for use in different functions
    /// </summary>
    public class UserOfficeSetting : IUserOfficeSetting, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Database access supplied by the constructor and exposed through DatabaseAccess; every
        /// procedure call in this class goes through it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public UserOfficeSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.UserOfficeSetting, ACL_AccessLevel.Read)]
        public Dictionary<int, string> GetUserFreightBillPrinters(int OFF_Id, int USR_Id)
        {
            // Builds a map from printer entry id to printer name out of table index 1 of the
            // shared settings query; table 0 of that result is not read here.
            Dictionary<int, string> values = new Dictionary<int, string>();
            DataSet ds = GetUserOfficeSetting(OFF_Id, USR_Id);
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                // The (int) unboxing requires UFP_Id to be a 32-bit integer column, and a repeated
                // UFP_Id would make Dictionary.Add throw. A DBNull printer value becomes an empty
                // string through ToString.
                values.Add((int)dr["UFP_Id"], dr["UFP_Printer"].ToString());
            }
            return values;
        }

        private DataSet GetUserOfficeSetting(int OFF_Id, int USR_Id)
        {
            // Shared query that returns the whole data set with several result tables; callers
            // pick the table they need by index.
            return _databaseAccess.ExecuteDataSet("k2_uos_get_user_office_setting", new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id });
        }

        [MethodAccess(AOB_AccessObject.UserOfficeSetting, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.OrderSearch, ACL_AccessLevel.Read)]
        public bool SaveOrderSetting(int OFF_Id, int USR_Id, int OSE_Id)
        {
            // Writes the selected order setting id, and returns the true/false result of
            // ExecuteNonQuery unchanged, as do the other Save methods here.
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_order_setting", new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id, "OSE_Id", OSE_Id });
        }

        [MethodAccess(AOB_AccessObject.UserOfficeSetting, ACL_AccessLevel.Update)]
        public bool SaveRegionSetting(int OFF_Id, int USR_Id, int REG_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_region_setting", new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id, "REG_Id", REG_Id });
        }

        [MethodAccess(AOB_AccessObject.UserOfficeSetting, ACL_AccessLevel.Update)]
        public bool SaveDispatchRegions(int OFF_Id, int USR_Id, string UOS_DispatchRegions)
        {
            // The dispatch regions arrive as one string and are passed to the procedure unchanged,
            // with no parsing or checking here.
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_dispatch_regions", new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id, "UOS_DispatchRegions", UOS_DispatchRegions });
        }

        [MethodAccess(AOB_AccessObject.UserOfficeSetting, ACL_AccessLevel.Read)]
        public bool SaveMapSetting(int OFF_Id, int USR_Id, decimal UOS_Latitude, decimal UOS_Longitude, decimal UOS_ZoomLevel,
        bool UOS_CenterResource, bool UOS_DispatchMapShowAddressSortOrder, bool UOS_DispatchMapShowAddressDescr,
        bool UOS_DispatchMapShowAddressLines, bool UOS_DispatchMapShowAddressDelayIndicators,
        bool UOS_DispatchMapShowAddressEta, bool UOS_DispatchMapShowAddressPickupDeliveryIndicators,
        bool UOS_DispatchMapShowAssignedShipments, bool UOS_DispatchMapShowPrePlannedShipments,
        bool UOS_DispatchMapShowShipmentSuggestions, bool UOS_DispatchMapShowOnlyTodaysShipments,
        bool UOS_DispatchMapShowSelectedShipments, bool UOS_DispatchMapShowShipmentsWithoutResource)
        {
            // Every view value and display flag is sent on each call, so the method has no way to
            // leave any single flag out; a caller that changes one flag must still supply the
            // current values of all the others.
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_map_setting", new object[]{"OFF_Id", OFF_Id, "USR_Id", USR_Id, "UOS_Latitude", UOS_Latitude, "UOS_Longitude", UOS_Longitude, "UOS_ZoomLevel", UOS_ZoomLevel, "UOS_CenterResource", UOS_CenterResource, "UOS_DispatchMapShowAddressSortOrder", UOS_DispatchMapShowAddressSortOrder, "UOS_DispatchMapShowAddressDescr", UOS_DispatchMapShowAddressDescr, "UOS_DispatchMapShowAddressLines", UOS_DispatchMapShowAddressLines, "UOS_DispatchMapShowAddressDelayIndicators", UOS_DispatchMapShowAddressDelayIndicators, "UOS_DispatchMapShowAddressEta", UOS_DispatchMapShowAddressEta, "UOS_DispatchMapShowAddressPickupDeliveryIndicators", UOS_DispatchMapShowAddressPickupDeliveryIndicators, "UOS_DispatchMapShowAssignedShipments", UOS_DispatchMapShowAssignedShipments, "UOS_DispatchMapShowPrePlannedShipments", UOS_DispatchMapShowPrePlannedShipments, "UOS_DispatchMapShowShipmentSuggestions", UOS_DispatchMapShowShipmentSuggestions, "UOS_DispatchMapShowOnlyTodaysShipments", UOS_DispatchMapShowOnlyTodaysShipments, "UOS_DispatchMapShowSelectedShipments", UOS_DispatchMapShowSelectedShipments, "UOS_DispatchMapShowShipmentsWithoutResource", UOS_DispatchMapShowShipmentsWithoutResource });
        }

        [MethodAccess(AOB_AccessObject.OrderSearch, ACL_AccessLevel.Read)]
        public bool SavePrinterSetting(int OFF_Id, int USR_Id, string UOS_FreightBillPrinter, string UOS_PackageLabelPrinter, string UOS_AssignmentListPrinter)
        {
            // All three printer names are written in one call and passed exactly as given,
            // including null.
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_printer_setting", new object[]{"OFF_Id", OFF_Id, "USR_Id", USR_Id, "UOS_FreightBillPrinter", UOS_FreightBillPrinter, "UOS_PackageLabelPrinter", UOS_PackageLabelPrinter, "UOS_AssignmentListPrinter", UOS_AssignmentListPrinter});
        }

        [MethodAccess(AOB_AccessObject.UserOfficeSetting, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.OrderSearch, ACL_AccessLevel.Read)]
        public bool SaveDispatchSetting(int OFF_Id, int USR_Id, int SWG_Id)
        {
            // SWG_Id is sent as given, unlike the filter and routing ids below, which pass through
            // NullIfZeroOrEmpty first.
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_dispatch_setting", new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id, "SWG_Id", SWG_Id });
        }

        [MethodAccess(AOB_AccessObject.OrderControlBoard, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.OrderFullEdit, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.OrderSearch, ACL_AccessLevel.Read)]
        public bool SaveOrderCheckSettingsOrder(int OFF_Id, int USR_Id, int OCS_Id_Order)
        {
            // Each of the four SaveOrderCheckSettings methods writes one check-setting id (order,
            // consolidation, price item cost or consignment) through its own procedure, so setting
            // several of them takes several calls.
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_order_check_setting_order", new object[]{"OFF_Id", OFF_Id, "USR_Id", USR_Id, "OCS_Id_Order", OCS_Id_Order});
        }

        [MethodAccess(AOB_AccessObject.OrderControlBoard, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.OrderFullEdit, ACL_AccessLevel.Update)]
        public bool SaveOrderCheckSettingsConsolidation(int OFF_Id, int USR_Id, int OCS_Id_Consolidation)
        {
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_order_check_setting_consolidation", new object[]{"OFF_Id", OFF_Id, "USR_Id", USR_Id, "OCS_Id_Consolidation", OCS_Id_Consolidation});
        }

        [MethodAccess(AOB_AccessObject.OrderControlBoard, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.OrderFullEdit, ACL_AccessLevel.Update)]
        public bool SaveOrderCheckSettingsPriceItemCost(int OFF_Id, int USR_Id, int OCS_Id_PriceItemCost)
        {
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_order_check_setting_price_item_cost", new object[]{"OFF_Id", OFF_Id, "USR_Id", USR_Id, "OCS_Id_PriceItemCost", OCS_Id_PriceItemCost});
        }

        [MethodAccess(AOB_AccessObject.OrderControlBoard, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.OrderFullEdit, ACL_AccessLevel.Update)]
        public bool SaveOrderCheckSettingsConsignment(int OFF_Id, int USR_Id, int OCS_Id_Consignment)
        {
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_order_check_setting_consignment", new object[]{"OFF_Id", OFF_Id, "USR_Id", USR_Id, "OCS_Id_Consignment", OCS_Id_Consignment});
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.Shipment, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.DispatchFilter, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.OrderSearch, ACL_AccessLevel.Read)]
        public bool SaveDispatchFilter(int OFF_Id, int USR_Id, int SFI_Id)
        {
            // SFI_Id is passed through NullIfZeroOrEmpty before it reaches the procedure, rather
            // than being sent as the raw integer.
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_dispatch_filter", new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id, "SFI_Id", _databaseAccess.NullIfZeroOrEmpty(SFI_Id) });
        }

        [MethodAccess(AOB_AccessObject.UserOfficeSetting, ACL_AccessLevel.Update)]
        public bool SaveRoutingSetting(int OFF_Id, int USR_Id, int ROS_Id)
        {
            // ROS_Id goes through NullIfZeroOrEmpty in the same way as the dispatch filter id.
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_routing_setting", new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id, "ROS_Id", _databaseAccess.NullIfZeroOrEmpty(ROS_Id) });
        }

        [MethodAccess(AOB_AccessObject.UserOfficeSetting, ACL_AccessLevel.Read)]
        public bool AddUserFreightBillPrinter(int OFF_Id, int USR_Id, string printer)
        {
            // Adds one printer name for the user but does not return the new entry's id. A caller
            // that needs that id for DeleteUserFreightBillPrinter must read the list again through
            // GetUserFreightBillPrinters.
            return _databaseAccess.ExecuteNonQuery("k2_uos_add_user_freight_bill_printer", new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id, "Printer", printer });
        }

        [MethodAccess(AOB_AccessObject.UserOfficeSetting, ACL_AccessLevel.Delete)]
        public bool DeleteUserFreightBillPrinter(int OFF_Id, int UFP_Id)
        {
            // The entry is found by office and printer entry id alone; no user id is passed to the
            // procedure.
            return _databaseAccess.ExecuteNonQuery("k2_uos_delete_user_freight_bill_printer", new object[] { "OFF_Id", OFF_Id, "UFP_Id", UFP_Id });
        }

        [MethodAccess(AOB_AccessObject.OrderSearch, ACL_AccessLevel.Read)]
        public bool SaveClientUIState(int OFF_Id, int USR_Id, string UOS_ClientUIState)
        {
            // The UI state is stored as a single string, passed through without parsing or
            // checking here.
            return _databaseAccess.ExecuteNonQuery("k2_uos_save_client_uistate", new object[] { "OFF_Id", OFF_Id, "USR_Id", USR_Id, "UOS_ClientUIState", UOS_ClientUIState });
        }
    }
}
