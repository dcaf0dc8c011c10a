/*
 * Carries one shipment through route optimization. It holds the source shipment view model, the
 * pickup and delivery address indexes and the estimated times, each with a _Suggestion
 * counterpart. It also holds the adjusted time windows, the assigned resource, trip-section and
 * driving figures, and the required equipment. Newtonsoft.Json serializes the public properties
 * but skips the view model, so a deserialized copy has Shipment null. ToString prints most fields
 * as one pipe-separated line of fixed-width columns for logging. Several values are not printed:
 * the SHI_Id property, the _Suggestion fields, ResourceOFF_Id, IsLockedToResource,
 * TotalDelayInSeconds and RequiredEquipment.
 */
using Newtonsoft.Json;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;
using System;
using System.Text;

namespace Cyritia.Main.Order.DispatchV2.RouteOptimization
{
    public class RouteOptimizerShipment
    {
        /// <summary>
        /// JsonIgnore keeps the full view model out of JSON. After a round trip through
        /// serialization this property is null, and ToString then prints 0 for the three shipment
        /// ids.
        /// </summary>
        [JsonIgnore]
        public ShipmentViewModel? Shipment { get; set; }

        /// <summary>
        /// ToString does not print this value. It prints Shipment?.SHI_Id instead, so the two can
        /// disagree in log output when Shipment is null or holds a different shipment.
        /// </summary>
        public int SHI_Id { get; set; }

        public int? AddressIndexFrom { get; set; }

        public int? AddressIndexTo { get; set; }

        /// <summary>
        /// The _Suggestion properties sit beside the current values. Nothing in this class copies
        /// one into the other.
        /// </summary>
        public int? AddressIndexFrom_Suggestion { get; set; }

        public int? AddressIndexTo_Suggestion { get; set; }

        public DateTime? EstimatedPickupTime { get; set; }

        public DateTime? EstimatedDeliveryTime { get; set; }

        public DateTime? EstimatedPickupTime_Suggestion { get; set; }

        public DateTime? EstimatedDeliveryTime_Suggestion { get; set; }

        /// <summary>
        /// All four adjusted window bounds are nullable. A null bound prints as an empty, padded
        /// column in ToString.
        /// </summary>
        public DateTime? AdjustedEarliestPickupTime { get; set; }
        public DateTime? AdjustedLatestPickupTime { get; set; }
        public DateTime? AdjustedEarliestDeliveryTime { get; set; }
        public DateTime? AdjustedLatestDeliveryTime { get; set; }
        public DateTime? DrivingTimeToPickup { get; set; }
        public DateTime? DrivingTimeToDelivery { get; set; }
        /// <summary>
        /// ResourceOFF_Id and ResourceId together name the assigned resource, matching the field
        /// pair on RouteOptimizerVehicle. Only ResourceId appears in ToString.
        /// </summary>
        public int ResourceOFF_Id { get; set; }
        public int ResourceId { get; set; }
        public bool IsPickedUp { get; set; }
        public bool IsLockedToResource { get; set; }

        //For trip optimization
        public decimal? LatitudeFrom { get; set; }
        public decimal? LongitudeFrom { get; set; }
        /// <summary>
        /// These int values default to 0 when unset, so 0 in the log can mean either a real zero or
        /// a value never filled in.
        /// </summary>
        public int DrivingTimeToDeliverySeconds { get; set; }
        public int DrivingDistancePickup { get; set; }
        public int DrivingDistanceDelivery { get; set; }
        public int TotalDrivingTime { get; set; }
        public int TotalDelayInSeconds { get; set; }
        public int TripSectionNumberFrom { get; set; }
        public int TripSectionNumberTo { get; set; }

        public string[]? RequiredEquipment { get; set; }

