/*
 * Holds one route optimizer configuration: time handling, reoptimization limits, capacity limit
 * switches, warning switches, and two ordered column lists, one for resources and one for
 * shipments. The constructor sets the defaults a new configuration starts with.
 * CreateDefaultColumns replaces both column lists with the ones built by the static Populate
 * methods. LoadAsSearchResult reads the identifying columns, and Load calls it before reading
 * every other scalar column from the same DataRow. Neither load method touches ResourceColumns or
 * ShipmentColumns; after a load they hold what was there before, which for a new object is two
 * empty lists.
 */
using NodaTime;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class RouteOptimizerSetting : ModelBase
    {
        public int ROS_Id { get; set; }
        public string ROS_Name { get; set; }
        public string ROS_Descr { get; set; }
        public bool ROS_IgnoreTimeConstraints { get; set; }
        public bool ROS_OnlyIgnoreLatestTimes { get; set; }
        public bool ROS_SimpleMode { get; set; }
        public bool ROS_ReversePickuporder { get; set; }
        /// <summary>
        /// JsonIgnoreCondition.Never keeps this property in the JSON even at its default value,
        /// overriding a serializer-wide DefaultIgnoreCondition. The constructor sets true, so if a
        /// stored false were omitted, deserialization, which runs the constructor first, would read
        /// it back as true.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ROS_CalculateDrivingTimeFromCurrentPosition { get; set; }
        public bool ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime { get; set; }
        public bool ROS_UseManualServiceTime { get; set; }
        public LocalTime? ROS_NoPickupBeforeTime { get; set; }
        public LocalTime? ROS_NoDeliveryBeforeTime { get; set; }
        public int ROS_ServiceTimeInSeconds { get; set; }
        public int ROS_ExtraTimeForDeadLineInSeconds { get; set; }
        public int ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds { get; set; }
        public bool ROS_LogRouting { get; set; }
        public bool ROS_LogEta { get; set; }
        public int ROS_NumberOfMaximumReoptimizationsAllowed { get; set; }
        public int ROS_ReoptimizationAddTimeInSeconds { get; set; }
        public bool ROS_IgnoreTimesAfterLastReoptimization { get; set; }
        public bool ROS_MoveEarliestDatesToToday { get; set; }
        public bool ROS_MoveLatestDatesToToday { get; set; }
        public bool ROS_SendDispatchMessage { get; set; }
        /// <summary>
        /// Always serialized for the same reason: the constructor default is 4, so an omitted 0
        /// would come back as 4.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int ROS_NumberOfConcurrentCalculations { get; set; }
        /// <summary>
        /// Constructor default is 60; Load reads it through Util.CheckForNullInteger, unlike
        /// ROS_NumberOfConcurrentCalculations, which is cast directly.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int ROS_ResourcePositionLogAgeThresholdInMinutes { get; set; }
        /// <summary>
        /// Each Use...Limit flag is a switch held apart from any limit value; only the price switch
        /// has a matching value here, ROS_PriceLimit.
        /// </summary>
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
        /// Nullable and read through Util.CheckForNullableInteger, so a price limit can be absent
        /// whether ROS_UsePriceLimit is set or cleared.
        /// </summary>
        public int? ROS_PriceLimit { get; set; }
        /// <summary>
        /// Constructor default is 30; always serialized, so a stored 0 does not turn back into 30.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int ROS_MultiVehicleOptimizationCalculationTimeSeconds { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ROS_UseBalancingMode { get; set; }
        public bool ROS_UseResourceHomePosition { get; set; }
        public bool ROS_LoadActiveShipmentsForSelectedVehicles { get; set; }
        /// <summary>
        /// Constructor default is 30; cast directly in Load, so the column must hold a non-null
        /// int.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int ROS_DistanceTimeWeighting { get; set; }
        public bool ROS_ShowFeedbackWindow { get; set; }
        public bool ROS_EditSortOrder { get; set; }
        /// <summary>
        /// The six Warn flags all default to true in the constructor and are each marked to be
        /// always serialized, so a false setting survives a JSON round trip.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ROS_WarnAboutShipmentsWithBadAccuracy { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ROS_WarnAboutVehiclesWithoutPosition { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ROS_WarnAboutVehiclesWithOldPosition { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ROS_WarnAboutShipmentsThatAreImpossibleToDo { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ROS_WarnAboutVehiclesWithZeroInCapacity { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles { get; set; }

        #region List
        /// <summary>
        /// Each item's IsResourceColumn and IsShipmentColumn flags say which of these two lists the
        /// factories below built it for.
        /// </summary>
        public List<RouteOptimizerColumnControlSetting> ResourceColumns { get; set; }
        public List<RouteOptimizerColumnControlSetting> ShipmentColumns { get; set; }
        #endregion

        /// <summary>
        /// Starts active with an empty name, description and column lists. The capacity limits,
        /// home position, sort editing and feedback window are off, while balancing mode, driving
        /// time from the current position and every warning are on.
        /// </summary>
        public RouteOptimizerSetting()
        {
            IsActive = true;
            ROS_Name = string.Empty;
            ROS_Descr = string.Empty;
            ResourceColumns = new List<RouteOptimizerColumnControlSetting>();
            ShipmentColumns = new List<RouteOptimizerColumnControlSetting>();
            ROS_NumberOfConcurrentCalculations = 4;
            ROS_ResourcePositionLogAgeThresholdInMinutes = 60;
            ROS_CalculateDrivingTimeFromCurrentPosition = true;
            ROS_MultiVehicleOptimizationCalculationTimeSeconds = 30;
            ROS_UseWeightLimit = false;
            ROS_UseVolumeLimit = false;
            ROS_UseAreaLimit = false;
            ROS_UseLoadMeterLimit = false;
            ROS_UseExtraDimension1Limit = false;
            ROS_UseExtraDimension2Limit = false;
            ROS_UseExtraDimension3Limit = false;
            ROS_UseExtraDimension4Limit = false;
            ROS_UseExtraDimension5Limit = false;
            ROS_UseBalancingMode = true;
            ROS_UseResourceHomePosition = false;
            ROS_LoadActiveShipmentsForSelectedVehicles = false;
            ROS_DistanceTimeWeighting = 30;
            ROS_ShowFeedbackWindow = false;
            ROS_EditSortOrder = false;
            ROS_WarnAboutShipmentsWithBadAccuracy = true;
            ROS_WarnAboutVehiclesWithoutPosition = true;
            ROS_WarnAboutVehiclesWithOldPosition = true;
            ROS_WarnAboutShipmentsThatAreImpossibleToDo = true;
            ROS_WarnAboutVehiclesWithZeroInCapacity = true;
            ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles = true;
        }

        /// <summary>
        /// Replaces rather than merges with any existing column lists, so columns loaded or edited
        /// earlier are discarded.
        /// </summary>
        public void CreateDefaultColumns()
        {
            ResourceColumns = PopulateResourceColumns();
            ShipmentColumns = PopulateShipmentColumns();
        }


        /// <summary>
        /// Builds the default shipment columns. The post-increment gives each entry its position as
        /// ROO_Order: the first gets 0 and order becomes 1, and so on, so the 18 entries get orders
        /// 0 through 17. The last call passes order without incrementing because no entry follows.
        /// Reordering these lines changes only the order values, not which ROC ids are included.
        /// </summary>
        public static List<RouteOptimizerColumnControlSetting> PopulateShipmentColumns()
        {
            var order = 0;

            return new List<RouteOptimizerColumnControlSetting>
            {                
                CreateShipmentColumn(20, order++),
                CreateShipmentColumn(22, order++),
                CreateShipmentColumn(7, order++),
                CreateShipmentColumn(8, order++),
                CreateShipmentColumn(35, order++),
                CreateShipmentColumn(9, order++),
                CreateShipmentColumn(10, order++),
                CreateShipmentColumn(11, order++),
                CreateShipmentColumn(34, order++),
                CreateShipmentColumn(12, order++),
                CreateShipmentColumn(21, order++),
                CreateShipmentColumn(13, order++),
                CreateShipmentColumn(25, order++),
                CreateShipmentColumn(26, order++),
                CreateShipmentColumn(27, order++),
                CreateShipmentColumn(28, order++),
                CreateShipmentColumn(31, order++),
                CreateShipmentColumn(32, order),
            };
        }

        /// <summary>
        /// Creates an unsaved shipment column. Only the ROC id, the order and the two flags are
        /// set, so ROO_Id, ROO_ROS_Id, ROO_Width and OFF_Id keep their type default of 0.
        /// </summary>
        public static RouteOptimizerColumnControlSetting CreateShipmentColumn(int ROC_Id, int order)
        {
            return new RouteOptimizerColumnControlSetting
            {
                IsResourceColumn = false,
                IsShipmentColumn = true,
                ROO_ROC_Id = ROC_Id,
                ROO_Order = order,
            };
        }

        /// <summary>
        /// Builds the two default resource columns, ROC ids 1 and 2, with orders 0 and 1 from the
        /// same post-increment pattern as the shipment list.
        /// </summary>
        public static List<RouteOptimizerColumnControlSetting> PopulateResourceColumns()
        {
            var order = 0;

            return new List<RouteOptimizerColumnControlSetting>
            {
                CreateResourceColumn(1, order++),
                CreateResourceColumn(2, order++),
            };
        }

        /// <summary>
        /// Mirrors CreateShipmentColumn with the flags swapped, so each item has exactly one of
        /// IsResourceColumn and IsShipmentColumn set.
        /// </summary>
        public static RouteOptimizerColumnControlSetting CreateResourceColumn(int ROC_Id, int order)
        {
            return new RouteOptimizerColumnControlSetting
            {
                IsResourceColumn = true,
                IsShipmentColumn = false,
                ROO_ROC_Id = ROC_Id,
                ROO_Order = order,
            };

        }

        /// <summary>
        /// Reads only the columns needed to list settings. ROS_Active is cast directly and must be
        /// a non-null bool. ROS_Default passes through Convert.ToBoolean, which also accepts a
        /// numeric value and maps any non-zero number to true.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ROS_Id = (int)dr["ROS_Id"];
            ROS_Name = (string)dr["ROS_Name"];
            IsActive = (bool)dr["ROS_Active"];
            IsDefault = System.Convert.ToBoolean(dr["ROS_Default"]);
        }

        /// <summary>
        /// LoadAsSearchResult runs first, then every remaining scalar column is read. Values that
        /// may be null use Util helpers: the description, the two LocalTime cut-offs, several
        /// second and minute counts, and the price limit. The rest are direct casts that throw
        /// InvalidCastException on DBNull or a mismatched type, and a missing column makes the
        /// indexer throw. A throw midway leaves the object partly overwritten.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            ROS_Descr = Util.CheckForNullableString(dr["ROS_Descr"]);
            ROS_IgnoreTimeConstraints = (bool)dr["ROS_IgnoreTimeConstraints"];
            ROS_OnlyIgnoreLatestTimes = (bool)dr["ROS_OnlyIgnoreLatestTimes"];
            ROS_SimpleMode = (bool)dr["ROS_SimpleMode"];
            ROS_ReversePickuporder = (bool)dr["ROS_ReversePickuporder"];
            ROS_CalculateDrivingTimeFromCurrentPosition = (bool)dr["ROS_CalculateDrivingTimeFromCurrentPosition"];
            ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime = (bool)dr["ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime"];
            ROS_UseManualServiceTime = (bool)dr["ROS_UseManualServiceTime"];
            ROS_NoPickupBeforeTime = Util.CheckForNullableLocalTime(dr["ROS_NoPickupBeforeTime"]);
            ROS_NoDeliveryBeforeTime = Util.CheckForNullableLocalTime(dr["ROS_NoDeliveryBeforeTime"]);
            ROS_ExtraTimeForDeadLineInSeconds = Util.CheckForNullInteger(dr["ROS_ExtraTimeForDeadLineInSeconds"]);
            ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds = Util.CheckForNullInteger(dr["ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds"]);
            // The column is named ROS_ServiceTime, without the InSeconds suffix the property has,
            // so renaming either side must keep this mapping.
            ROS_ServiceTimeInSeconds = Util.CheckForNullInteger(dr["ROS_ServiceTime"]);
            ROS_LogRouting = (bool)dr["ROS_LogRouting"];
            ROS_LogEta = (bool)dr["ROS_LogEta"];
            ROS_NumberOfMaximumReoptimizationsAllowed = (int)dr["ROS_NumberOfMaximumReoptimizationsAllowed"];
            ROS_ReoptimizationAddTimeInSeconds = Util.CheckForNullInteger(dr["ROS_ReoptimizationAddTimeInSeconds"]);
            ROS_IgnoreTimesAfterLastReoptimization = (bool)dr["ROS_IgnoreTimesAfterLastReoptimization"];
            ROS_MoveEarliestDatesToToday = (bool)dr["ROS_MoveEarliestDatesToToday"];
            ROS_MoveLatestDatesToToday = (bool)dr["ROS_MoveLatestDatesToToday"];
            ROS_SendDispatchMessage = (bool)dr["ROS_SendDispatchMessage"];
            ROS_NumberOfConcurrentCalculations = (int)dr["ROS_NumberOfConcurrentCalculations"];
            ROS_ResourcePositionLogAgeThresholdInMinutes = Util.CheckForNullInteger(dr["ROS_ResourcePositionLogAgeThresholdInMinutes"]);
            ROS_UseWeightLimit = (bool)dr["ROS_UseWeightLimit"];
            ROS_UseVolumeLimit = (bool)dr["ROS_UseVolumeLimit"];
            ROS_UseAreaLimit = (bool)dr["ROS_UseAreaLimit"];
            ROS_UseLoadMeterLimit = (bool)dr["ROS_UseLoadMeterLimit"];
            ROS_UseExtraDimension1Limit = (bool)dr["ROS_UseExtraDimension1Limit"];
            ROS_UseExtraDimension2Limit = (bool)dr["ROS_UseExtraDimension2Limit"];
            ROS_UseExtraDimension3Limit = (bool)dr["ROS_UseExtraDimension3Limit"];
            ROS_UseExtraDimension4Limit = (bool)dr["ROS_UseExtraDimension4Limit"];
            ROS_UseExtraDimension5Limit = (bool)dr["ROS_UseExtraDimension5Limit"];
            ROS_UsePriceLimit = (bool)dr["ROS_UsePriceLimit"];
            ROS_UseDeliveryOptionsAsEquipment = (bool)dr["ROS_UseDeliveryOptionsAsEquipment"];
            ROS_PriceLimit = Util.CheckForNullableInteger(dr["ROS_PriceLimit"]);
            ROS_MultiVehicleOptimizationCalculationTimeSeconds = (int)dr["ROS_MultiVehicleOptimizationCalculationTimeSeconds"];
            ROS_UseBalancingMode = (bool)dr["ROS_UseBalancingMode"];
            ROS_UseResourceHomePosition = (bool)dr["ROS_UseResourceHomePosition"];
            ROS_LoadActiveShipmentsForSelectedVehicles = (bool)dr["ROS_LoadActiveShipmentsForSelectedVehicles"];
            ROS_DistanceTimeWeighting = (int)dr["ROS_DistanceTimeWeighting"];
            ROS_ShowFeedbackWindow = (bool)dr["ROS_ShowFeedbackWindow"];
            ROS_EditSortOrder = (bool)dr["ROS_EditSortOrder"];
            ROS_WarnAboutShipmentsWithBadAccuracy = (bool)dr["ROS_WarnAboutShipmentsWithBadAccuracy"];
            ROS_WarnAboutVehiclesWithoutPosition = (bool)dr["ROS_WarnAboutVehiclesWithoutPosition"];
            ROS_WarnAboutVehiclesWithOldPosition = (bool)dr["ROS_WarnAboutVehiclesWithOldPosition"];
            ROS_WarnAboutShipmentsThatAreImpossibleToDo = (bool)dr["ROS_WarnAboutShipmentsThatAreImpossibleToDo"];
            ROS_WarnAboutVehiclesWithZeroInCapacity = (bool)dr["ROS_WarnAboutVehiclesWithZeroInCapacity"];
            ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles = (bool)dr["ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles"];
            
        }
    }
}
