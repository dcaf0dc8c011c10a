/*
 * Holds one named group of state-window settings as flat SWG_ properties (flags, colors, pixel
 * sizes, counts, fonts), plus several child lists. Load fills the scalar properties from a single
 * DataRow, reading each column under the same literal name as the property it fills. Flags,
 * integers, decimals and strings are unboxed by direct cast, while colors and the two delay
 * minutes go through Util helpers. The constructor creates the child lists empty, and Load never
 * touches them, so they must be filled by other code. SWG_Default and SWG_Active have no storage
 * of their own and forward to IsDefault and IsActive inherited from ModelBase.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// Derives from ModelBase, which supplies the IsDefault and IsActive members that SWG_Default
    /// and SWG_Active wrap.
    /// </summary>
    public class StateWindowSettings : ModelBase
    {

        /// <summary>
        /// Key of the group, read as a plain int, so a NULL in the SWG_Id column makes Load throw.
        /// </summary>
        public int SWG_Id { get; set; }

        /// <summary>
        /// The three SWG_SWU_Id_ values are non-nullable ints filled by direct cast, so their
        /// columns must hold a value for Load to succeed.
        /// </summary>
        public int SWG_SWU_Id_ScheduledPlanningUpper { get; set; }

        public int SWG_SWU_Id_ScheduledPlanningLower { get; set; }

        public int SWG_SWU_Id_MissingPackage { get; set; }

        public int SWG_Order { get; set; }

        /// <summary>
        /// The boolean options from here down to SWG_FallbackToDeliveryTrailInFilter are each
        /// unboxed with a (bool) cast in Load, so their columns must be boolean and non-NULL.
        /// </summary>
        public bool SWG_MultiSearch { get; set; }

        public bool SWG_DisplayDriverCallNumber { get; set; }

        public bool SWG_ValidateActions { get; set; }
        /// <summary>
        /// Read in Load right after SWG_ValidateActions; SWG_ValidateActionsLimit, near the end of
        /// the class, is a separate int read much later.
        /// </summary>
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
        /// The legend flags from Quantity to Result are read one by one and are independent; Load
        /// imposes no rule that any of them be true.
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
        /// Color from Microsoft.Maui.Graphics is a class, so these properties stay null on a new
        /// object until Load runs; Load fills them through Util helpers rather than casts.
        /// </summary>
        public Color SWG_ForeColorShipment { get; set; }

        public Color SWG_BackColorShipment { get; set; }

        public Color SWG_ForeColorLockedShipment { get; set; }

        public Color SWG_BackColorLockedShipment { get; set; }

        public Color SWG_DriverBackgroundColor { get; set; }

        public Color SWG_DriverForegroundColor { get; set; }

        public Color SWG_DriverLoadBackgroundColor { get; set; }

        public Color SWG_DriverBreakBackgroundColor { get; set; }

        public Color SWG_DriverLunchBackgroundColor { get; set; }

        public Color SWG_ForeColorMissingPackage { get; set; }

        public Color SWG_BackColorMissingPackage { get; set; }

        public Color SWG_BackColorProblem { get; set; }




        /// <summary>
        /// Plain int filled by cast, so a NULL column throws, unlike the two int? delay values
        /// below.
        /// </summary>
        public int SWG_MinutesInactiveDriver { get; set; }

        /// <summary>
        /// Declared int? and filled through Util.CheckForNullableInteger, so code reading it must
        /// handle a missing value instead of assuming a number of minutes.
        /// </summary>
        public int? SWG_ScheduledPlannerWarnAfterPickupDelayMinutes { get; set; }

        public int? SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes { get; set; }

        /// <summary>
        /// The planner dimensions from here to SWG_ScheduledPlannerVerticalContainerExtraHeight are
        /// stored exactly as read; nothing in this class rejects zero or negative sizes.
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

        public int SWG_ScheduledPlannerHorizontalMimimumAllocationWidth { get; set; }

        public int SWG_ScheduledPlannerVerticalMimimumAllocationHeight { get; set; }

        public int SWG_ScheduledPlannerHorizontalAllocationHeight { get; set; }

        public int SWG_ScheduledPlannerVerticalAllocationWidth { get; set; }

        public int SWG_ScheduledPlannerHorizontalContainerExtraWidth { get; set; }

        public int SWG_ScheduledPlannerVerticalContainerExtraHeight { get; set; }


        /// <summary>
        /// The three planner warning colors are read after the planner sizes in Load, through
        /// Util.CheckForNullColor like the shipment and driver colors.
        /// </summary>
        public Color SWG_ScheduledPlannerLatePickupWarningColor { get; set; }

        public Color SWG_ScheduledPlannerLateDeliveryWarningColor { get; set; }

        public Color SWG_ScheduledPlannerResourceDuplicatesWarningColor { get; set; }

        /// <summary>
        /// The constructor sets this to string.Empty so an unloaded group never has a null name;
        /// Load then replaces it by a direct string cast.
        /// </summary>
        public string SWG_Name { get; set; }

        public string SWG_Descr { get; set; }

        /// <summary>
        /// Font sizes, box sizes and zoom level are decimal and unboxed with (decimal) casts, so
        /// the columns must come back as decimal; a double or int value would fail to unbox.
        /// </summary>
        public decimal SWG_DriverInfoFontSize { get; set; }

        public decimal SWG_DriverStatusFontSize { get; set; }

        public decimal SWG_DriverBoxWidth { get; set; }

        public decimal SWG_DriverBoxHeight { get; set; }

        public decimal SWG_ScheduledPlannerZoomLevel { get; set; }

        /// <summary>
        /// The two planner trip flags and the two resource-shipment trip flags are read together in
        /// Load, in the same order as declared.
        /// </summary>
        public bool SWG_ScheduledPlannerIncludeTripSources { get; set; }

        public bool SWG_ScheduledPlannerIncludeTripChildren { get; set; }

        public bool SWG_ResourceShipmentsIncludeTripSources { get; set; }

        public bool SWG_ResourceShipmentsIncludeTripChildren { get; set; }

        public bool SWG_ChangedShipmentsBold { get; set; }

        public bool SWG_LoadFreightBillNumberInAutoSearch { get; set; }


        /// <summary>
        /// No backing field: reading or writing this reads or writes ModelBase.IsDefault, so either
        /// name changes the same value.
        /// </summary>
        public bool SWG_Default { get { return IsDefault; } set { IsDefault = value; } }

        /// <summary>
        /// Forwards to IsActive; the constructor sets IsActive to true, so a new group reads as
        /// active until Load overwrites it from the SWG_Active column.
        /// </summary>
        public bool SWG_Active { get { return IsActive; } set { IsActive = value; } }

        public bool SWG_DisableRightClickApproval { get; set; }

        /// <summary>
        /// The Routes flags from here through SWG_RoutesShowResult come as seven, each mirrored by
        /// one Subcontractors flag below with the same suffix.
        /// </summary>
        public bool SWG_RoutesShowTotalCount { get; set; }

        public bool SWG_RoutesShowAffectsVehicleLoadCount { get; set; }

        public bool SWG_RoutesShowNotAssignedCount { get; set; }

        public bool SWG_RoutesShowWeight { get; set; }

        public bool SWG_RoutesShowArea { get; set; }

        public bool SWG_RoutesShowLoadMeters { get; set; }
        public bool SWG_RoutesShowResult { get; set; }

        /// <summary>
        /// Seven Subcontractors flags matching the Routes flags above, read in Load in the same
        /// order.
        /// </summary>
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
        /// Int read by direct cast near the end of Load; no range is enforced here, so zero or
        /// negative limits pass through unchanged.
        /// </summary>
        public int SWG_ValidateActionsLimit { get; set; }

        /// <summary>
        /// The four child lists are created empty in the constructor and Load never reassigns or
        /// fills them, so after Load they hold only what other code added.
        /// </summary>
        public List<StateWindowPane> StateWindowPanes { get; set; }

        public List<StateWindowScheduleViewStatus> StateWindowScheduleViewStatuses { get; set; }

        public List<StateWindowUserDriverRow> StateWindowUserDriverRows { get; set; }

        public List<StateWindowOfficeSelection> StateWindowOfficeSelections { get; set; }

        /// <summary>
        /// The group's panes, views and driver rows as the dispatch settings editor loads and saves
        /// them.
        /// </summary>
        public List<Settings.DispatchSettings.StateWindowPane> Panes { get; set; } = new();

        /// <summary>
        /// Initialised inline with new(); a separate list from StateWindowScheduleViewStatuses, so
        /// filling one does not fill the other.
        /// </summary>
        public List<Settings.DispatchSettings.StateWindowView> Views { get; set; } = new();

        /// <summary>
        /// Holds Settings.DispatchSettings.StateWindowUserDriverRow, a different type from the
        /// Model StateWindowUserDriverRow in StateWindowUserDriverRows; nothing here converts
        /// between the two lists.
        /// </summary>
        public List<Settings.DispatchSettings.StateWindowUserDriverRow> UserDriverRow { get; set; } = new();

        /// <summary>
        /// Sets the defaults that exist before Load: active, empty name and description, and four
        /// empty child lists; flags, numbers and colors keep their type defaults (false, 0, null).
        /// </summary>
        public StateWindowSettings()
        {
            this.IsActive = true;
            this.SWG_Name = string.Empty;
            this.SWG_Descr = string.Empty;
            this.IsActive = true;
            // Creating the lists here lets callers Add to them without a null check.
            this.StateWindowPanes = new List<StateWindowPane>();
            this.StateWindowScheduleViewStatuses = new List<StateWindowScheduleViewStatus>();
            this.StateWindowUserDriverRows = new List<StateWindowUserDriverRow>();
            this.StateWindowOfficeSelections = new List<StateWindowOfficeSelection>();
        }


        public void LoadAsSearchResult(DataRow dr)
        {


        }

        /// <summary>
        /// Fills the scalar properties from one row. A column name missing from the row makes the
        /// DataRow indexer throw ArgumentException, and a DBNull or differently typed value at a
        /// cast throws InvalidCastException; either way the object keeps the values already
        /// assigned before the failing line. Column names are string literals, so renaming a
        /// property does not change which column is read.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            this.SWG_Id = (int)dr["SWG_Id"];

            this.SWG_SWU_Id_ScheduledPlanningUpper = (int)dr["SWG_SWU_Id_ScheduledPlanningUpper"];
            this.SWG_SWU_Id_ScheduledPlanningLower = (int)dr["SWG_SWU_Id_ScheduledPlanningLower"];
            this.SWG_SWU_Id_MissingPackage = (int)dr["SWG_SWU_Id_MissingPackage"];
            this.SWG_Order = (int)dr["SWG_Order"];
            // A (bool) unbox needs a boxed Boolean; a column stored as an integer 0 or 1 would
            // throw here rather than convert.
            this.SWG_MultiSearch = (bool)dr["SWG_MultiSearch"];
            this.SWG_DisplayDriverCallNumber = (bool)dr["SWG_DisplayDriverCallNumber"];
            this.SWG_ValidateActions = (bool)dr["SWG_ValidateActions"];
            this.SWG_ValidateResourceSelections = (bool)dr["SWG_ValidateResourceSelections"];
            this.SWG_KeepExistingResource = (bool)dr["SWG_KeepExistingResource"];
            this.SWG_DisplayVehicleRegNumber = (bool)dr["SWG_DisplayVehicleRegNumber"];
            this.SWG_UseShipmentDate = (bool)dr["SWG_UseShipmentDate"];
            this.SWG_ShowAssociatedShipmentForResource = (bool)dr["SWG_ShowAssociatedShipmentForResource"];
            this.SWG_ShowOnlyActiveResources = (bool)dr["SWG_ShowOnlyActiveResources"];
            this.SWG_ResortShipmentsInRealTime = (bool)dr["SWG_ResortShipmentsInRealTime"];
            this.SWG_FilterShipmentsInRealTime = (bool)dr["SWG_FilterShipmentsInRealTime"];

            this.SWG_SortDriversByVehicleType = (bool)dr["SWG_SortDriversByVehicleType"];

            this.SWG_SortVehiclesByVehicleType = (bool)dr["SWG_SortVehiclesByVehicleType"];

            this.SWG_ScheduledPlannerHorizontal = (bool)dr["SWG_ScheduledPlannerHorizontal"];

            this.SWG_ScheduledPlannerDays = (bool)dr["SWG_ScheduledPlannerDays"];

            this.SWG_ScheduledPlannerExpandDays = (bool)dr["SWG_ScheduledPlannerExpandDays"];

            this.SWG_ScheduledPlannerAnimateExpandDays = (bool)dr["SWG_ScheduledPlannerAnimateExpandDays"];

            this.SWG_ScheduledPlannerWarnForDuplicatesVehicle = (bool)dr["SWG_ScheduledPlannerWarnForDuplicatesVehicle"];

            this.SWG_ScheduledPlannerWarnForDuplicatesEmployee = (bool)dr["SWG_ScheduledPlannerWarnForDuplicatesEmployee"];

            this.SWG_ScheduledPlannerWarnForDuplicatesContainer = (bool)dr["SWG_ScheduledPlannerWarnForDuplicatesContainer"];

            this.SWG_ScheduledPlannerVehicleTypeBackground = (bool)dr["SWG_ScheduledPlannerVehicleTypeBackground"];

            this.SWG_ScheduledPlannerUseLogTimes = (bool)dr["SWG_ScheduledPlannerUseLogTimes"];
            this.SWG_ScheduledPlannerShowAllocationDescription = (bool)dr["SWG_ScheduledPlannerShowAllocationDescription"];

            this.SWG_ShowInvalidLogData = (bool)dr["SWG_ShowInvalidLogData"];

            this.SWG_LegendIncludesQuantity = (bool)dr["SWG_LegendIncludesQuantity"];

            this.SWG_LegendIncludesPackageCount = (bool)dr["SWG_LegendIncludesPackageCount"];

            this.SWG_LegendIncludesWeight = (bool)dr["SWG_LegendIncludesWeight"];

            this.SWG_LegendIncludesVolume = (bool)dr["SWG_LegendIncludesVolume"];

            this.SWG_LegendIncludesArea = (bool)dr["SWG_LegendIncludesArea"];

            this.SWG_LegendIncludesLoadMeter = (bool)dr["SWG_LegendIncludesLoadMeter"];

            this.SWG_LegendIncludesExtraDimension1 = (bool)dr["SWG_LegendIncludesExtraDimension1"];

            this.SWG_LegendIncludesExtraDimension2 = (bool)dr["SWG_LegendIncludesExtraDimension2"];

            this.SWG_LegendIncludesExtraDimension3 = (bool)dr["SWG_LegendIncludesExtraDimension3"];

            this.SWG_LegendIncludesExtraDimension4 = (bool)dr["SWG_LegendIncludesExtraDimension4"];

            this.SWG_LegendIncludesExtraDimension5 = (bool)dr["SWG_LegendIncludesExtraDimension5"];

            this.SWG_LegendIncludesPricingWeight = (bool)dr["SWG_LegendIncludesPricingWeight"];

            this.SWG_LegendIncludesIncome = (bool)dr["SWG_LegendIncludesIncome"];

            this.SWG_LegendIncludesCost = (bool)dr["SWG_LegendIncludesCost"];

            this.SWG_LegendIncludesResult = (bool)dr["SWG_LegendIncludesResult"];

            this.SWG_ShowColumnFilter = (bool)dr["SWG_ShowColumnFilter"];
            this.SWG_FallbackToDeliveryRegionInFilter = (bool)dr["SWG_FallbackToDeliveryRegionInFilter"];
            this.SWG_FallbackToDeliveryTrailInFilter = (bool)dr["SWG_FallbackToDeliveryTrailInFilter"];
            // From here the colors switch from casts to Util.CheckForNullColor, which receives the
            // raw object from the row, DBNull included, unchanged.
            this.SWG_ForeColorShipment = Util.CheckForNullColor(dr["SWG_ForeColorShipment"]);

            this.SWG_BackColorShipment = Util.CheckForNullColor(dr["SWG_BackColorShipment"]);

            this.SWG_ForeColorLockedShipment = Util.CheckForNullColor(dr["SWG_ForeColorLockedShipment"]);

            this.SWG_BackColorLockedShipment = Util.CheckForNullColor(dr["SWG_BackColorLockedShipment"]);

            this.SWG_DriverBackgroundColor = Util.CheckForNullColor(dr["SWG_DriverBackgroundColor"]);

            this.SWG_DriverForegroundColor = Util.CheckForNullColor(dr["SWG_DriverForegroundColor"]);

            this.SWG_DriverLoadBackgroundColor = Util.CheckForNullColor(dr["SWG_DriverLoadBackgroundColor"]);

            this.SWG_DriverBreakBackgroundColor = Util.CheckForNullColor(dr["SWG_DriverBreakBackgroundColor"]);

            this.SWG_DriverLunchBackgroundColor = Util.CheckForNullColor(dr["SWG_DriverLunchBackgroundColor"]);

            this.SWG_ForeColorMissingPackage = Util.CheckForNullColor(dr["SWG_ForeColorMissingPackage"]);

            this.SWG_BackColorMissingPackage = Util.CheckForNullColor(dr["SWG_BackColorMissingPackage"]);

            // The only color read through CheckForNullableColor rather than CheckForNullColor, so
            // a change to either helper affects it differently from the other colors.
            this.SWG_BackColorProblem = Util.CheckForNullableColor(dr["SWG_BackColorProblem"]);

            this.SWG_MinutesInactiveDriver = (int)dr["SWG_MinutesInactiveDriver"];

            // Both delay values pass the raw row object to CheckForNullableInteger and land in
            // int? properties; the surrounding size values are cast and need non-NULL columns.
            this.SWG_ScheduledPlannerWarnAfterPickupDelayMinutes = Util.CheckForNullableInteger(dr["SWG_ScheduledPlannerWarnAfterPickupDelayMinutes"]);

            this.SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes = Util.CheckForNullableInteger(dr["SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes"]);
            this.SWG_ScheduledPlannerResourceFontSize = (int)dr["SWG_ScheduledPlannerResourceFontSize"];

            this.SWG_ScheduledPlannerHorizontalResourceWidth = (int)dr["SWG_ScheduledPlannerHorizontalResourceWidth"];

            this.SWG_ScheduledPlannerHorizontalMinimumResourceHeight = (int)dr["SWG_ScheduledPlannerHorizontalMinimumResourceHeight"];

            this.SWG_ScheduledPlannerVerticalResourceHeight = (int)dr["SWG_ScheduledPlannerVerticalResourceHeight"];

            this.SWG_ScheduledPlannerVerticalMinimumResourceWidth = (int)dr["SWG_ScheduledPlannerVerticalMinimumResourceWidth"];

            this.SWG_ScheduledPlannerHorizontalScaleItemDayWidth = (int)dr["SWG_ScheduledPlannerHorizontalScaleItemDayWidth"];

            this.SWG_ScheduledPlannerHorizontalScaleItemHourWidth = (int)dr["SWG_ScheduledPlannerHorizontalScaleItemHourWidth"];

            this.SWG_ScheduledPlannerVerticalScaleItemDayHeight = (int)dr["SWG_ScheduledPlannerVerticalScaleItemDayHeight"];

            this.SWG_ScheduledPlannerVerticalScaleItemHourHeight = (int)dr["SWG_ScheduledPlannerVerticalScaleItemHourHeight"];

            this.SWG_ScheduledPlannerHorizontalMimimumAllocationWidth = (int)dr["SWG_ScheduledPlannerHorizontalMimimumAllocationWidth"];

            this.SWG_ScheduledPlannerVerticalMimimumAllocationHeight = (int)dr["SWG_ScheduledPlannerVerticalMimimumAllocationHeight"];

            this.SWG_ScheduledPlannerHorizontalAllocationHeight = (int)dr["SWG_ScheduledPlannerHorizontalAllocationHeight"];

            this.SWG_ScheduledPlannerVerticalAllocationWidth = (int)dr["SWG_ScheduledPlannerVerticalAllocationWidth"];

            this.SWG_ScheduledPlannerHorizontalContainerExtraWidth = (int)dr["SWG_ScheduledPlannerHorizontalContainerExtraWidth"];

            this.SWG_ScheduledPlannerVerticalContainerExtraHeight = (int)dr["SWG_ScheduledPlannerVerticalContainerExtraHeight"];
            this.SWG_ScheduledPlannerLatePickupWarningColor = Util.CheckForNullColor(dr["SWG_ScheduledPlannerLatePickupWarningColor"]);

            this.SWG_ScheduledPlannerLateDeliveryWarningColor = Util.CheckForNullColor(dr["SWG_ScheduledPlannerLateDeliveryWarningColor"]);

            this.SWG_ScheduledPlannerResourceDuplicatesWarningColor = Util.CheckForNullColor(dr["SWG_ScheduledPlannerResourceDuplicatesWarningColor"]);

            // A (string) cast of DBNull throws, so a NULL name or description fails Load here even
            // though the constructor had set both to empty strings.
            this.SWG_Name = (string)dr["SWG_Name"];
            this.SWG_Descr = (string)dr["SWG_Descr"];

            // The decimal block expects decimal column values; each is unboxed directly with no
            // rounding or range check.
            this.SWG_DriverInfoFontSize = (decimal)dr["SWG_DriverInfoFontSize"];

            this.SWG_DriverStatusFontSize = (decimal)dr["SWG_DriverStatusFontSize"];

            this.SWG_DriverBoxWidth = (decimal)dr["SWG_DriverBoxWidth"];

            this.SWG_DriverBoxHeight = (decimal)dr["SWG_DriverBoxHeight"];

            this.SWG_ScheduledPlannerZoomLevel = (decimal)dr["SWG_ScheduledPlannerZoomLevel"];

            this.SWG_ScheduledPlannerIncludeTripSources = (bool)dr["SWG_ScheduledPlannerIncludeTripSources"];
            this.SWG_ScheduledPlannerIncludeTripChildren = (bool)dr["SWG_ScheduledPlannerIncludeTripChildren"];
            this.SWG_ResourceShipmentsIncludeTripSources = (bool)dr["SWG_ResourceShipmentsIncludeTripSources"];
            this.SWG_ResourceShipmentsIncludeTripChildren = (bool)dr["SWG_ResourceShipmentsIncludeTripChildren"];


            this.SWG_ChangedShipmentsBold = (bool)dr["SWG_ChangedShipmentsBold"];

            // These flags after the trip options are read in the same order as the properties are
            // declared, each with a direct (bool) cast.
            this.SWG_LoadFreightBillNumberInAutoSearch = (bool)dr["SWG_LoadFreightBillNumberInAutoSearch"];

            this.SWG_DisableRightClickApproval = (bool)dr["SWG_DisableRightClickApproval"];

            this.SWG_RoutesShowTotalCount = (bool)dr["SWG_RoutesShowTotalCount"];

            this.SWG_RoutesShowAffectsVehicleLoadCount = (bool)dr["SWG_RoutesShowAffectsVehicleLoadCount"];

            this.SWG_RoutesShowNotAssignedCount = (bool)dr["SWG_RoutesShowNotAssignedCount"];

            this.SWG_RoutesShowWeight = (bool)dr["SWG_RoutesShowWeight"];

            this.SWG_RoutesShowArea = (bool)dr["SWG_RoutesShowArea"];

            this.SWG_RoutesShowLoadMeters = (bool)dr["SWG_RoutesShowLoadMeters"];

            this.SWG_RoutesShowResult = (bool)dr["SWG_RoutesShowResult"];

            this.SWG_SubcontractorsShowTotalCount = (bool)dr["SWG_SubcontractorsShowTotalCount"];

            this.SWG_SubcontractorsShowAffectsVehicleLoadCount = (bool)dr["SWG_SubcontractorsShowAffectsVehicleLoadCount"];

            this.SWG_SubcontractorsShowNotAssignedCount = (bool)dr["SWG_SubcontractorsShowNotAssignedCount"];

            this.SWG_SubcontractorsShowWeight = (bool)dr["SWG_SubcontractorsShowWeight"];

            this.SWG_SubcontractorsShowArea = (bool)dr["SWG_SubcontractorsShowArea"];

            this.SWG_SubcontractorsShowLoadMeters = (bool)dr["SWG_SubcontractorsShowLoadMeters"];

            this.SWG_SubcontractorsShowResult = (bool)dr["SWG_SubcontractorsShowResult"];
            this.SWG_WarningWhenAssignedIsMissingResource = (bool)dr["SWG_WarningWhenAssignedIsMissingResource"];
            this.SWG_MissedOptionIsVisibleInContextMenu = (bool)dr["SWG_MissedOptionIsVisibleInContextMenu"];
            // Read by the same int cast as the planner sizes; a NULL column throws before Default
            // and Active are assigned.
            this.SWG_ValidateActionsLimit = (int)dr["SWG_ValidateActionsLimit"];
            // Default and Active come last and go through the forwarding properties, so they
            // overwrite ModelBase.IsDefault and IsActive, including the true IsActive set by the
            // constructor.
            this.SWG_Default = (bool)dr["SWG_Default"];
            this.SWG_Active = (bool)dr["SWG_Active"];
        }



    }
}
