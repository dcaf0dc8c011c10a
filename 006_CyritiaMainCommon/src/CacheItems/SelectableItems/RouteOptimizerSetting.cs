/*
 * Wraps a cached route optimizer setting in an object that reports changes, and its values can
 * only be filled through Load. Load takes a Model.Cache.RouteOptimizerSetting and passes each
 * value through a private setter. The setter compares the new value with the stored one and calls
 * OnPropertyChanged only when they differ, so reloading an unchanged model raises no
 * notifications. A few values live on inherited members (Id, Name, Active, Default); the rest are
 * read and written directly on _model. GetData fetches the raw containers for an OFF_Id and a set
 * of ids, and the column lists are looked up live from the injected ICache using the loaded OFF_Id
 * and ROS_Id.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using System.Collections.Generic;
using System.Linq;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class RouteOptimizerSetting
    : CacheItem<Model.Cache.RouteOptimizerSetting>
{
    /// <summary>
    /// Injected cache, used in this class only to look up column control settings. It is readonly
    /// and can only be assigned during construction; if it is null, ResourceColumns and
    /// ShipmentColumns throw when they are enumerated.
    /// </summary>
    protected readonly ICache _cache;

    /// <summary>
    /// Every ROS_ property below follows the same pattern: the getter reads the backing store, and
    /// the private setter returns early on an equal value, so OnPropertyChanged fires only on a
    /// real change. ROS_Id is backed by the inherited Id, so writing it here also changes Id, and
    /// code reading Id elsewhere sees the same number.
    /// </summary>
    public int ROS_Id
    {
        get => Id;
        private set
        {
            if (Id == value) return; Id = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// Backed by the inherited Name. String == compares by value, so assigning an equal but
    /// separate string instance raises nothing.
    /// </summary>
    public string ROS_Name
    {
        get => Name;
        private set
        {
            if (Name == value) return; Name = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// ROS_Descr, and every later value except ROS_Active and ROS_Default, is stored on _model
    /// rather than on inherited members. This means _model must already refer to an object before
    /// any of these setters run, or the first comparison throws.
    /// </summary>
    public string ROS_Descr
    {
        get => _model.ROS_Descr;
        private set
        {
            if (_model.ROS_Descr == value) return; _model.ROS_Descr = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// Shares storage with the inherited Active. Load fills it from the model's IsActive rather
    /// than from a ROS_-prefixed field.
    /// </summary>
    public bool ROS_Active
    {
        get => Active;
        private set
        {
            if (Active == value) return; Active = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// Shares storage with the inherited Default. Load fills it from the model's IsDefault.
    /// </summary>
    public bool ROS_Default
    {
        get => Default;
        private set
        {
            if (Default == value) return; Default = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// This flag and ROS_OnlyIgnoreLatestTimes are stored independently, and nothing in this class
    /// stops both from being true at once.
    /// </summary>
    public bool ROS_IgnoreTimeConstraints
    {
        get => _model.ROS_IgnoreTimeConstraints;
        private set
        {
            if (_model.ROS_IgnoreTimeConstraints == value) return; _model.ROS_IgnoreTimeConstraints = value; OnPropertyChanged();
        }
    }

    public bool ROS_OnlyIgnoreLatestTimes
    {
        get => _model.ROS_OnlyIgnoreLatestTimes;
        private set
        {
            if (_model.ROS_OnlyIgnoreLatestTimes == value) return; _model.ROS_OnlyIgnoreLatestTimes = value; OnPropertyChanged();
        }
    }

    public bool ROS_SimpleMode
    {
        get => _model.ROS_SimpleMode;
        private set
        {
            if (_model.ROS_SimpleMode == value) return; _model.ROS_SimpleMode = value; OnPropertyChanged();
        }
    }

    public bool ROS_ReversePickuporder
    {
        get => _model.ROS_ReversePickuporder;
        private set
        {
            if (_model.ROS_ReversePickuporder == value) return; _model.ROS_ReversePickuporder = value; OnPropertyChanged();
        }
    }

    public bool ROS_CalculateDrivingTimeFromCurrentPosition
    {
        get => _model.ROS_CalculateDrivingTimeFromCurrentPosition;
        private set
        {
            if (_model.ROS_CalculateDrivingTimeFromCurrentPosition == value) return; _model.ROS_CalculateDrivingTimeFromCurrentPosition = value; OnPropertyChanged();
        }
    }

    public bool ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime
    {
        get => _model.ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime;
        private set
        {
            if (_model.ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime == value) return; _model.ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// The nullable comparison is lifted: null against null counts as equal and raises nothing,
    /// while null against a time, or a time against null, counts as a change. For example, loading
    /// 08:00 over null notifies once, loading null afterwards notifies again, and loading null a
    /// second time notifies nothing.
    /// </summary>
    public LocalTime? ROS_NoPickupBeforeTime
    {
        get => _model.ROS_NoPickupBeforeTime;
        private set
        {
            if (_model.ROS_NoPickupBeforeTime == value) return; _model.ROS_NoPickupBeforeTime = value; OnPropertyChanged();
        }
    }

    public LocalTime? ROS_NoDeliveryBeforeTime
    {
        get => _model.ROS_NoDeliveryBeforeTime;
        private set
        {
            if (_model.ROS_NoDeliveryBeforeTime == value) return; _model.ROS_NoDeliveryBeforeTime = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// A plain int with its unit only in the name. No range is enforced, so zero or negative values
    /// from the model are stored as given.
    /// </summary>
    public int ROS_ExtraTimeForDeadLineInSeconds
    {
        get => _model.ROS_ExtraTimeForDeadLineInSeconds;
        private set
        {
            if (_model.ROS_ExtraTimeForDeadLineInSeconds == value) return; _model.ROS_ExtraTimeForDeadLineInSeconds = value; OnPropertyChanged();
        }
    }

    public int ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds
    {
        get => _model.ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds;
        private set
        {
            if (_model.ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds == value) return; _model.ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// Unlike its neighbours, the name carries no unit. The value is stored exactly as the model
    /// delivers it, whatever ROS_UseManualServiceTime holds.
    /// </summary>
    public int ROS_ServiceTime
    {
        get => _model.ROS_ServiceTime;
        private set
        {
            if (_model.ROS_ServiceTime == value) return; _model.ROS_ServiceTime = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseManualServiceTime
    {
        get => _model.ROS_UseManualServiceTime;
        private set
        {
            if (_model.ROS_UseManualServiceTime == value) return; _model.ROS_UseManualServiceTime = value; OnPropertyChanged();
        }
    }

    public bool ROS_LogRouting
    { 
        get => _model.ROS_LogRouting;
        private set
        {
            if (_model.ROS_LogRouting == value) return; _model.ROS_LogRouting = value; OnPropertyChanged();
        }
    }

    public bool ROS_LogEta
    {
        get => _model.ROS_LogEta;
        private set
        {
            if (_model.ROS_LogEta == value) return; _model.ROS_LogEta = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// This count and ROS_ReoptimizationAddTimeInSeconds are plain ints with no bounds check here;
    /// a zero loads and notifies like any other value.
    /// </summary>
    public int ROS_NumberOfMaximumReoptimizationsAllowed
    {
        get => _model.ROS_NumberOfMaximumReoptimizationsAllowed;
        private set
        {
            if (_model.ROS_NumberOfMaximumReoptimizationsAllowed == value) return; _model.ROS_NumberOfMaximumReoptimizationsAllowed = value; OnPropertyChanged();
        }
    }

    public int ROS_ReoptimizationAddTimeInSeconds
    {
        get => _model.ROS_ReoptimizationAddTimeInSeconds;
        private set
        {
            if (_model.ROS_ReoptimizationAddTimeInSeconds == value) return; _model.ROS_ReoptimizationAddTimeInSeconds = value; OnPropertyChanged();
        }
    }

    public bool ROS_IgnoreTimesAfterLastReoptimization
    {
        get => _model.ROS_IgnoreTimesAfterLastReoptimization;
        private set
        {
            if (_model.ROS_IgnoreTimesAfterLastReoptimization == value) return; _model.ROS_IgnoreTimesAfterLastReoptimization = value; OnPropertyChanged();
        }
    }

    public bool ROS_MoveEarliestDatesToToday
    {
        get => _model.ROS_MoveEarliestDatesToToday;
        private set
        {
            if (_model.ROS_MoveEarliestDatesToToday == value) return; _model.ROS_MoveEarliestDatesToToday = value; OnPropertyChanged();
        }
    }

    public bool ROS_MoveLatestDatesToToday
    {
        get => _model.ROS_MoveLatestDatesToToday;
        private set
        {
            if (_model.ROS_MoveLatestDatesToToday == value) return; _model.ROS_MoveLatestDatesToToday = value; OnPropertyChanged();
        }
    }

    public bool ROS_SendDispatchMessage
    {
        get => _model.ROS_SendDispatchMessage;
        private set
        {
            if (_model.ROS_SendDispatchMessage == value) return; _model.ROS_SendDispatchMessage = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// No lower bound is applied, so a model value of 0 or less is stored and exposed unchanged.
    /// </summary>
    public int ROS_NumberOfConcurrentCalculations
    {
        get => _model.ROS_NumberOfConcurrentCalculations;
        private set
        {
            if (_model.ROS_NumberOfConcurrentCalculations == value) return; _model.ROS_NumberOfConcurrentCalculations = value; OnPropertyChanged();
        }
    }

    public int ROS_ResourcePositionLogAgeThresholdInMinutes
    {
        get => _model.ROS_ResourcePositionLogAgeThresholdInMinutes;
        private set
        {
            if (_model.ROS_ResourcePositionLogAgeThresholdInMinutes == value) return; _model.ROS_ResourcePositionLogAgeThresholdInMinutes = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// These Use*Limit properties are only on/off flags. Apart from ROS_PriceLimit, this class
    /// holds no limit amounts for them.
    /// </summary>
    public bool ROS_UseWeightLimit
    {
        get => _model.ROS_UseWeightLimit;
        private set
        {
            if (_model.ROS_UseWeightLimit == value) return; _model.ROS_UseWeightLimit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseVolumeLimit
    {
        get => _model.ROS_UseVolumeLimit;
        private set
        {
            if (_model.ROS_UseVolumeLimit == value) return; _model.ROS_UseVolumeLimit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseAreaLimit
    {
        get => _model.ROS_UseAreaLimit;
        private set
        {
            if (_model.ROS_UseAreaLimit == value) return; _model.ROS_UseAreaLimit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseLoadMeterLimit
    {
        get => _model.ROS_UseLoadMeterLimit;
        private set
        {
            if (_model.ROS_UseLoadMeterLimit == value) return; _model.ROS_UseLoadMeterLimit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseExtraDimension1Limit
    {
        get => _model.ROS_UseExtraDimension1Limit;
        private set
        {
            if (_model.ROS_UseExtraDimension1Limit == value) return; _model.ROS_UseExtraDimension1Limit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseExtraDimension2Limit
    {
        get => _model.ROS_UseExtraDimension2Limit;
        private set
        {
            if (_model.ROS_UseExtraDimension2Limit == value) return; _model.ROS_UseExtraDimension2Limit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseExtraDimension3Limit
    {
        get => _model.ROS_UseExtraDimension3Limit;
        private set
        {
            if (_model.ROS_UseExtraDimension3Limit == value) return; _model.ROS_UseExtraDimension3Limit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseExtraDimension4Limit
    {
        get => _model.ROS_UseExtraDimension4Limit;
        private set
        {
            if (_model.ROS_UseExtraDimension4Limit == value) return; _model.ROS_UseExtraDimension4Limit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseExtraDimension5Limit
    {
        get => _model.ROS_UseExtraDimension5Limit;
        private set
        {
            if (_model.ROS_UseExtraDimension5Limit == value) return; _model.ROS_UseExtraDimension5Limit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UsePriceLimit
    {
        get => _model.ROS_UsePriceLimit;
        private set
        {
            if (_model.ROS_UsePriceLimit == value) return; _model.ROS_UsePriceLimit = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseDeliveryOptionsAsEquipment
    {
        get => _model.ROS_UseDeliveryOptionsAsEquipment;
        private set
        {
            if (_model.ROS_UseDeliveryOptionsAsEquipment == value) return; _model.ROS_UseDeliveryOptionsAsEquipment = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// A nullable int, compared the same way as the LocalTime? values: null stays distinct from 0,
    /// so switching from 0 to null notifies. It is stored separately from ROS_UsePriceLimit, and
    /// nothing here ties the two together.
    /// </summary>
    public int? ROS_PriceLimit
    {
        get => _model.ROS_PriceLimit;
        private set
        {
            if (_model.ROS_PriceLimit == value) return; _model.ROS_PriceLimit = value; OnPropertyChanged();
        }
    }

    public int ROS_MultiVehicleOptimizationCalculationTimeSeconds
    {
        get => _model.ROS_MultiVehicleOptimizationCalculationTimeSeconds;
        private set
        {
            if (_model.ROS_MultiVehicleOptimizationCalculationTimeSeconds == value) return; _model.ROS_MultiVehicleOptimizationCalculationTimeSeconds = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseBalancingMode
    {
        get => _model.ROS_UseBalancingMode;
        private set
        {
            if (_model.ROS_UseBalancingMode == value) return; _model.ROS_UseBalancingMode = value; OnPropertyChanged();
        }
    }

    public bool ROS_UseResourceHomePosition
    {
        get => _model.ROS_UseResourceHomePosition;
        private set
        {
            if (_model.ROS_UseResourceHomePosition == value) return; _model.ROS_UseResourceHomePosition = value; OnPropertyChanged();
        }
    }

    public bool ROS_LoadActiveShipmentsForSelectedVehicles
    {
        get => _model.ROS_LoadActiveShipmentsForSelectedVehicles;
        private set
        {
            if (_model.ROS_LoadActiveShipmentsForSelectedVehicles == value) return; _model.ROS_LoadActiveShipmentsForSelectedVehicles = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// An int weighting with no range check. The value is passed through from the model as is.
    /// </summary>
    public int ROS_DistanceTimeWeighting
    {
        get => _model.ROS_DistanceTimeWeighting;
        private set
        {
            if (_model.ROS_DistanceTimeWeighting == value) return; _model.ROS_DistanceTimeWeighting = value; OnPropertyChanged(); }
    }

    public bool ROS_ShowFeedbackWindow
    {
        get => _model.ROS_ShowFeedbackWindow;
        private set
        {
            if (_model.ROS_ShowFeedbackWindow == value) return; _model.ROS_ShowFeedbackWindow = value; OnPropertyChanged();
        }
    }

    public bool ROS_EditSortOrder
    {
        get => _model.ROS_EditSortOrder;
        private set
        {
            if (_model.ROS_EditSortOrder == value) return; _model.ROS_EditSortOrder = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// The Warn* flags below are independent booleans; each is copied in Load and notifies on its
    /// own when it changes.
    /// </summary>
    public bool ROS_WarnAboutShipmentsWithBadAccuracy
    {
        get => _model.ROS_WarnAboutShipmentsWithBadAccuracy;
        private set
        {
            if (_model.ROS_WarnAboutShipmentsWithBadAccuracy == value) return; _model.ROS_WarnAboutShipmentsWithBadAccuracy = value; OnPropertyChanged();
        }
    }

    public bool ROS_WarnAboutVehiclesWithoutPosition
    {
        get => _model.ROS_WarnAboutVehiclesWithoutPosition;
        private set
        {
            if (_model.ROS_WarnAboutVehiclesWithoutPosition == value) return; _model.ROS_WarnAboutVehiclesWithoutPosition = value; OnPropertyChanged();
        }
    }

    public bool ROS_WarnAboutVehiclesWithOldPosition
    {
        get => _model.ROS_WarnAboutVehiclesWithOldPosition;
        private set
        {
            if (_model.ROS_WarnAboutVehiclesWithOldPosition == value) return; _model.ROS_WarnAboutVehiclesWithOldPosition = value; OnPropertyChanged();
        }
    }

    public bool ROS_WarnAboutShipmentsThatAreImpossibleToDo
    {
        get => _model.ROS_WarnAboutShipmentsThatAreImpossibleToDo;
        private set
        {
            if (_model.ROS_WarnAboutShipmentsThatAreImpossibleToDo == value) return; _model.ROS_WarnAboutShipmentsThatAreImpossibleToDo = value; OnPropertyChanged();
        }
    }

    public bool ROS_WarnAboutVehiclesWithZeroInCapacity
    {
        get => _model.ROS_WarnAboutVehiclesWithZeroInCapacity;
        private set
        {
            if (_model.ROS_WarnAboutVehiclesWithZeroInCapacity == value) return; _model.ROS_WarnAboutVehiclesWithZeroInCapacity = value; OnPropertyChanged();
        }
    }

    public bool ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles
    {
        get => _model.ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles;
        private set
        {
            if (_model.ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles == value) return; _model.ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles = value; OnPropertyChanged();
        }
    }

    /// <summary>
    /// Computed on every access rather than stored. Each read calls GetAll with the current OFF_Id
    /// and ROS_Id, so it only reflects this setting after Load has set both. A null result is
    /// replaced by an empty list, so the filters below never enumerate null.
    /// </summary>
    private List<RouteOptimizerColumnControlSetting> _allColumns =>
        _cache.RouteOptimizerColumnControlSettings.GetAll(OFF_Id, ROS_Id) ?? [];

    /// <summary>
    /// A lazy filter: each enumeration calls GetAll again, so the results reflect the cache at that
    /// moment. A setting whose Column is flagged as both resource and shipment appears in both
    /// lists, and one flagged as neither appears in none. Each setting's Column must be non-null,
    /// or the predicate throws.
    /// </summary>
    public IEnumerable<RouteOptimizerColumnControlSetting> ResourceColumns =>
        _allColumns.Where(roo => roo.Column.ROC_IsResourceColumn);

    /// <summary>
    /// The same live lookup as ResourceColumns, filtered on ROC_IsShipmentColumn instead.
    /// </summary>
    public IEnumerable<RouteOptimizerColumnControlSetting> ShipmentColumns =>
        _allColumns.Where(roo => roo.Column.ROC_IsShipmentColumn);

    /// <summary>
    /// The OFF_Id parameter shadows the inherited OFF_Id, so the caller's value is the one sent,
    /// not this instance's. Settings are fetched by OFF_Id and ids, and the returned containers are
    /// passed back unchanged.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetRouteOptimizerSettings(OFF_Id, ids);
    }

    /// <summary>
    /// Copies the model into this item. OFF_Id is assigned directly, not through a comparing ROS_
    /// setter, and the column lookups only match this setting once both OFF_Id and ROS_Id are in
    /// place. Every other value goes through the change-checking setters, so a repeated Load
    /// notifies only for what differs. For example, if only the service time moved from 60 to 90,
    /// one notification is raised. Values are written into _model, so _model must be set before
    /// this runs.
    /// </summary>
    public override void Load(Model.Cache.RouteOptimizerSetting model)
    {
        OFF_Id = model.OFF_Id;
        ROS_Id = model.Id;
        ROS_Name = model.Name;
        ROS_Descr = model.ROS_Descr;
        ROS_Active = model.IsActive;
        ROS_Default = model.IsDefault;
        ROS_IgnoreTimeConstraints = model.ROS_IgnoreTimeConstraints;
        ROS_OnlyIgnoreLatestTimes = model.ROS_OnlyIgnoreLatestTimes;
        ROS_SimpleMode = model.ROS_SimpleMode;
        ROS_ReversePickuporder = model.ROS_ReversePickuporder;
        ROS_CalculateDrivingTimeFromCurrentPosition = model.ROS_CalculateDrivingTimeFromCurrentPosition;
        ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime = model.ROS_SetEstimatedPickupTimeToFirstDeliveryTimeMinusDrivingTime;
        ROS_NoPickupBeforeTime = model.ROS_NoPickupBeforeTime;
        ROS_NoDeliveryBeforeTime = model.ROS_NoDeliveryBeforeTime;
        ROS_ExtraTimeForDeadLineInSeconds = model.ROS_ExtraTimeForDeadLineInSeconds;
        ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds = model.ROS_MinimumDeadlineTimeFromCurrentTimeInSeconds;
        ROS_ServiceTime = model.ROS_ServiceTime;
        ROS_UseManualServiceTime = model.ROS_UseManualServiceTime;
        ROS_LogRouting = model.ROS_LogRouting;
        ROS_LogEta = model.ROS_LogEta;
        ROS_NumberOfMaximumReoptimizationsAllowed = model.ROS_NumberOfMaximumReoptimizationsAllowed;
        ROS_ReoptimizationAddTimeInSeconds = model.ROS_ReoptimizationAddTimeInSeconds;
        ROS_IgnoreTimesAfterLastReoptimization = model.ROS_IgnoreTimesAfterLastReoptimization;
        ROS_MoveEarliestDatesToToday = model.ROS_MoveEarliestDatesToToday;
        ROS_MoveLatestDatesToToday = model.ROS_MoveLatestDatesToToday;
        ROS_SendDispatchMessage = model.ROS_SendDispatchMessage;
        ROS_NumberOfConcurrentCalculations = model.ROS_NumberOfConcurrentCalculations;
        ROS_ResourcePositionLogAgeThresholdInMinutes = model.ROS_ResourcePositionLogAgeThresholdInMinutes;
        ROS_UseBalancingMode = model.ROS_UseBalancingMode;
        ROS_UseResourceHomePosition = model.ROS_UseResourceHomePosition;
        ROS_DistanceTimeWeighting = model.ROS_DistanceTimeWeighting;
        ROS_ShowFeedbackWindow = model.ROS_ShowFeedbackWindow;
        ROS_EditSortOrder = model.ROS_EditSortOrder;
        ROS_WarnAboutShipmentsWithBadAccuracy = model.ROS_WarnAboutShipmentsWithBadAccuracy;
        ROS_WarnAboutVehiclesWithoutPosition = model.ROS_WarnAboutVehiclesWithoutPosition;
        ROS_WarnAboutVehiclesWithOldPosition = model.ROS_WarnAboutVehiclesWithOldPosition;
        ROS_WarnAboutShipmentsThatAreImpossibleToDo = model.ROS_WarnAboutShipmentsThatAreImpossibleToDo;
        ROS_WarnAboutVehiclesWithZeroInCapacity = model.ROS_WarnAboutVehiclesWithZeroInCapacity;
        ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles = model.ROS_WarnAboutRequiredEquipmentThatDontExistsOnVehicles;
        ROS_LoadActiveShipmentsForSelectedVehicles = model.ROS_LoadActiveShipmentsForSelectedVehicles;
        ROS_UseWeightLimit = model.ROS_UseWeightLimit;
        ROS_UseVolumeLimit = model.ROS_UseVolumeLimit;
        ROS_UseAreaLimit = model.ROS_UseAreaLimit;
        ROS_UseLoadMeterLimit = model.ROS_UseLoadMeterLimit;
        ROS_UseExtraDimension1Limit = model.ROS_UseExtraDimension1Limit;
        ROS_UseExtraDimension2Limit = model.ROS_UseExtraDimension2Limit;
        ROS_UseExtraDimension3Limit = model.ROS_UseExtraDimension3Limit;
        ROS_UseExtraDimension4Limit = model.ROS_UseExtraDimension4Limit;
        ROS_UseExtraDimension5Limit = model.ROS_UseExtraDimension5Limit;
        ROS_UsePriceLimit = model.ROS_UsePriceLimit;
        ROS_UseDeliveryOptionsAsEquipment = model.ROS_UseDeliveryOptionsAsEquipment;
        ROS_PriceLimit = model.ROS_PriceLimit;
        ROS_MultiVehicleOptimizationCalculationTimeSeconds = model.ROS_MultiVehicleOptimizationCalculationTimeSeconds;
    }

    /// <summary>
    /// Only stores the cache and sets no values; every property reads whatever the base class and
    /// _model hold until Load is called.
    /// </summary>
    public RouteOptimizerSetting(ICache cache)
    {
        _cache = cache;
    }
}