        /// <summary>
        /// Each value goes through Util.CutAndPad with a fixed width: 10 for ids and coordinates, 3
        /// for address indexes, 20 for dates, 4 for ResourceId, 5 for flags and driving figures,
        /// and 2 for trip sections. Each field ends with " | ", including the last.
        /// </summary>
        public override string? ToString()
        {
            StringBuilder strBuffer = new StringBuilder();
            int dateColumnLength = 20;
            // If Shipment is null, the ?? 0 fallback prints "0", for example "SHI_Id: 0" followed
            // by padding.
            strBuffer.Append("SHI_Id: ").Append(Util.CutAndPad((Shipment?.SHI_Id ?? 0).ToString(), 10)).Append(" | ");
            strBuffer.Append("SHI_DEL_Id: ").Append(Util.CutAndPad((Shipment?.SHI_DEL_Id ?? 0).ToString(), 10)).Append(" | ");
            strBuffer.Append("SHI_VHC_Id: ").Append(Util.CutAndPad((Shipment?.SHI_VHC_Id ?? 0).ToString(), 10)).Append(" | ");
            // ToString on a nullable int without a value returns an empty string. A missing
            // AddressIndexFrom therefore prints as a blank 3-wide column, not as "null".
            strBuffer.Append("AddressIndexFrom: ").Append(Util.CutAndPad(AddressIndexFrom.ToString(), 3)).Append(" | ");
            strBuffer.Append("AddressIndexTo: ").Append(Util.CutAndPad(AddressIndexTo.ToString(), 3)).Append(" | ");
            // A DateTime's ToString uses the current culture, so the text placed in the
            // 20-character column depends on the culture the process runs under.
            strBuffer.Append("EstimatedPickupTime: ").Append(Util.CutAndPad(EstimatedPickupTime.ToString(), dateColumnLength)).Append(" | ");
            strBuffer.Append("EstimatedDeliveryTime: ").Append(Util.CutAndPad(EstimatedDeliveryTime.ToString(), dateColumnLength)).Append(" | ");
            strBuffer.Append("AdjustedEarliestPickupTime: ").Append(Util.CutAndPad(AdjustedEarliestPickupTime.ToString(), dateColumnLength)).Append(" | ");
            strBuffer.Append("AdjustedLatestPickupTime: ").Append(Util.CutAndPad(AdjustedLatestPickupTime.ToString(), dateColumnLength)).Append(" | ");
            strBuffer.Append("AdjustedEarliestDeliveryTime: ").Append(Util.CutAndPad(AdjustedEarliestDeliveryTime.ToString(), dateColumnLength)).Append(" | ");
            strBuffer.Append("AdjustedLatestDeliveryTime: ").Append(Util.CutAndPad(AdjustedLatestDeliveryTime.ToString(), dateColumnLength)).Append(" | ");
            strBuffer.Append("DrivingTimeToPickup: ").Append(Util.CutAndPad(DrivingTimeToPickup.ToString(), dateColumnLength)).Append(" | ");
            strBuffer.Append("DrivingTimeToDelivery: ").Append(Util.CutAndPad(DrivingTimeToDelivery.ToString(), dateColumnLength)).Append(" | ");
            strBuffer.Append("ResourceId: ").Append(Util.CutAndPad(ResourceId.ToString(), 4)).Append(" | ");
            strBuffer.Append("IsPickedUp: ").Append(Util.CutAndPad(IsPickedUp.ToString(), 5)).Append(" | ");
            strBuffer.Append("LatitudeFrom: ").Append(Util.CutAndPad(LatitudeFrom.ToString(), 10)).Append(" | ");
            strBuffer.Append("LongitudeFrom: ").Append(Util.CutAndPad(LongitudeFrom.ToString(), 10)).Append(" | ");
            strBuffer.Append("DrivingTimeToDeliverySeconds: ").Append(Util.CutAndPad(DrivingTimeToDeliverySeconds.ToString(), 5)).Append(" | ");
            strBuffer.Append("DrivingDistancePickup: ").Append(Util.CutAndPad(DrivingDistancePickup.ToString(), 5)).Append(" | ");
            strBuffer.Append("DrivingDistanceDelivery: ").Append(Util.CutAndPad(DrivingDistanceDelivery.ToString(), 5)).Append(" | ");
            strBuffer.Append("TotalDrivingTime: ").Append(Util.CutAndPad(TotalDrivingTime.ToString(), 5)).Append(" | ");
            strBuffer.Append("TripSectionNumberFrom: ").Append(Util.CutAndPad(TripSectionNumberFrom.ToString(), 2)).Append(" | ");
            strBuffer.Append("TripSectionNumberTo: ").Append(Util.CutAndPad(TripSectionNumberTo.ToString(), 2)).Append(" | ");

            // The result always ends with a trailing " | " separator after TripSectionNumberTo.
            return strBuffer.ToString();
        }
    }
}
