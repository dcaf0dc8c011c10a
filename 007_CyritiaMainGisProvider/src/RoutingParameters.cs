using Newtonsoft.Json;
using Cyritia.Main.AdjustedTime;
using System;
using System.Linq;
using System.Text.Json.Serialization;
namespace Cyritia.Main.GisProvider;

/// <summary>
/// Does not derive from DistanceParameters, so the properties it shares with it are separate copies
/// that must be set on each.
/// </summary>
public class RoutingParameters()
{
    public RoutingModes RoutingMode { get; set; }
    /// <summary>
    /// Amount of time (in secs) to allocate to the algorithm to create a solution. <br />
    /// If batches of shipments are submitted at one time too large, consider choosing solve 
    /// and the number of whole days.  Also, if the batch of shipments have very large 
    /// quantities or volumes or crazy time windows or many waypoints (>10), 
    /// consider turning off the time constraints during optimization. 
    /// To do this, set MultiRoutingParameters > IgnoreTimeConstraints = true.
    /// ex 240 - 7200
    /// </summary>
    public int AllowedOptimizationTimeInSeconds { get; set; }
    /// <summary>
    /// This indicates to the backend to optimize the route a first time irrespective of time windows.  
    /// This means the algorithm will not consider weighting times during optimization.  
    /// Later, the algorithm will 
    /// re-optimize the solution if needed by segmenting the route out into days.  
    /// The benefit of doing this is 
    /// to allow the optimization to run more efficiently and to prevent the segmenting algorithm to kick in 
    /// during the middle of optimization.  
    /// It's much more efficient for the segmenting algorithm to run after the optimization 
    /// has determined the best order sequence.
    /// </summary>
    public bool IgnoreTimeConstraints { get; set; }
    /// <summary>
    /// Indicates to the backend to keep the stops in the same positions and only optimize the 
    /// order of the to be optimized stops relative to unoptimized stops.  
    /// ex .  Stops 1-4 are to be optimized, but stop 5 is fixed then the algorithm won't allow 
    /// the route to place the unoptimized number 1 stop 
    /// (ie for Texas to Washington states trip between Nebraska and Utah).  
    /// This would be usefull when you want to restrict the solution to driving consecutive 
    /// days or when stops are already "fixed" via multi-daying. 
    /// So if we had an EE stop (like Kansas City) for some reason, then you would not 
    /// want to optimize the EE stop.
    /// </summary>
    public bool CalculateDrivingTimeFromCurrentPosition { get; set; }
    /// <summary>
    /// Set to 300 to account for .5 hours of paperwork at progra at the end of day shift
    /// </summary>
    public int ServiceTimeInSeconds { get; set; }
    /// <summary>
    /// ProfileName and DimaName stay null unless set.
    /// </summary>
    public string ProfileName { get; set; }
    public string DimaName { get; set; }
    /// <summary>
    /// Used in roundtrips: Indicates to the backend to keep the stops in the same positions and only optimize the 
    /// order of the to be optimized stops relative to unoptimized stops.  
    /// ex .  Stops 1-4 are to be optimized, but stop 5 is fixed then the algorithm won't allow 
    /// the route to place the unoptimized number 1 stop 
    /// (ie for Texas to Washington states trip between Nebraska and Utah).  
    /// This would be usefull when you want to restrict the solution to driving consecutive 
    /// days or when stops are already "fixed" via multi-daying. 
    /// So if we had an EE stop (like Kansas City) for some reason, then you would not 
    /// want to optimize the EE stop.
    /// </summary>
    public bool StationsAreFixed { get; set; }

