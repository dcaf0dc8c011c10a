/*
 * Forwards per-user, per-office settings to an injected caller. Every method except
 * DeleteUserFreightBillPrinter takes an office id and a user id, copies them and its other
 * arguments into a new parameter object, and sends it to a fixed route under
 * /SettingsUserOfficeSetting/. GetUserFreightBillPrinters returns a Dictionary<int, string>; every
 * other method returns the bool that RestCall yields. Each method sends one setting or one group
 * of settings, so changing several takes several calls.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class UserOfficeSetting : IUserOfficeSetting
    {
        /// <summary>
        /// Injected once and shared by all methods; the class keeps no other state, so the user and
        /// office come only from each call's arguments.
        /// </summary>
        private readonly ICallerBase _callerBase;
		
		public UserOfficeSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Dictionary<int, string> GetUserFreightBillPrinters(int OFF_Id, int USR_Id)
        {
            var param = new UserOfficeSettingGetUserFreightBillPrintersParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id
            };
            // Returns the Dictionary<int, string> from RestCall unchanged, with no local copy or
            // caching.
            return _callerBase.RestCall<Dictionary<int, string>>("/SettingsUserOfficeSetting/GetUserFreightBillPrinters/", param);
        }

        public bool SaveOrderSetting(int OFF_Id, int USR_Id, int OSE_Id)
        {
            var param = new UserOfficeSettingSaveOrderSettingParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                OSE_Id = OSE_Id
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveOrderSetting/", param);
        }

        /// <summary>
        /// Like SaveOrderSetting, SaveDispatchSetting, SaveDispatchFilter and SaveRoutingSetting,
        /// this sends one id beside the office and user ids, copied under its own name, here
        /// REG_Id.
        /// </summary>
        public bool SaveRegionSetting(int OFF_Id, int USR_Id, int REG_Id)
        {
            var param = new UserOfficeSettingSaveRegionSettingParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                REG_Id = REG_Id
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveRegionSetting/", param);

        }
        /// <summary>
        /// The regions go as one string, forwarded unchanged; any format inside it is left to the
        /// caller and the route.
        /// </summary>
        public bool SaveDispatchRegions(int OFF_Id, int USR_Id, string UOS_DispatchRegions)
        {
            var param = new UserOfficeSettingSaveDispatchRegionsParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                UOS_DispatchRegions = UOS_DispatchRegions
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveDispatchRegions/", param);

        }
        /// <summary>
        /// Takes three decimals and thirteen bools by position. Because the bools share one type,
        /// swapping two of them still compiles. For example, swapping the UOS_Latitude and
        /// UOS_Longitude arguments sends each value under the other's name with no error. Named
        /// arguments keep calls in step. Adding a flag means changing this signature, the matching
        /// IUserOfficeSetting member and the parameter class together.
        /// </summary>
        public bool SaveMapSetting(int OFF_Id, int USR_Id, decimal UOS_Latitude, decimal UOS_Longitude, decimal UOS_ZoomLevel, bool UOS_CenterResource, bool UOS_DispatchMapShowAddressSortOrder, bool UOS_DispatchMapShowAddressDescr, bool UOS_DispatchMapShowAddressLines, bool UOS_DispatchMapShowAddressDelayIndicators, bool UOS_DispatchMapShowAddressEta, bool UOS_DispatchMapShowAddressPickupDeliveryIndicators, bool UOS_DispatchMapShowAssignedShipments, bool UOS_DispatchMapShowPrePlannedShipments, bool UOS_DispatchMapShowShipmentSuggestions, bool UOS_DispatchMapShowOnlyTodaysShipments, bool UOS_DispatchMapShowSelectedShipments, bool UOS_DispatchMapShowShipmentsWithoutResource)
        {
            // Every argument is copied one-to-one into the property of the same name; none is
            // checked or derived here, so a coordinate or zoom value is forwarded exactly as
            // passed.
            var param = new UserOfficeSettingSaveMapSettingParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                UOS_Latitude = UOS_Latitude,
                UOS_Longitude = UOS_Longitude,
                UOS_ZoomLevel = UOS_ZoomLevel,
                UOS_CenterResource = UOS_CenterResource,
                UOS_DispatchMapShowAddressSortOrder = UOS_DispatchMapShowAddressSortOrder,
                UOS_DispatchMapShowAddressDescr = UOS_DispatchMapShowAddressDescr,
                UOS_DispatchMapShowAddressLines = UOS_DispatchMapShowAddressLines,
                UOS_DispatchMapShowAddressDelayIndicators = UOS_DispatchMapShowAddressDelayIndicators,
                UOS_DispatchMapShowAddressEta = UOS_DispatchMapShowAddressEta,
                UOS_DispatchMapShowAddressPickupDeliveryIndicators = UOS_DispatchMapShowAddressPickupDeliveryIndicators,
                UOS_DispatchMapShowAssignedShipments = UOS_DispatchMapShowAssignedShipments,
                UOS_DispatchMapShowPrePlannedShipments = UOS_DispatchMapShowPrePlannedShipments,
                UOS_DispatchMapShowShipmentSuggestions = UOS_DispatchMapShowShipmentSuggestions,
                UOS_DispatchMapShowOnlyTodaysShipments = UOS_DispatchMapShowOnlyTodaysShipments,
                UOS_DispatchMapShowSelectedShipments = UOS_DispatchMapShowSelectedShipments,
                UOS_DispatchMapShowShipmentsWithoutResource = UOS_DispatchMapShowShipmentsWithoutResource
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveMapSetting/", param);

        }
        public bool SavePrinterSetting(int OFF_Id, int USR_Id, string UOS_FreightBillPrinter, string UOS_PackageLabelPrinter, string UOS_AssignmentListPrinter)
        {
            // All three printer strings go in one request, each forwarded exactly as passed,
            // including null or empty.
            var param = new UserOfficeSettingSavePrinterSettingParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                UOS_FreightBillPrinter = UOS_FreightBillPrinter,
                UOS_PackageLabelPrinter = UOS_PackageLabelPrinter,
                UOS_AssignmentListPrinter = UOS_AssignmentListPrinter
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SavePrinterSetting/", param);

        }
        public bool SaveDispatchSetting(int OFF_Id, int USR_Id, int SWG_Id)
        {
            var param = new UserOfficeSettingSaveDispatchSettingParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                SWG_Id = SWG_Id
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveDispatchSetting/", param);

        }
        /// <summary>
        /// The four SaveOrderCheckSettings methods differ only in which OCS id property they fill
        /// and which route they call. Each sends one id, so setting all four takes four calls.
        /// </summary>
        public bool SaveOrderCheckSettingsOrder(int OFF_Id, int USR_Id, int OCS_Id_Order)
        {
            var param = new UserOfficeSettingSaveOrderCheckSettingsOrderParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                OCS_Id_Order = OCS_Id_Order
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveOrderCheckSettingsOrder/", param);

        }
        public bool SaveOrderCheckSettingsConsolidation(int OFF_Id, int USR_Id, int OCS_Id_Consolidation)
        {
            var param = new UserOfficeSettingSaveOrderCheckSettingsConsolidationParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                OCS_Id_Consolidation = OCS_Id_Consolidation
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveOrderCheckSettingsConsolidation/", param);
        }
        public bool SaveOrderCheckSettingsPriceItemCost(int OFF_Id, int USR_Id, int OCS_Id_PriceItemCost)
        {
            var param = new UserOfficeSettingSaveOrderCheckSettingsPriceItemCostParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                OCS_Id_PriceItemCost = OCS_Id_PriceItemCost
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveOrderCheckSettingsPriceItemCost/", param);
        }
        public bool SaveOrderCheckSettingsConsignment(int OFF_Id, int USR_Id, int OCS_Id_Consignment)
        {
            var param = new UserOfficeSettingSaveOrderCheckSettingsConsignmentParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                OCS_Id_Consignment = OCS_Id_Consignment
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveOrderCheckSettingsConsignment/", param);
        }
        public bool SaveDispatchFilter(int OFF_Id, int USR_Id, int SFI_Id)
        {
            var param = new UserOfficeSettingSaveDispatchFilterParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                SFI_Id = SFI_Id
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveDispatchFilter/", param);
        }
        public bool SaveRoutingSetting(int OFF_Id, int USR_Id, int ROS_Id)
        {
            var param = new UserOfficeSettingSaveRoutingSettingParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                ROS_Id = ROS_Id
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveRoutingSetting/", param);
        }
        public bool AddUserFreightBillPrinter(int OFF_Id, int USR_Id, string printer)
        {
            // Sends the printer string with the office and user ids; DeleteUserFreightBillPrinter
            // instead takes a UFP_Id and no user id.
            var param = new UserOfficeSettingAddUserFreightBillPrinterParameter
            {
                OFF_Id = OFF_Id,
                USR_Id = USR_Id,
                printer = printer
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/AddUserFreightBillPrinter/", param);

        }
        /// <summary>
        /// The only method here without a USR_Id; it sends just the office id and UFP_Id.
        /// </summary>
        public bool DeleteUserFreightBillPrinter(int OFF_Id, int UFP_Id)
        {
            var param = new UserOfficeSettingDeleteUserFreightBillPrinterParameter
            {
                OFF_Id = OFF_Id,
                UFP_Id = UFP_Id
            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/DeleteUserFreightBillPrinter/", param);
        }

        public bool SaveClientUIState(int OFF_Id, int USR_Id, string UOS_ClientUIState)
        {
            // The UI state travels as one string, forwarded as given; its content and length are
            // left to the caller.
            var param = new UserOfficeSettingSaveClientUIStateParameter
                            {
                                OFF_Id = OFF_Id,
                                USR_Id = USR_Id,
                                UOS_ClientUIState = UOS_ClientUIState
                            };
            return _callerBase.RestCall<bool>("/SettingsUserOfficeSetting/SaveClientUIState/", param);

        }
    }
}
