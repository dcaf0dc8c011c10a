/*
 * Holds one route optimizer settings record as a cache item, filled from a DataRow whose columns
 * carry the ROS_ prefix. Load first runs LoadAsSearchResult for the identifying fields used in
 * search lists (office id, id, name, active and default flags) and then reads every remaining
 * setting. A fully loaded object therefore holds everything a search result holds, plus the
 * settings. The parameterless constructor instead gives a blank record that is active, not
 * default, and has an empty name and description.
 */
using NodaTime;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class RouteOptimizerSetting : CacheItemModelBase
    {
        public string ROS_Descr { get; set; }
        public bool ROS_IgnoreTimeConstraints { get; set; }
        public bool ROS_OnlyIgnoreLatestTimes { get; set; }
        public bool ROS_SimpleMode { get; set; }
        public bool ROS_ReversePickuporder { get; set; }
        public bool ROS_CalculateDrivingTimeFromCurrentPosition { get; set; }
        public bool ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime { get; set; }
        /// <summary>
        /// Nullable, so a setting with no time of day stays null and is not confused with the
        /// default LocalTime, which is midnight; the same holds for ROS_NoDeliveryBeforeTime.
        /// </summary>
        public LocalTime? ROS_NoPickupBeforeTime { get; set; }
        public LocalTime? ROS_NoDeliveryBeforeTime { get; set; }
        public int ROS_ExtraTimeForDeadLineInSeconds { get; set; }
        public int ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds { get; set; }
        public int ROS_ServiceTime { get; set; }
        public bool ROS_UseManualServiceTime { get; set; }
        public bool ROS_LogRouting { get; set; }
        public bool ROS_LogEta { get; set; }
        public int ROS_NumberOfMaximumReoptimizationsAllowed { get; set; }
        public int ROS_ReoptimizationAddTimeInSeconds { get; set; }
        public bool ROS_IgnoreTimesAfterLastReoptimization { get; set; }
        public bool ROS_MoveEarliestDatesToToday { get; set; }
        public bool ROS_MoveLatestDatesToToday { get; set; }
        public bool ROS_SendDispatchMessage { get; set; }
        public int ROS_NumberOfConcurrentCalculations { get; set; }
        public int ROS_ResourcePositionLogAgeThresholdInMinutes { get; set; }
        public bool ROS_UseWeightLimit { get; set; }
        public bool ROS_UseVolumeLimit { get; set; }
        public bool ROS_UseAreaLimit { get; set; }
        public bool ROS_UseLoadMeterLimit { get; set; }
        public bool ROS_UseExtraDimension1Limit { get; set; }
        public bool ROS_UseExtraDimension2Limit { get; set; }
        public bool ROS_UseExtraDimension3Limit { get; set; }
        public bool ROS_UseExtraDimension4Limit { get; set; }
        public bool ROS_UseExtraDimension5Limit { get; set; }
        public bool ROS_UsePriceLimit { get; set; }
        public bool ROS_UseDeliveryOptionsAsEquipment { get; set; }
        /// <summary>
        /// This is the only nullable integer setting, so an unset price limit can be told apart
        /// from a limit of 0. Whether the limit is applied at all is held separately in
        /// ROS_UsePriceLimit.
        /// </summary>
        public int? ROS_PriceLimit { get; set; }
        public int ROS_MultiVehicleOptimizationCalculationTimeSeconds { get; set; }
        public bool ROS_UseBalancingMode { get; set; }
        public bool ROS_UseResourceHomePosition { get; set; }
        public bool ROS_LoadActiveShipmentsForSelectedVehicles { get; set; }
        public int ROS_DistanceTimeWeighting { get; set; }
        public bool ROS_ShowFeedbackWindow { get; set; }
        public bool ROS_EditSortOrder { get; set; }
        public bool ROS_WarnAboutShipmentsWithBadAccuracy { get; set; }
        public bool ROS_WarnAboutVehiclesWithoutPosition { get; set; }
        public bool ROS_WarnAboutVehiclesWithOldPosition { get; set; }
        public bool ROS_WarnAboutShipmentsThatAreImpossibleToDo { get; set; }
        public bool ROS_WarnAboutVehiclesWithZeroInCapacity { get; set; }
        public bool ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles { get; set; }

        /// <summary>
        /// Sets up a new, unsaved setting. Name and ROS_Descr start as empty strings rather than
        /// null, while every other flag starts false, every int at 0 and the two times at null, as
        /// the language defaults give.
        /// </summary>
        public RouteOptimizerSetting()
        {
            IsActive = true;
            IsDefault = false;
            Name = string.Empty;
            ROS_Descr = string.Empty;
        }

        /// <summary>
        /// The row must contain every column Load reads, including OFF_Id, or the DataRow indexer
        /// throws ArgumentException for the missing name.
        /// </summary>
        public RouteOptimizerSetting(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// The direct casts need each of these columns to be non-null and of exactly the cast type.
        /// A DBNull in ROS_Active, or a ROS_Id stored as a 64-bit integer, throws
        /// InvalidCastException on unboxing.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {

            OFF_Id = (Int32)dr["OFF_Id"];
            Id = (Int32)dr["ROS_Id"];
            Name = (string)dr["ROS_Name"];
            IsActive = (Boolean)dr["ROS_Active"];
            IsDefault = (Boolean)dr["ROS_Default"];

        }

        public void Load(DataRow dr)
        {
            // Must come first because it sets the identity fields; the rest of Load only adds the
            // settings columns on top of them.
            LoadAsSearchResult(dr);
            // Columns read through Util helpers may be DBNull in the row. The columns cast
            // straight to Boolean or Int32 below must always hold a value, or the cast throws.
            ROS_Descr = Util.CheckForNullableString(dr["ROS_Descr"]);
            ROS_IgnoreTimeConstraints = (Boolean)dr["ROS_IgnoreTimeConstraints"];
            ROS_OnlyIgnoreLatestTimes = (Boolean)dr["ROS_OnlyIgnoreLatestTimes"];
            ROS_SimpleMode = (Boolean)dr["ROS_SimpleMode"];
            ROS_ReversePickuporder = (Boolean)dr["ROS_ReversePickuporder"];
            ROS_CalculateDrivingTimeFromCurrentPosition = (Boolean)dr["ROS_CalculateDrivingTimeFromCurrentPosition"];
            ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime = (Boolean)dr["ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime"];
            ROS_NoPickupBeforeTime = Util.CheckForNullableLocalTime(dr["ROS_NoPickupBeforeTime"]);
            ROS_NoDeliveryBeforeTime = Util.CheckForNullableLocalTime(dr["ROS_NoDeliveryBeforeTime"]);
            ROS_ExtraTimeForDeadLineInSeconds = Util.CheckForNullInteger(dr["ROS_ExtraTimeForDeadLineInSeconds"]);
            ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds = Util.CheckForNullInteger(dr["ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds"]);
            ROS_ServiceTime = Util.CheckForNullInteger(dr["ROS_ServiceTime"]);
            ROS_UseManualServiceTime = (Boolean)dr["ROS_UseManualServiceTime"];
            ROS_LogRouting = (Boolean)dr["ROS_LogRouting"];
            ROS_LogEta = (Boolean)dr["ROS_LogEta"];
            // Unlike ROS_ReoptimizationAddTimeInSeconds just below, this count is unboxed
            // directly, so a DBNull here fails the whole load.
            ROS_NumberOfMaximumReoptimizationsAllowed = (Int32)dr["ROS_NumberOfMaximumReoptimizationsAllowed"];
            ROS_ReoptimizationAddTimeInSeconds = Util.CheckForNullInteger(dr["ROS_ReoptimizationAddTimeInSeconds"]);
            ROS_IgnoreTimesAfterLastReoptimization = (Boolean)dr["ROS_IgnoreTimesAfterLastReoptimization"];
            ROS_MoveEarliestDatesToToday = (Boolean)dr["ROS_MoveEarliestDatesToToday"];
            ROS_MoveLatestDatesToToday = (Boolean)dr["ROS_MoveLatestDatesToToday"];
            ROS_SendDispatchMessage = (Boolean)dr["ROS_SendDispatchMessage"];
            ROS_NumberOfConcurrentCalculations = (Int32)dr["ROS_NumberOfConcurrentCalculations"];
            ROS_ResourcePositionLogAgeThresholdInMinutes = Util.CheckForNullInteger(dr["ROS_ResourcePositionLogAgeThresholdInMinutes"]);
            ROS_UseWeightLimit = (Boolean)dr["ROS_UseWeightLimit"];
            ROS_UseVolumeLimit = (Boolean)dr["ROS_UseVolumeLimit"];
            ROS_UseAreaLimit = (Boolean)dr["ROS_UseAreaLimit"];
            ROS_UseLoadMeterLimit = (Boolean)dr["ROS_UseLoadMeterLimit"];
            ROS_UseExtraDimension1Limit = (Boolean)dr["ROS_UseExtraDimension1Limit"];
            ROS_UseExtraDimension2Limit = (Boolean)dr["ROS_UseExtraDimension2Limit"];
            ROS_UseExtraDimension3Limit = (Boolean)dr["ROS_UseExtraDimension3Limit"];
            ROS_UseExtraDimension4Limit = (Boolean)dr["ROS_UseExtraDimension4Limit"];
            ROS_UseExtraDimension5Limit = (Boolean)dr["ROS_UseExtraDimension5Limit"];
            ROS_UsePriceLimit = (Boolean)dr["ROS_UsePriceLimit"];
            ROS_UseDeliveryOptionsAsEquipment = (Boolean)dr["ROS_UseDeliveryOptionsAsEquipment"];
            ROS_PriceLimit = Util.CheckForNullableInteger(dr["ROS_PriceLimit"]);
            // This value and ROS_DistanceTimeWeighting are also unboxed directly, so both columns
            // have to be non-null integers of exactly Int32.
            ROS_MultiVehicleOptimizationCalculationTimeSeconds = (Int32)dr["ROS_MultiVehicleOptimizationCalculationTimeSeconds"];
            ROS_UseBalancingMode = (Boolean)dr["ROS_UseBalancingMode"];
            ROS_UseResourceHomePosition = (Boolean)dr["ROS_UseResourceHomePosition"];
            ROS_LoadActiveShipmentsForSelectedVehicles = (Boolean)dr["ROS_LoadActiveShipmentsForSelectedVehicles"];
            ROS_DistanceTimeWeighting = (Int32)dr["ROS_DistanceTimeWeighting"];
            ROS_ShowFeedbackWindow = (Boolean)dr["ROS_ShowFeedbackWindow"];
            ROS_EditSortOrder = (Boolean)dr["ROS_EditSortOrder"];
            ROS_WarnAboutShipmentsWithBadAccuracy = (Boolean)dr["ROS_WarnAboutShipmentsWithBadAccuracy"];
            ROS_WarnAboutVehiclesWithoutPosition = (Boolean)dr["ROS_WarnAboutVehiclesWithoutPosition"];
            ROS_WarnAboutVehiclesWithOldPosition = (Boolean)dr["ROS_WarnAboutVehiclesWithOldPosition"];
            ROS_WarnAboutShipmentsThatAreImpossibleToDo = (Boolean)dr["ROS_WarnAboutShipmentsThatAreImpossibleToDo"];
            ROS_WarnAboutVehiclesWithZeroInCapacity = (Boolean)dr["ROS_WarnAboutVehiclesWithZeroInCapacity"];
            ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles = (Boolean)dr["ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles"];
        }

    }
}
