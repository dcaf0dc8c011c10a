/*
 * Holds one record of SWG_ columns as a cache item and fills it from an ADO.NET DataRow. The
 * row-taking constructor calls Load, which only forwards to LoadAsSearchResult, so every way of
 * filling the object runs the same assignments. The caller supplies OFF_Id instead of it being
 * read from the row. Most columns are unboxed with direct casts that need a non-null value of the
 * exact stored type, while three nullable integer columns go through Util.CheckForNullableInteger.
 * Identity, order, name and the default and active flags are stored in members inherited from
 * CacheItemModelBase rather than in SWG_ properties.
 */
using NodaTime;
using NodaTime.Text;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    #region Class StateWindowSettings

    /// <summary>
    /// The properties are plain settable values with no validation, so whatever a caller or
    /// LoadAsSearchResult puts in stays as is. The casts in LoadAsSearchResult must match the
    /// column types of the source row, because a mismatch shows up only as an exception at run
    /// time, not at compile time.
    /// </summary>
    public class StateWindowSettings : CacheItemModelBase
    {
        /// <summary>
        /// These three identifiers are plain int, so the row must carry a non-null value for each;
        /// a DBNull in any of them makes the unboxing cast in LoadAsSearchResult throw
        /// InvalidCastException.
        /// </summary>
        public int SWG_SWU_Id_ScheduledPlanningUpper { get; set; }
        public int SWG_SWU_Id_ScheduledPlanningLower { get; set; }
        public int SWG_SWU_Id_MissingPackage { get; set; }
        /// <summary>
        /// Boolean options from here on are read with (bool) casts, so their columns must hold
        /// boxed bool values and must not be null; a new instance starts with all of them false.
        /// </summary>
        public bool SWG_MultiSearch { get; set; }
        public bool SWG_DisplayDriverCallNumber { get; set; }
        public bool SWG_ValidateActions { get; set; }
        public bool SWG_ValidateResourceSelections { get; set; }
        public bool SWG_KeepExistingResource { get; set; }
        public bool SWG_DisplayVehicleRegNumber { get; set; }
        public bool SWG_UseShipmentDate { get; set; }
        public bool SWG_ShowAssociatedShipmentForResource { get; set; }
        public bool SWG_ShowOnlyActiveResources { get; set; }
        public bool SWG_ResortShipmentsInRealTime { get; set; }
        public bool SWG_FilterShipmentsInRealTime { get; set; }
        public bool SWG_SortDriversByVehicleType { get; set; }
        public bool SWG_SortVehiclesByVehicleType { get; set; }
        public bool SWG_ScheduledPlannerHorizontal { get; set; }
        public bool SWG_ScheduledPlannerDays { get; set; }
        public bool SWG_ScheduledPlannerExpandDays { get; set; }
        public bool SWG_ScheduledPlannerAnimateExpandDays { get; set; }
        public bool SWG_ScheduledPlannerWarnForDuplicatesVehicle { get; set; }
        public bool SWG_ScheduledPlannerWarnForDuplicatesEmployee { get; set; }
        public bool SWG_ScheduledPlannerWarnForDuplicatesContainer { get; set; }
        public bool SWG_ScheduledPlannerVehicleTypeBackground { get; set; }
        public bool SWG_ScheduledPlannerUseLogTimes { get; set; }
        public bool SWG_ScheduledPlannerShowAllocationDescription { get; set; }
        public bool SWG_ShowInvalidLogData { get; set; }
        /// <summary>
        /// The legend flags are independent switches: each is read from its own column and none
        /// depends on another in this class, so they can be set in any order.
        /// </summary>
        public bool SWG_LegendIncludesQuantity { get; set; }
        public bool SWG_LegendIncludesPackageCount { get; set; }
        public bool SWG_LegendIncludesWeight { get; set; }
        public bool SWG_LegendIncludesVolume { get; set; }
        public bool SWG_LegendIncludesArea { get; set; }
        public bool SWG_LegendIncludesLoadMeter { get; set; }
        public bool SWG_LegendIncludesExtraDimension1 { get; set; }
        public bool SWG_LegendIncludesExtraDimension2 { get; set; }
        public bool SWG_LegendIncludesExtraDimension3 { get; set; }
        public bool SWG_LegendIncludesExtraDimension4 { get; set; }
        public bool SWG_LegendIncludesExtraDimension5 { get; set; }
        public bool SWG_LegendIncludesPricingWeight { get; set; }
        public bool SWG_LegendIncludesIncome { get; set; }
        public bool SWG_LegendIncludesCost { get; set; }
        public bool SWG_LegendIncludesResult { get; set; }
        public bool SWG_ShowColumnFilter { get; set; }
        public bool SWG_FallbackToDeliveryRegionInFilter { get; set; }
        public bool SWG_FallbackToDeliveryTrailInFilter { get; set; }
        /// <summary>
        /// Colours are kept as the raw int values read from the row; this class converts nothing,
        /// so the number is passed on untouched to whatever reads these properties.
        /// </summary>
        public int SWG_ForeColorShipment { get; set; }
        public int SWG_BackColorShipment { get; set; }
        public int SWG_ForeColorLockedShipment { get; set; }
        public int SWG_BackColorLockedShipment { get; set; }
        public int SWG_DriverBackgroundColor { get; set; }
        public int SWG_DriverForegroundColor { get; set; }
        public int SWG_DriverLoadBackgroundColor { get; set; }
        public int SWG_DriverBreakBackgroundColor { get; set; }
        public int SWG_DriverLunchBackgroundColor { get; set; }
        public int SWG_ForeColorMissingPackage { get; set; }
        public int SWG_BackColorMissingPackage { get; set; }
        /// <summary>
        /// Unlike the other colours this one is int?, so it can hold null; it is filled through
        /// Util.CheckForNullableInteger rather than a cast, and a fresh instance holds null.
        /// </summary>
        public int? SWG_BackColorProblem { get; set; }
        /// <summary>
        /// Plain int read with a direct cast, so its column must not be null; a new instance holds
        /// 0.
        /// </summary>
        public int SWG_MinutesInactiveDriver { get; set; }
        /// <summary>
        /// The two delay thresholds are int? and can hold null, so the value can stay unset instead
        /// of being forced to a number; both are read through the same helper as
        /// SWG_BackColorProblem.
        /// </summary>
        public int? SWG_ScheduledPlannerWarnAfterPickupDelayMinutes { get; set; }
        public int? SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes { get; set; }
        /// <summary>
        /// The scheduled planner sizes mostly come in Horizontal and Vertical variants; all are int
        /// and read by direct cast, so none may be null in the row.
        /// </summary>
        public int SWG_ScheduledPlannerResourceFontSize { get; set; }
        public int SWG_ScheduledPlannerHorizontalResourceWidth { get; set; }
        public int SWG_ScheduledPlannerHorizontalMinimumResourceHeight { get; set; }
        public int SWG_ScheduledPlannerVerticalResourceHeight { get; set; }
        public int SWG_ScheduledPlannerVerticalMinimumResourceWidth { get; set; }
        public int SWG_ScheduledPlannerHorizontalScaleItemDayWidth { get; set; }
        public int SWG_ScheduledPlannerHorizontalScaleItemHourWidth { get; set; }
        public int SWG_ScheduledPlannerVerticalScaleItemDayHeight { get; set; }
        public int SWG_ScheduledPlannerVerticalScaleItemHourHeight { get; set; }
        /// <summary>
        /// The property name and the column key used for it in LoadAsSearchResult are the same
        /// string, so renaming the property means changing the key to match or the load no longer
        /// lines up.
        /// </summary>
        public int SWG_ScheduledPlannerHorizontalMimimumAllocationWidth { get; set; }
        public int SWG_ScheduledPlannerVerticalMimimumAllocationHeight { get; set; }
        public int SWG_ScheduledPlannerHorizontalAllocationHeight { get; set; }
        public int SWG_ScheduledPlannerVerticalAllocationWidth { get; set; }
        public int SWG_ScheduledPlannerHorizontalContainerExtraWidth { get; set; }
        public int SWG_ScheduledPlannerVerticalContainerExtraHeight { get; set; }
        public int SWG_ScheduledPlannerLatePickupWarningColor { get; set; }
        public int SWG_ScheduledPlannerLateDeliveryWarningColor { get; set; }
        public int SWG_ScheduledPlannerResourceDuplicatesWarningColor { get; set; }
        /// <summary>
        /// Read with a (string) cast, so the column must hold a string value; DBNull is not a
        /// string and makes the cast throw.
        /// </summary>
        public string SWG_Descr { get; set; }
        /// <summary>
        /// Font sizes and box dimensions here are decimal and unboxed with (decimal); a column
        /// whose boxed value is a double, for example 10.5 as a double, throws InvalidCastException
        /// even though the number would fit, because unboxing needs the exact type.
        /// </summary>
        public decimal SWG_DriverInfoFontSize { get; set; }
        public decimal SWG_DriverStatusFontSize { get; set; }
        public decimal SWG_DriverBoxWidth { get; set; }
        public decimal SWG_DriverBoxHeight { get; set; }
        public decimal SWG_ScheduledPlannerZoomLevel { get; set; }
        /// <summary>
        /// Four flags on trip sources and children, two for the scheduled planner and two for
        /// resource shipments, each read from its own column so the two sets can differ.
        /// </summary>
        public bool SWG_ScheduledPlannerIncludeTripSources { get; set; }
        public bool SWG_ScheduledPlannerIncludeTripChildren { get; set; }
        public bool SWG_ResourceShipmentsIncludeTripSources { get; set; }
        public bool SWG_ResourceShipmentsIncludeTripChildren { get; set; }
        public bool SWG_ChangedShipmentsBold { get; set; }
        public bool SWG_LoadFreightBillNumberInAutoSearch { get; set; }
        public bool SWG_DisableRightClickApproval { get; set; }
        /// <summary>
        /// Route and subcontractor flags form two parallel sets of seven with matching suffixes;
        /// adding a measure to one set needs a property here and an assignment in
        /// LoadAsSearchResult, and the other set is not affected by it.
        /// </summary>
        public bool SWG_RoutesShowTotalCount { get; set; }
        public bool SWG_RoutesShowAffectsVehicleLoadCount { get; set; }
        public bool SWG_RoutesShowNotAssignedCount { get; set; }
        public bool SWG_RoutesShowWeight { get; set; }
        public bool SWG_RoutesShowArea { get; set; }
        public bool SWG_RoutesShowLoadMeters { get; set; }
        public bool SWG_RoutesShowResult { get; set; }
        public bool SWG_SubcontractorsShowTotalCount { get; set; }
        public bool SWG_SubcontractorsShowAffectsVehicleLoadCount { get; set; }
        public bool SWG_SubcontractorsShowNotAssignedCount { get; set; }
        public bool SWG_SubcontractorsShowWeight { get; set; }
        public bool SWG_SubcontractorsShowArea { get; set; }
        public bool SWG_SubcontractorsShowLoadMeters { get; set; }
        public bool SWG_SubcontractorsShowResult { get; set; }
        public bool SWG_WarningWhenAssignedIsMissingResource { get; set; }
        public bool SWG_MissedOptionIsVisibleInContextMenu { get; set; }
        /// <summary>
        /// The only int read after the decimal block; like the other plain int properties it needs
        /// a non-null integer column.
        /// </summary>
        public int SWG_ValidateActionsLimit { get; set; }

        
        #region Constructors/Destructors
        /// <summary>
        /// Leaves every property at its type default (0, false, null or 0m) for callers that set
        /// values themselves.
        /// </summary>
        public StateWindowSettings() {}
        /// <summary>
        /// Fills the instance at construction by going through Load, so a bad row makes the
        /// constructor throw and no object is returned.
        /// </summary>
        public StateWindowSettings(DataRow dr, int OFF_Id) { Load(dr, OFF_Id); }
        #endregion

        #region Methods
        /// <summary>
        /// Copies the row into the properties in one pass, with no range checks. A missing column
        /// makes the DataRow indexer throw ArgumentException, and a DBNull or wrongly typed value
        /// makes a cast throw InvalidCastException; either way the properties assigned earlier
        /// already hold new values while later ones keep their old ones, so a reused instance can
        /// be left half updated. Calling it again on the same instance overwrites every value it
        /// assigns.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr, int OFF_Id)
        {
            // The this. qualifier is needed because the parameter has the same name as the
            // inherited member; without it the parameter would be assigned to itself and the
            // stored OFF_Id would stay unchanged. The value comes from the caller, not from the
            // row.
            this.OFF_Id = OFF_Id;
            // The inherited Id is taken from SWG_Id; a column holding a boxed long such as 42L
            // would throw here although 42 fits an int, since unboxing needs the exact type.
            Id = (int)dr["SWG_Id"];
            SWG_SWU_Id_ScheduledPlanningUpper = (int)dr["SWG_SWU_Id_ScheduledPlanningUpper"];
            SWG_SWU_Id_ScheduledPlanningLower = (int)dr["SWG_SWU_Id_ScheduledPlanningLower"];
            SWG_SWU_Id_MissingPackage = (int)dr["SWG_SWU_Id_MissingPackage"];
            // The inherited Order is filled among the SWG_ properties; the order of assignments
            // matters only when a cast throws, because it decides which properties were already
            // overwritten.
            Order = (int)dr["SWG_Order"];
            SWG_MultiSearch = (bool)dr["SWG_MultiSearch"];
            SWG_DisplayDriverCallNumber = (bool)dr["SWG_DisplayDriverCallNumber"];
            SWG_ValidateActions = (bool)dr["SWG_ValidateActions"];
            SWG_ValidateResourceSelections = (bool)dr["SWG_ValidateResourceSelections"];
            SWG_KeepExistingResource = (bool)dr["SWG_KeepExistingResource"];
            SWG_DisplayVehicleRegNumber = (bool)dr["SWG_DisplayVehicleRegNumber"];
            SWG_UseShipmentDate = (bool)dr["SWG_UseShipmentDate"];
            SWG_ShowAssociatedShipmentForResource = (bool)dr["SWG_ShowAssociatedShipmentForResource"];
            SWG_ShowOnlyActiveResources = (bool)dr["SWG_ShowOnlyActiveResources"];
            SWG_ResortShipmentsInRealTime = (bool)dr["SWG_ResortShipmentsInRealTime"];
            SWG_FilterShipmentsInRealTime = (bool)dr["SWG_FilterShipmentsInRealTime"];
            SWG_SortDriversByVehicleType = (bool)dr["SWG_SortDriversByVehicleType"];
            SWG_SortVehiclesByVehicleType = (bool)dr["SWG_SortVehiclesByVehicleType"];
            SWG_ScheduledPlannerHorizontal = (bool)dr["SWG_ScheduledPlannerHorizontal"];
            SWG_ScheduledPlannerDays = (bool)dr["SWG_ScheduledPlannerDays"];
            SWG_ScheduledPlannerExpandDays = (bool)dr["SWG_ScheduledPlannerExpandDays"];
            SWG_ScheduledPlannerAnimateExpandDays = (bool)dr["SWG_ScheduledPlannerAnimateExpandDays"];
            SWG_ScheduledPlannerWarnForDuplicatesVehicle = (bool)dr["SWG_ScheduledPlannerWarnForDuplicatesVehicle"];
            SWG_ScheduledPlannerWarnForDuplicatesEmployee = (bool)dr["SWG_ScheduledPlannerWarnForDuplicatesEmployee"];
            SWG_ScheduledPlannerWarnForDuplicatesContainer = (bool)dr["SWG_ScheduledPlannerWarnForDuplicatesContainer"];
            SWG_ScheduledPlannerVehicleTypeBackground = (bool)dr["SWG_ScheduledPlannerVehicleTypeBackground"];
            SWG_ScheduledPlannerUseLogTimes = (bool)dr["SWG_ScheduledPlannerUseLogTimes"];
            SWG_ScheduledPlannerShowAllocationDescription = (bool)dr["SWG_ScheduledPlannerShowAllocationDescription"];
            SWG_ShowInvalidLogData = (bool)dr["SWG_ShowInvalidLogData"];
            SWG_LegendIncludesQuantity = (bool)dr["SWG_LegendIncludesQuantity"];
            SWG_LegendIncludesPackageCount = (bool)dr["SWG_LegendIncludesPackageCount"];
            SWG_LegendIncludesWeight = (bool)dr["SWG_LegendIncludesWeight"];
            SWG_LegendIncludesVolume = (bool)dr["SWG_LegendIncludesVolume"];
            SWG_LegendIncludesArea = (bool)dr["SWG_LegendIncludesArea"];
            SWG_LegendIncludesLoadMeter = (bool)dr["SWG_LegendIncludesLoadMeter"];
            SWG_LegendIncludesExtraDimension1 = (bool)dr["SWG_LegendIncludesExtraDimension1"];
            SWG_LegendIncludesExtraDimension2 = (bool)dr["SWG_LegendIncludesExtraDimension2"];
            SWG_LegendIncludesExtraDimension3 = (bool)dr["SWG_LegendIncludesExtraDimension3"];
            SWG_LegendIncludesExtraDimension4 = (bool)dr["SWG_LegendIncludesExtraDimension4"];
            SWG_LegendIncludesExtraDimension5 = (bool)dr["SWG_LegendIncludesExtraDimension5"];
            SWG_LegendIncludesPricingWeight = (bool)dr["SWG_LegendIncludesPricingWeight"];
            SWG_LegendIncludesIncome = (bool)dr["SWG_LegendIncludesIncome"];
            SWG_LegendIncludesCost = (bool)dr["SWG_LegendIncludesCost"];
            SWG_LegendIncludesResult = (bool)dr["SWG_LegendIncludesResult"];
            SWG_ShowColumnFilter = (bool)dr["SWG_ShowColumnFilter"];
            SWG_FallbackToDeliveryRegionInFilter = (bool)dr["SWG_FallbackToDeliveryRegionInFilter"];
            SWG_FallbackToDeliveryTrailInFilter = (bool)dr["SWG_FallbackToDeliveryTrailInFilter"];
            SWG_ForeColorShipment = (int)dr["SWG_ForeColorShipment"];
            SWG_BackColorShipment = (int)dr["SWG_BackColorShipment"];
            SWG_ForeColorLockedShipment = (int)dr["SWG_ForeColorLockedShipment"];
            SWG_BackColorLockedShipment = (int)dr["SWG_BackColorLockedShipment"];
            SWG_DriverBackgroundColor = (int)dr["SWG_DriverBackgroundColor"];
            SWG_DriverForegroundColor = (int)dr["SWG_DriverForegroundColor"];
            SWG_DriverLoadBackgroundColor = (int)dr["SWG_DriverLoadBackgroundColor"];
            SWG_DriverBreakBackgroundColor = (int)dr["SWG_DriverBreakBackgroundColor"];
            SWG_DriverLunchBackgroundColor = (int)dr["SWG_DriverLunchBackgroundColor"];
            SWG_ForeColorMissingPackage = (int)dr["SWG_ForeColorMissingPackage"];
            SWG_BackColorMissingPackage = (int)dr["SWG_BackColorMissingPackage"];
            // Uses Util.CheckForNullableInteger instead of a cast, as do the two delay thresholds
            // below, because the target is int? and a direct (int) cast cannot yield null.
            SWG_BackColorProblem = Util.CheckForNullableInteger(dr["SWG_BackColorProblem"]);
            SWG_MinutesInactiveDriver = (int)dr["SWG_MinutesInactiveDriver"];
            SWG_ScheduledPlannerWarnAfterPickupDelayMinutes = Util.CheckForNullableInteger(dr["SWG_ScheduledPlannerWarnAfterPickupDelayMinutes"]);
            SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes = Util.CheckForNullableInteger(dr["SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes"]);
            SWG_ScheduledPlannerResourceFontSize = (int)dr["SWG_ScheduledPlannerResourceFontSize"];
            SWG_ScheduledPlannerHorizontalResourceWidth = (int)dr["SWG_ScheduledPlannerHorizontalResourceWidth"];
            SWG_ScheduledPlannerHorizontalMinimumResourceHeight = (int)dr["SWG_ScheduledPlannerHorizontalMinimumResourceHeight"];
            SWG_ScheduledPlannerVerticalResourceHeight = (int)dr["SWG_ScheduledPlannerVerticalResourceHeight"];
            SWG_ScheduledPlannerVerticalMinimumResourceWidth = (int)dr["SWG_ScheduledPlannerVerticalMinimumResourceWidth"];
            SWG_ScheduledPlannerHorizontalScaleItemDayWidth = (int)dr["SWG_ScheduledPlannerHorizontalScaleItemDayWidth"];
            SWG_ScheduledPlannerHorizontalScaleItemHourWidth = (int)dr["SWG_ScheduledPlannerHorizontalScaleItemHourWidth"];
            SWG_ScheduledPlannerVerticalScaleItemDayHeight = (int)dr["SWG_ScheduledPlannerVerticalScaleItemDayHeight"];
            SWG_ScheduledPlannerVerticalScaleItemHourHeight = (int)dr["SWG_ScheduledPlannerVerticalScaleItemHourHeight"];
            SWG_ScheduledPlannerHorizontalMimimumAllocationWidth = (int)dr["SWG_ScheduledPlannerHorizontalMimimumAllocationWidth"];
            SWG_ScheduledPlannerVerticalMimimumAllocationHeight = (int)dr["SWG_ScheduledPlannerVerticalMimimumAllocationHeight"];
            SWG_ScheduledPlannerHorizontalAllocationHeight = (int)dr["SWG_ScheduledPlannerHorizontalAllocationHeight"];
            SWG_ScheduledPlannerVerticalAllocationWidth = (int)dr["SWG_ScheduledPlannerVerticalAllocationWidth"];
            SWG_ScheduledPlannerHorizontalContainerExtraWidth = (int)dr["SWG_ScheduledPlannerHorizontalContainerExtraWidth"];
            SWG_ScheduledPlannerVerticalContainerExtraHeight = (int)dr["SWG_ScheduledPlannerVerticalContainerExtraHeight"];
            SWG_ScheduledPlannerLatePickupWarningColor = (int)dr["SWG_ScheduledPlannerLatePickupWarningColor"];
            SWG_ScheduledPlannerLateDeliveryWarningColor = (int)dr["SWG_ScheduledPlannerLateDeliveryWarningColor"];
            SWG_ScheduledPlannerResourceDuplicatesWarningColor = (int)dr["SWG_ScheduledPlannerResourceDuplicatesWarningColor"];
            // Name and SWG_Descr are both read with string casts, so both columns must hold text;
            // a DBNull in either throws.
            Name = (string)dr["SWG_Name"];
            SWG_Descr = (string)dr["SWG_Descr"];
            SWG_DriverInfoFontSize = (decimal)dr["SWG_DriverInfoFontSize"];
            SWG_DriverStatusFontSize = (decimal)dr["SWG_DriverStatusFontSize"];
            SWG_DriverBoxWidth = (decimal)dr["SWG_DriverBoxWidth"];
            SWG_DriverBoxHeight = (decimal)dr["SWG_DriverBoxHeight"];
            SWG_ScheduledPlannerZoomLevel = (decimal)dr["SWG_ScheduledPlannerZoomLevel"];
            SWG_ScheduledPlannerIncludeTripSources = (bool)dr["SWG_ScheduledPlannerIncludeTripSources"];
            SWG_ScheduledPlannerIncludeTripChildren = (bool)dr["SWG_ScheduledPlannerIncludeTripChildren"];
            SWG_ResourceShipmentsIncludeTripSources = (bool)dr["SWG_ResourceShipmentsIncludeTripSources"];
            SWG_ResourceShipmentsIncludeTripChildren = (bool)dr["SWG_ResourceShipmentsIncludeTripChildren"];
            SWG_ChangedShipmentsBold = (bool)dr["SWG_ChangedShipmentsBold"];
            SWG_LoadFreightBillNumberInAutoSearch = (bool)dr["SWG_LoadFreightBillNumberInAutoSearch"];
            SWG_DisableRightClickApproval = (bool)dr["SWG_DisableRightClickApproval"];
            SWG_RoutesShowTotalCount = (bool)dr["SWG_RoutesShowTotalCount"];
            SWG_RoutesShowAffectsVehicleLoadCount = (bool)dr["SWG_RoutesShowAffectsVehicleLoadCount"];
            SWG_RoutesShowNotAssignedCount = (bool)dr["SWG_RoutesShowNotAssignedCount"];
            SWG_RoutesShowWeight = (bool)dr["SWG_RoutesShowWeight"];
            SWG_RoutesShowArea = (bool)dr["SWG_RoutesShowArea"];
            SWG_RoutesShowLoadMeters = (bool)dr["SWG_RoutesShowLoadMeters"];
            SWG_RoutesShowResult = (bool)dr["SWG_RoutesShowResult"];
            SWG_SubcontractorsShowTotalCount = (bool)dr["SWG_SubcontractorsShowTotalCount"];
            SWG_SubcontractorsShowAffectsVehicleLoadCount = (bool)dr["SWG_SubcontractorsShowAffectsVehicleLoadCount"];
            SWG_SubcontractorsShowNotAssignedCount = (bool)dr["SWG_SubcontractorsShowNotAssignedCount"];
            SWG_SubcontractorsShowWeight = (bool)dr["SWG_SubcontractorsShowWeight"];
            SWG_SubcontractorsShowArea = (bool)dr["SWG_SubcontractorsShowArea"];
            SWG_SubcontractorsShowLoadMeters = (bool)dr["SWG_SubcontractorsShowLoadMeters"];
            SWG_SubcontractorsShowResult = (bool)dr["SWG_SubcontractorsShowResult"];
            SWG_WarningWhenAssignedIsMissingResource = (bool)dr["SWG_WarningWhenAssignedIsMissingResource"];
            SWG_MissedOptionIsVisibleInContextMenu = (bool)dr["SWG_MissedOptionIsVisibleInContextMenu"];
            SWG_ValidateActionsLimit = (int)dr["SWG_ValidateActionsLimit"];
            // The inherited default and active flags are assigned last, from SWG_Default and
            // SWG_Active, so a failure on any earlier column leaves them at their previous values.
            IsDefault = (bool)dr["SWG_Default"];
            IsActive = (bool)dr["SWG_Active"];
        }
        /// <summary>
        /// Load only forwards to LoadAsSearchResult, so both fill the same properties in the same
        /// way and either can be called.
        /// </summary>
        public void Load(DataRow dr, int OFF_Id)    {   LoadAsSearchResult(dr, OFF_Id);    }
        #endregion
    }
    #endregion
}
