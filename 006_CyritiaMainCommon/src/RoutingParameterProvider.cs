/*
 * Turns an office id into ready-to-use routing, multi-routing, distance and location parameter
 * objects by combining the office's default route optimizer setting, the office record and named
 * office attributes. When a default optimizer setting exists, most timing, reoptimization and
 * capacity values come from that setting. Otherwise they come from office attributes, with fixed
 * fallback numbers passed in by the code. The CompleteParameters overloads work on objects the
 * caller has already built: some fields are filled only when empty, others are always overwritten.
 * The routing overload reuses GetDefaultRoutingParams so that both paths read the same attribute
 * values.
 */
using Cyritia.Main.GisProvider;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common
{
    /// <summary>
    /// Builds new objects in the two GetDefault methods and changes the caller's objects in place
    /// in the CompleteParameters overloads. It holds no state of its own beyond the two injected
    /// caches, so each call repeats every lookup.
    /// </summary>
    public class RoutingParameterProvider : IRoutingParameterProvider
    {
        /// <summary>
        /// Supplies the route optimizer settings and office records. The ForceHPR flag is read
        /// through this object's RoutingAttributesCache property rather than through the separately
        /// injected attribute cache.
        /// </summary>
        protected readonly ICache _cache;
        /// <summary>
        /// Answers every named office attribute lookup except ForceHPR. Plain string reads, bool
        /// and int reads with optional defaults, and presence checks all go through this cache.
        /// </summary>
        private readonly IRoutingAttributesCache _routingAttributesCache;

        /// <summary>
        /// Both dependencies are stored as given, with no checks. Every method dereferences them,
        /// so they must be non-null.
        /// </summary>
        public RoutingParameterProvider(ICache cache,
                IRoutingAttributesCache routingAttributesCache)
        {
            _cache = cache;
            _routingAttributesCache = routingAttributesCache;
        }

        /// <summary>
        /// Builds the multi-routing variant. It carries every field of the single-routing variant
        /// plus UseBalancingMode and the three Perform step flags, which are taken from office
        /// attributes whichever branch runs.
        /// </summary>
        public MultiRoutingParameters GetDefaultMultiRoutingParams(int OFF_Id)
        {
            // The presence of a default setting for the office decides which branch runs below.
            // This lookup is the only switch between settings-driven and attribute-driven values.
            var routeOptimizerSetting = _cache.RouteOptimizerSettings.GetDefault(OFF_Id);
            // The office record is read before the branch because both branches take BoatPenalty
            // from it. The attribute-driven branch also takes DistanceTimeWeighting from it.
            var office = _cache.Offices.GetSingle(OFF_Id, OFF_Id);
            // These two step flags go through CheckForNullableBool, while the unscheduled-orders
            // flag uses the plain bool reader. Keep this difference if the property types allow
            // it.
            var performImprovementStep = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "MapAndGuide.PerformImprovementStep").CheckForNullableBool();
            var performTourReductionStep = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "MapAndGuide.PerformTourReductionStep").CheckForNullableBool();
            // The three step values are read once, up front, because both branches assign them
            // unchanged.
            var performUnscheduledOrdersAnalysis = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.PerformUnscheduledOrdersAnalysis");

            // With a setting present, timing and reoptimization numbers come from the setting. The
            // flags DisableTourSectionDistribution, DisableReoptimization,
            // ReoptimizationCalculateAddTimeFromShipments, ClearInputPlanIfStationsAreNotFixed and
            // ReoptimizationAddTimeOnlyToLateShipmens still come from office attributes.
            if (routeOptimizerSetting != null)
            {
                // UseCalculatedServiceTimes is the inverse of ROS_UseManualServiceTime. A setting
                // with manual service time true therefore yields false here, and
                // ServiceTimeInSeconds carries ROS_ServiceTime. Capacity limits, equipment, price
                // limit and pickup order are assigned only in this branch.
                return new MultiRoutingParameters
                {
                    ProfileName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.ProfileName"),
                    DimaName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.DimaName"),

                    CalculateDrivingTimeFromCurrentPosition = routeOptimizerSetting.ROS_CalculateDrivingTimeFromCurrentPosition,
                    UseCalculatedServiceTimes = !routeOptimizerSetting.ROS_UseManualServiceTime,
                    ServiceTimeInSeconds = routeOptimizerSetting.ROS_ServiceTime,
                    IgnoreTimeConstraints = routeOptimizerSetting.ROS_IgnoreTimeConstraints,
                    OnlyIgnoreLatestTimes = routeOptimizerSetting.ROS_OnlyIgnoreLatestTimes,
                    MinimumLatestDeadlineInSeconds = routeOptimizerSetting.ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds,
                    ExtraTimeForDeadlineInSeconds = routeOptimizerSetting.ROS_ExtraTimeForDeadLineInSeconds,
                    MoveEarlyDatesThatAreTooEarlyToToday = routeOptimizerSetting.ROS_MoveEarliestDatesToToday,
                    MoveLatestDatesThatAreTooLateToToday = routeOptimizerSetting.ROS_MoveLatestDatesToToday,
                    DisableTourSectionDistribution = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.DisableTourSectionDistribution", true),
                    DisableReoptimization = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.DisableReOptimization"),
                    MaxNumberOfReoptimizationsAllowed = routeOptimizerSetting.ROS_NumberOfMaximumReoptimizationsAllowed,
                    ReoptimizationAddTimeInSeconds = routeOptimizerSetting.ROS_ReoptimizationAddTimeInSeconds,
                    ReoptimizationCalculateAddTimeFromShipments = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationCalculateAddTimeFromShipments"),
                    ClearInputPlanIfStationsAreNotFixed = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ClearInputPlanIfStationsAreNotFixed"),
                    ReoptimizationAddTimeOnlyToLateShipmens = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationAddTimeOnlyToLateShipmens"),
                    IgnoreTimesAfterMaximumAllowedReoptimizations = routeOptimizerSetting.ROS_IgnoreTimesAfterLastReoptimization,

                    UseBalancingMode = routeOptimizerSetting.ROS_UseBalancingMode,
                    UseWeightLimit = routeOptimizerSetting.ROS_UseWeightLimit,
                    UseVolumeLimit = routeOptimizerSetting.ROS_UseVolumeLimit,
                    UseAreaLimit = routeOptimizerSetting.ROS_UseAreaLimit,
                    UseLoadMeterLimit = routeOptimizerSetting.ROS_UseLoadMeterLimit,
                    UseExtraDimension1Limit = routeOptimizerSetting.ROS_UseExtraDimension1Limit,
                    UseExtraDimension2Limit = routeOptimizerSetting.ROS_UseExtraDimension2Limit,
                    UseExtraDimension3Limit = routeOptimizerSetting.ROS_UseExtraDimension3Limit,
                    UseExtraDimension4Limit = routeOptimizerSetting.ROS_UseExtraDimension4Limit,
                    UseExtraDimension5Limit = routeOptimizerSetting.ROS_UseExtraDimension5Limit,
                    UsePriceLimit = routeOptimizerSetting.ROS_UsePriceLimit,
                    UseEquipment = routeOptimizerSetting.ROS_UseDeliveryOptionsAsEquipment,
                    PriceLimit = routeOptimizerSetting.ROS_PriceLimit,
                    ReversePickuporder = routeOptimizerSetting.ROS_ReversePickuporder,
                    PerformImprovementStep = performImprovementStep,
                    PerformTourReductionStep = performTourReductionStep,
                    PerformUnscheduledOrdersAnalysis = performUnscheduledOrdersAnalysis,
                    DistanceTimeWeighting = routeOptimizerSetting.ROS_DistanceTimeWeighting,
                    BoatPenalty = office.OFF_RoutingAvoidFerries,
                    ForceHPR = _cache.RoutingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ForceHPR", true)
                };
            }
            else
            {
                // Without a setting, every numeric value is an office attribute with a
                // code-supplied default. For example, an office with no ServiceTimeInSeconds
                // attribute gets 180, and missing reoptimization attributes give 3 allowed runs
                // and 300 seconds added. CalculateDrivingTimeFromCurrentPosition is hard-set to
                // true, and DistanceTimeWeighting comes from office.OFF_RoutingOptimization. No
                // limit, balancing or price field is assigned, so those keep whatever
                // MultiRoutingParameters initializes them to.
                return new MultiRoutingParameters
                {
                    ProfileName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.ProfileName"),
                    CalculateDrivingTimeFromCurrentPosition = true,
                    DimaName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.DimaName"),
                    ServiceTimeInSeconds = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.ServiceTimeInSeconds", 180),
                    IgnoreTimeConstraints = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.IgnoreTimeConstraints"),
                    MinimumLatestDeadlineInSeconds = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.MinimumLatestDeadlineInSeconds", 0),
                    ExtraTimeForDeadlineInSeconds = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.ExtraTimeForDeadlineInSeconds"),
                    MoveEarlyDatesThatAreTooEarlyToToday = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.MoveEarlyDatesThatAreTooEarlyToToday"),
                    MoveLatestDatesThatAreTooLateToToday = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.MoveLatestDatesThatAreTooLateToToday"),
                    DisableTourSectionDistribution = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.DisableTourSectionDistribution", true),
                    DisableReoptimization = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.DisableReOptimization"),
                    MaxNumberOfReoptimizationsAllowed = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.MaxNumberOfReoptimizationsAllowed", 3),
                    ReoptimizationAddTimeInSeconds = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationAddTimeInSeconds", 300),
                    ReoptimizationCalculateAddTimeFromShipments = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationCalculateAddTimeFromShipments"),
                    ClearInputPlanIfStationsAreNotFixed = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ClearInputPlanIfStationsAreNotFixed"),
                    ReoptimizationAddTimeOnlyToLateShipmens = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationAddTimeOnlyToLateShipmens"),
                    IgnoreTimesAfterMaximumAllowedReoptimizations = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.IgnoreTimesAfterMaximumAllowedReoptimizations"),
                    OnlyIgnoreLatestTimes = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.OnlyIgnoreLatestTimes"),
                    UseCalculatedServiceTimes = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.UseCalculatedServiceTimes"),
                    PerformImprovementStep = performImprovementStep,
                    PerformTourReductionStep = performTourReductionStep,
                    PerformUnscheduledOrdersAnalysis = performUnscheduledOrdersAnalysis,
                    DistanceTimeWeighting = office.OFF_RoutingOptimization,
                    BoatPenalty = office.OFF_RoutingAvoidFerries,
                    ForceHPR = _cache.RoutingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ForceHPR", true)
                };
            }
        }

        /// <summary>
        /// Mirrors GetDefaultMultiRoutingParams field for field, except it sets no UseBalancingMode
        /// and none of the three Perform step flags. Any change to shared fields must be made in
        /// both methods and in both branches of each.
        /// </summary>
        public RoutingParameters GetDefaultRoutingParams(int OFF_Id)
        {
            // The same setting lookup as in the multi variant picks the branch. The office record
            // is again read first because both branches use it.
            var routeOptimizerSetting = _cache.RouteOptimizerSettings.GetDefault(OFF_Id);
            var office = _cache.Offices.GetSingle(OFF_Id, OFF_Id);

            if (routeOptimizerSetting != null)
            {
                // Settings-driven branch. Service time, deadline extras, reoptimization count and
                // add time, capacity-limit switches, price limit and pickup order come from the
                // setting, and DisableTourSectionDistribution defaults to true when the attribute
                // is missing.
                return new RoutingParameters
                {
                    ProfileName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.ProfileName"),
                    DimaName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.DimaName"),

                    CalculateDrivingTimeFromCurrentPosition = routeOptimizerSetting.ROS_CalculateDrivingTimeFromCurrentPosition,
                    UseCalculatedServiceTimes = !routeOptimizerSetting.ROS_UseManualServiceTime,
                    ServiceTimeInSeconds = routeOptimizerSetting.ROS_ServiceTime,
                    IgnoreTimeConstraints = routeOptimizerSetting.ROS_IgnoreTimeConstraints,
                    OnlyIgnoreLatestTimes = routeOptimizerSetting.ROS_OnlyIgnoreLatestTimes,
                    MinimumLatestDeadlineInSeconds = routeOptimizerSetting.ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds,
                    ExtraTimeForDeadlineInSeconds = routeOptimizerSetting.ROS_ExtraTimeForDeadLineInSeconds,
                    MoveEarlyDatesThatAreTooEarlyToToday = routeOptimizerSetting.ROS_MoveEarliestDatesToToday,
                    MoveLatestDatesThatAreTooLateToToday = routeOptimizerSetting.ROS_MoveLatestDatesToToday,
                    DisableTourSectionDistribution = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.DisableTourSectionDistribution", true),
                    DisableReoptimization = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.DisableReOptimization"),
                    MaxNumberOfReoptimizationsAllowed = routeOptimizerSetting.ROS_NumberOfMaximumReoptimizationsAllowed,
                    ReoptimizationAddTimeInSeconds = routeOptimizerSetting.ROS_ReoptimizationAddTimeInSeconds,
                    ReoptimizationCalculateAddTimeFromShipments = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationCalculateAddTimeFromShipments"),
                    ClearInputPlanIfStationsAreNotFixed = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ClearInputPlanIfStationsAreNotFixed"),
                    ReoptimizationAddTimeOnlyToLateShipmens = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationAddTimeOnlyToLateShipmens"),
                    IgnoreTimesAfterMaximumAllowedReoptimizations = routeOptimizerSetting.ROS_IgnoreTimesAfterLastReoptimization,

                    UseWeightLimit = routeOptimizerSetting.ROS_UseWeightLimit,
                    UseVolumeLimit = routeOptimizerSetting.ROS_UseVolumeLimit,
                    UseAreaLimit = routeOptimizerSetting.ROS_UseAreaLimit,
                    UseLoadMeterLimit = routeOptimizerSetting.ROS_UseLoadMeterLimit,
                    UseExtraDimension1Limit = routeOptimizerSetting.ROS_UseExtraDimension1Limit,
                    UseExtraDimension2Limit = routeOptimizerSetting.ROS_UseExtraDimension2Limit,
                    UseExtraDimension3Limit = routeOptimizerSetting.ROS_UseExtraDimension3Limit,
                    UseExtraDimension4Limit = routeOptimizerSetting.ROS_UseExtraDimension4Limit,
                    UseExtraDimension5Limit = routeOptimizerSetting.ROS_UseExtraDimension5Limit,
                    UseEquipment = routeOptimizerSetting.ROS_UseDeliveryOptionsAsEquipment,
                    UsePriceLimit = routeOptimizerSetting.ROS_UsePriceLimit,
                    PriceLimit = routeOptimizerSetting.ROS_PriceLimit,
                    ReversePickuporder = routeOptimizerSetting.ROS_ReversePickuporder,

                    DistanceTimeWeighting = routeOptimizerSetting.ROS_DistanceTimeWeighting,
                    BoatPenalty = office.OFF_RoutingAvoidFerries,
                    ForceHPR = _cache.RoutingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ForceHPR", true)
                };
            }
            else
            {
                // Attribute-driven branch with the same fallback numbers as the multi variant: 180
                // seconds of service time, a 0-second minimum latest deadline, 3 reoptimizations
                // and 300 seconds of add time. ExtraTimeForDeadlineInSeconds passes no default, so
                // its missing-attribute value is whatever GetIntOfficeAttribute returns.
                return new RoutingParameters
                {
                    ProfileName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.ProfileName"),
                    CalculateDrivingTimeFromCurrentPosition = true,
                    DimaName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.DimaName"),
                    ServiceTimeInSeconds = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.ServiceTimeInSeconds", 180),
                    IgnoreTimeConstraints = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.IgnoreTimeConstraints"),
                    MinimumLatestDeadlineInSeconds = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.MinimumLatestDeadlineInSeconds", 0),
                    ExtraTimeForDeadlineInSeconds = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.ExtraTimeForDeadlineInSeconds"),
                    MoveEarlyDatesThatAreTooEarlyToToday = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.MoveEarlyDatesThatAreTooEarlyToToday"),
                    MoveLatestDatesThatAreTooLateToToday = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.MoveLatestDatesThatAreTooLateToToday"),
                    DisableTourSectionDistribution = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.DisableTourSectionDistribution", true),
                    DisableReoptimization = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.DisableReOptimization"),
                    MaxNumberOfReoptimizationsAllowed = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.MaxNumberOfReoptimizationsAllowed", 3),
                    ReoptimizationAddTimeInSeconds = _routingAttributesCache.GetIntOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationAddTimeInSeconds", 300),
                    ReoptimizationCalculateAddTimeFromShipments = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationCalculateAddTimeFromShipments"),
                    ClearInputPlanIfStationsAreNotFixed = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ClearInputPlanIfStationsAreNotFixed"),
                    ReoptimizationAddTimeOnlyToLateShipmens = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ReoptimizationAddTimeOnlyToLateShipmens"),
                    IgnoreTimesAfterMaximumAllowedReoptimizations = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.IgnoreTimesAfterMaximumAllowedReoptimizations"),
                    OnlyIgnoreLatestTimes = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.OnlyIgnoreLatestTimes"),
                    UseCalculatedServiceTimes = _routingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.UseCalculatedServiceTimes"),
                    DistanceTimeWeighting = office.OFF_RoutingOptimization,
                    BoatPenalty = office.OFF_RoutingAvoidFerries,
                    ForceHPR = _cache.RoutingAttributesCache.GetBoolOfficeAttribute(OFF_Id, "MapAndGuide.ForceHPR", true),
                };
            }
        }

        /// <summary>
        /// Only the presence of each attribute matters here, not its value. An attribute set to any
        /// value, including one that reads like false, still counts as present.
        /// </summary>
        public void CompleteParameters(int OFF_Id, DistanceParameters parameter)
        {
            // The OR keeps a caller's true. The office attribute can switch the location cache off
            // but never back on.
            parameter.DisableLocationCache = parameter.DisableLocationCache || _routingAttributesCache.ContainsOfficeAttribute(OFF_Id, "Routing.DisableLocationCache");
            // Unlike the location flag, this one is overwritten outright. Any value the caller set
            // is discarded, so it ends up true exactly when the office has the attribute.
            parameter.DisableDistanceCache = _routingAttributesCache.ContainsOfficeAttribute(OFF_Id, "Routing.DisableDistanceCache");
        }

        /// <summary>
        /// Overwrites every geolocation search option with the office's raw attribute value,
        /// whatever the caller had set. Only DisableLocationCache and AccessKey get special
        /// handling.
        /// </summary>
        public void CompleteParameters(int OFF_Id, LocationParameters parameter)
        {
            parameter.DisableLocationCache = parameter.DisableLocationCache || _routingAttributesCache.ContainsOfficeAttribute(OFF_Id, "Routing.DisableLocationCache");
            // These values are copied as returned by the attribute lookup, with no parsing or
            // defaulting. A missing attribute passes through as the lookup's empty result.
            parameter.SearchBinary = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.SearchBinary");
            parameter.SearchPhonetic = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.SearchPhonetic");
            parameter.SearchFuzzy = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.SearchFuzzy");
            parameter.StreetReturnAllHnr = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.StreetReturnAllHnr");
            parameter.CityReturnAllCity2 = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.CityReturnAllCity2");
            parameter.PostCodeAggregate = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.PostCodeAggregate");
            parameter.CountryCodeType = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.CountryCodeType");
            parameter.StreetHnrPosition = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.StreetHnrPosition");
            parameter.HnrOffset = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.HnrOffset");
            parameter.ResultLanguage = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.ResultLanguage");
            parameter.MaxResult = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.MaxResult");
            parameter.AccessKey = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoLocation.AccessKey");
            // A null or empty AccessKey attribute falls back to the office record's
            // OFF_InternetGoogleApiKey. Here the office is fetched with the one-argument
            // GetSingle, not the two-argument form used in the GetDefault methods.
            if (string.IsNullOrEmpty(parameter.AccessKey))
                parameter.AccessKey = _cache.Offices.GetSingle(OFF_Id).OFF_InternetGoogleApiKey;

        }

        /// <summary>
        /// Fills gaps in a caller-built RoutingParameters. Profile and dima names are filled only
        /// when blank, while five reoptimization and distribution flags are always overwritten with
        /// the office's values.
        /// </summary>
        public void CompleteParameters(int OFF_Id, RoutingParameters parameter)
        {
            // A caller-supplied non-empty name wins. An empty or null name is replaced with the
            // office attribute, which may itself be empty.
            if (string.IsNullOrEmpty(parameter.ProfileName))
                parameter.ProfileName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.ProfileName");
            if (string.IsNullOrEmpty(parameter.DimaName))
                parameter.DimaName = _routingAttributesCache.GetOfficeAttribute(OFF_Id, "GeoService.DimaName");

            // Builds a complete default object only to copy five flags from it, so every lookup of
            // GetDefaultRoutingParams runs here too. In both branches of that method these five
            // fields come from office attributes, so the values copied do not depend on whether an
            // optimizer setting exists.
            var routeOptimizerSetting = GetDefaultRoutingParams(OFF_Id);
            // These assignments replace the caller's values unconditionally. A caller cannot keep
            // its own choice for these five flags through this method, unlike the profile and dima
            // names above.
            parameter.DisableTourSectionDistribution = routeOptimizerSetting.DisableTourSectionDistribution;
            parameter.DisableReoptimization = routeOptimizerSetting.DisableReoptimization;
            parameter.ReoptimizationCalculateAddTimeFromShipments = routeOptimizerSetting.ReoptimizationCalculateAddTimeFromShipments;
            parameter.ClearInputPlanIfStationsAreNotFixed = routeOptimizerSetting.ClearInputPlanIfStationsAreNotFixed;
            parameter.ReoptimizationAddTimeOnlyToLateShipmens = routeOptimizerSetting.ReoptimizationAddTimeOnlyToLateShipmens;
        }
    }
}