    /// <summary>
    /// What did a specific level control (used only for logging)
    /// </summary>
    public StationsAreFixedSources StationsAreFixedSource { get; set; }
    /// <summary>
    /// Main praxis is that you need to check if you want to set this value to false or true before calling apropriate optimization methods  <br/>
    /// Alternative is to do this in UI code 
    /// </summary>
    //Possible source levels : 1,2,4,8,16,32,64,128,256
    public void SetStationsAreFixed(bool value, StationsAreFixedSources source)
    {
        // The flag is overwritten on every call, while the source accumulates.
        StationsAreFixed = value;
        // Sources are combined with OR and never cleared here, so the value records every reason
        // given so far even after the flag is set back.
        StationsAreFixedSource |= source;
    }
    /// <summary>
    /// Used when deadlines are surpassed, shifts that to the furtherst acceptable deadlines in seconds and uses it as the ETA
    /// </summary>
    public int MinimumLatestDeadlineInSeconds { get; set; }
    /// <summary>
    ///Used when deadlines are surpassed, shifts that to the furtherst acceptable deadlines in seconds and uses it as the ETA  
    ///together with <see cref="MinimumLatestDeadlineInSeconds" /> together to calculate how much less time was needed
    /// </summary>
    public int ExtraTimeForDeadlineInSeconds
    {
        // Defaults to 0 like the other int settings; the class has no constructor setting non-zero
        // values.
        get; set;
    }
    /// <summary>
    /// Use this to determine if the pickup dates that are outside the allowed time window 
    /// (ie pickup of delivery time window "from date" is previous to current day), 
    /// should be moved to having the route start today.  Typically you would want 
    /// it true so that the route shows as starting today.  In the case that false, 
    /// the route would shows as starting in the past.
    /// </summary>
    public bool MoveEarlyDatesThatAreTooEarlyToToday { get; set; }
    /// <summary>
    /// Use this to determine if the delivery dates that are outside the allowed time window
    /// (ie delivery time window "to date" is previous to current day), should be moved 
    /// to having the route start today and shifted back by the number of days to meet the 
    /// delivery time lateness date.  Typically you would want it true so that the route 
    /// shows as starting today.  In the case that false, the route would shows as starting in 
    /// the past.
    /// </summary>
    public bool MoveLatestDatesThatAreTooLateToToday { get; set; }
    /// <summary>
    /// Use this to enable post optimization within each of the times that are generated during 
    /// the optimization post processing.  Typically you would want to enable it (false), when 
    /// performing an optimization.  And, you would want to disable the post optimization (true) 
    /// when performing an eta or re-order of the route.
    /// </summary>
    public bool DisableTourSectionDistribution { get; set; }
    /// <summary>
    /// If true, clears input plan
    /// * when stations are not fixed<br/>
    /// * if stops are out of order<br/>
    /// </summary>
    public bool ClearInputPlanIfStationsAreNotFixed { get; set; }

    /// <summary>
    /// Used in a rare case of optimization asyncronious repeter
    /// </summary>
    public bool DisableReoptimization { get; set; }

