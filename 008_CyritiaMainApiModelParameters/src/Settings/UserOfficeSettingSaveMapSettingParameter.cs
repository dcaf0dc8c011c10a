/*
 * Holds the integers OFF_Id and USR_Id, the decimals UOS_Latitude, UOS_Longitude and
 * UOS_ZoomLevel, and thirteen UOS_ bool flags, which run from UOS_CenterResource through the
 * twelve UOS_DispatchMapShow switches. Because these are decimals, the coordinates and the zoom
 * level are held in base ten, without binary floating-point rounding. Any number left unset reads
 * 0, and any flag left unset reads false, so a partly filled object still carries a value for
 * every field.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingSaveMapSettingParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public decimal UOS_Latitude { get; set; }
        public decimal UOS_Longitude { get; set; }
        public decimal UOS_ZoomLevel { get; set; }
        public bool UOS_CenterResource { get; set; }
        public bool UOS_DispatchMapShowAddressSortOrder { get; set; }
        public bool UOS_DispatchMapShowAddressDescr { get; set; }
        public bool UOS_DispatchMapShowAddressLines { get; set; }
        public bool UOS_DispatchMapShowAddressDelayIndicators { get; set; }
        public bool UOS_DispatchMapShowAddressEta { get; set; }
        public bool UOS_DispatchMapShowAddressPickupDeliveryIndicators { get; set; }
        public bool UOS_DispatchMapShowAssignedShipments { get; set; }
        public bool UOS_DispatchMapShowPrePlannedShipments { get; set; }
        public bool UOS_DispatchMapShowShipmentSuggestions { get; set; }
        public bool UOS_DispatchMapShowOnlyTodaysShipments { get; set; }
        public bool UOS_DispatchMapShowSelectedShipments { get; set; }
        public bool UOS_DispatchMapShowShipmentsWithoutResource { get; set; }
    }
}