    /// <summary>
    /// Should rePlanner calculate Add Time from Shipments
    /// </summary>
    public bool ReoptimizationCalculateAddTimeFromShipments { get; set; }
    /// <summary>
    /// Maximum replanning in ETA or Multilevel routing
    /// </summary>
    public int MaxNumberOfReoptimizationsAllowed { get; set; }
    /// <summary>
    /// Add time constant spent on traveling in seconds in ETA or Multilevel routing
    /// </summary>
    public int ReoptimizationAddTimeInSeconds { get; set; }
    /// <summary>
    /// Add time when ETA or Multilevel tour gets too long.
    /// </summary>
    public bool ReoptimizationAddTimeOnlyToLateShipmens { get; set; }
    /// <summary>
    /// Overtime indicator for when the ETA fails in repeat to hit its deadlines
    /// </summary>
    public bool IgnoreTimesAfterMaximumAllowedReoptimizations { get; set; }
    /// <summary>
    /// Maximum limits taken are optimal, but Minimum limits are ignored simply because we want the ETA to work inspite of minimum limits.
    /// </summary>
    public bool OnlyIgnoreLatestTimes { get; set; }
    //When optimizing provide the route with use ServiceTime or to use ServiceTimeInSeconds; if false ServiceTimeInSeconds not zero if true service times are zero
    public bool UseCalculatedServiceTimes { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UseWeightLimit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UseVolumeLimit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UseAreaLimit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UseLoadMeterLimit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UseExtraDimension1Limit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UseExtraDimension2Limit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UseExtraDimension3Limit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UseExtraDimension4Limit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UseExtraDimension5Limit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public bool UsePriceLimit { get; set; }
    /// <summary>
    /// Used only in MultiLevels.cs but not set properly
    /// </summary>
    public int? PriceLimit { get; set; }
    /// <summary>
    /// Use this to indicate certain road types that a route should preferably use in "auto" routing. 
    /// Set this together with <see cref="PreferredRoutePenalty"/> to increase the penalty in the routing 
    /// and force the routing to choose the preferred routes
    /// supported values: “StateRoad” or “E-Road” or “ToolRoad” or “HasDTrafficRestrictions”
    /// "StateRoad,E-Road,ToolRoad,HasDTrafficRestrictions"
    /// </summary>
    public string PreferredRouteTypes { get; set; }
    /// <summary>
    /// Used together with <see cref="PreferredRouteTypes"/> <br/>
    /// Use this to set a value for the preferred routes to be chosen during "auto" routing
    /// Valid values: 0 - 100
    /// </summary>
    public int? PreferredRoutePenalty { get; set; }
    /// <summary>
    /// Defaults to false.
    /// </summary>
    public bool PerformUnscheduledOrdersAnalysis { get; set; }
    /// <summary>
    /// Same as <see cref="DistanceParameters.DistanceTimeWeighting"/>
    /// Distance-Time weighting for road and non-toll ferry links in “auto” routing. This determines on which network link the optimal route will use the shortest time and where it should choose the shortest distance. You can set this to a percentage (...). A weighting of 100 % will calculate the routing by the shortest time, a 0 % value will create a distance optimized route. By choosing, for instance, 75 %, the routing will create a route that uses 75 % time and 25 % distance as a basis of calculation. The same weighting will be applied to the combination of three cost factors: distance, time, and toll.
    /// Edit this as text to be able to set decimals!
    /// </summary>
    public int DistanceTimeWeighting { get; set; }
    /// <summary>
    /// BoatPenalty and the flags below it default to false or 0.
    /// </summary>
    public int BoatPenalty { get; set; }
    public bool ReversePickuporder { get; set; }
    public bool UseEquipment { get; set; }
    public bool UseTruckAttributesMapLayer { get; set; }
    public bool IsVehicleDevice { get; set; }
    /// <summary>
    /// Should route show any violations
    /// </summary>
    public bool EnableViolations { get; set; }

    /// <summary>
    /// The only member with a non-default initial value; it is true on every new instance.
    /// </summary>
    public bool ForceHPR { get; set; } = true;
    /// <summary>
    /// Each member is a single bit, so sources can be combined; Default is 0 and means no source.
    /// </summary>
    [Flags]
    public enum StationsAreFixedSources : int
    {
        /// <summary>
        /// 0 is also what StationsAreFixedSource holds before any call to SetStationsAreFixed.
        /// </summary>
        Default = 0,
        Revoked = 1,
        ContainsNull = 2,
        OutOfSequence = 4,
        DoesNotContainOne = 8,
        TourPointContainsNull = 16,
        ReOptOrder = 32,
        FirstEtaRoute = 64,
        NormalEtaRoute = 128,
        DeliveryBeforePickup = 256
    }

    /// <summary>
    /// Without explicit values the first member is 0, so an unset RoutingMode is
    /// AutomaticCalculateETA; reordering members changes stored or serialized numbers.
    /// </summary>
    public enum RoutingModes
    {
        AutomaticCalculateETA, //XTour on <RoutingResult> to Compute the estimated time to service points in an existing sequence
        AutomaticCalculateOrder, //XTour <RoutingResult> to optimize a single route with one route of service points
        ManualCalculateEta,//ManualEtaScheduling <EtaExecutionResult> Calculate better ETA estimates in an existing route that is within the Service Point deadlines.
        ManualCalculateOrder, //ManualSequenceScheduling <MultiLevelRoutingResult)>  Allow the user to create a route manually (drag and drop), then reoptimize the route while keeping some segments fixed (“Fix Route”)
        ManualMultiVehicle, //ManualMultiVehicleRouting <MultiLevelRoutingResult> 
        AutomaticMultiVehicle, //AutomaticMultiLevelRouting <MultiLevelRoutingResult> Optimization between multiple routes (multiple vehicles and shift combinations)
        ShortestTime,
        ShortestDistance,
        Economic,
        PullToFront,
        FuzzyLevel1,
        FuzzyLevel2
    }

}
/// <summary>
/// Adds balancing and tour step options; the two nullable flags stay null when not set.
/// </summary>
public class MultiRoutingParameters : RoutingParameters
{
    /// <summary>
    /// Lets the sequence operation use the Viking Geometry library
    /// </summary>
    public bool UseBalancingMode { get; set; }
    /// <summary>
    /// Default should the location engine load active shipments
    /// </summary>
    public bool LoadActiveShipmentsForSelectedVehicles { get; set; }
    /// <summary>
    /// if true, should does tour try to improve its result by testing the order of consecutive tours
    /// </summary>
    public bool? PerformImprovementStep { get; set; }
    /// <summary>
    /// if true, should does tour try to reduce its result
    /// </summary>
    public bool? PerformTourReductionStep { get; set; }
}
