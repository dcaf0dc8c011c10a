/*
 * Wraps one cached state-window settings record so that its values can be read as change-notifying
 * properties. The data flows in a fixed order. GetData asks the cache source for records by office
 * id and record ids, and the base class presumably turns each result into a model. Load then
 * copies that model field by field through the private setters. A few properties are stored in
 * members inherited from CacheItem (Id, Order, Name, Default, Active); the rest are stored in the
 * _model backing object. Outside code can only read these properties, because only Load writes
 * them.
 */
using Cyritia.Main.Model.Cache;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	/// <summary>
	/// Each public property is read-only from outside and has a private setter with the same guard.
	/// The setter writes and calls OnPropertyChanged only when the incoming value differs from the
	/// stored one. Because of this, Load is the single place where state changes. Calling Load
	/// twice with identical data writes nothing the second time and raises no notifications.
	/// </summary>
	public class StateWindowSettings : ImplementationV2.CacheItem<Model.Cache.StateWindowSettings>
    {
		/// <summary>
		/// Reads and writes the inherited Id member rather than a field of _model. Base-class code
		/// that works with Id and code bound to SWG_Id therefore always see the same value, and
		/// setting one is setting the other.
		/// </summary>
		public int SWG_Id
		{
			get { return Id; }
			// Guard pattern shared by every setter in this class. If Id is 5 and Load passes 5,
			// the comparison is false, so nothing is written and no change event fires. If Load
			// passes 6, Id becomes 6 and OnPropertyChanged runs once. The guard keeps bound
			// listeners from reacting to reloads that change nothing.
			private set { if (Id != value) { Id = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Plain int values kept on _model. This class does not resolve, validate or range-check
		/// them. A zero or negative value is stored and raised exactly like any other number.
		/// </summary>
		public int SWG_SWU_Id_ScheduledPlanningUpper
		{
			get { return _model.SWG_SWU_Id_ScheduledPlanningUpper; }
			private set { if (_model.SWG_SWU_Id_ScheduledPlanningUpper != value) { _model.SWG_SWU_Id_ScheduledPlanningUpper = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Same storage and guard as the upper value above. No rule in this class relates the lower
		/// value to the upper one, so either may be larger.
		/// </summary>
		public int SWG_SWU_Id_ScheduledPlanningLower
		{
			get { return _model.SWG_SWU_Id_ScheduledPlanningLower; }
			private set { if (_model.SWG_SWU_Id_ScheduledPlanningLower != value) { _model.SWG_SWU_Id_ScheduledPlanningLower = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Stored on _model as an int with no lookup. The related missing-package colours further
		/// down are separate fields, and Load sets them independently of this one.
		/// </summary>
		public int SWG_SWU_Id_MissingPackage
		{
			get { return _model.SWG_SWU_Id_MissingPackage; }
			private set { if (_model.SWG_SWU_Id_MissingPackage != value) { _model.SWG_SWU_Id_MissingPackage = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Backed by the inherited Order member, like SWG_Id is backed by Id. Load fills it from
		/// model.Order, so the value comes from the base model property and not from a field with
		/// an SWG_ prefix.
		/// </summary>
		public int SWG_Order
		{
			get { return Order; }
			private set { if (Order != value) { Order = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Start of the boolean flags kept on _model. For a bool the guard means a change event
		/// fires only on a real flip, true to false or false to true. Reloading a record whose flag
		/// is unchanged stays silent.
		/// </summary>
		public bool SWG_MultiSearch
		{
			get { return _model.SWG_MultiSearch; }
			private set { if (_model.SWG_MultiSearch != value) { _model.SWG_MultiSearch = value; OnPropertyChanged(); } }
		}

		public bool SWG_DisplayDriverCallNumber
		{
			get { return _model.SWG_DisplayDriverCallNumber; }
			private set { if (_model.SWG_DisplayDriverCallNumber != value) { _model.SWG_DisplayDriverCallNumber = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// This flag and SWG_ValidateActionsLimit are stored and loaded independently. Nothing in
		/// this class makes the limit depend on the flag, so a limit can be present while the flag
		/// is false.
		/// </summary>
		public bool SWG_ValidateActions
		{
			get { return _model.SWG_ValidateActions; }
			private set { if (_model.SWG_ValidateActions != value) { _model.SWG_ValidateActions = value; OnPropertyChanged(); } }
		}

		public bool SWG_ValidateResourceSelections
		{
			get { return _model.SWG_ValidateResourceSelections; }
			private set { if (_model.SWG_ValidateResourceSelections != value) { _model.SWG_ValidateResourceSelections = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// A single boolean field on _model, copied by Load from the field of the same name on the
		/// incoming model.
		/// </summary>
		public bool SWG_KeepExistingResource
		{
			get { return _model.SWG_KeepExistingResource; }
			private set { if (_model.SWG_KeepExistingResource != value) { _model.SWG_KeepExistingResource = value; OnPropertyChanged(); } }
		}

		public bool SWG_DisplayVehicleRegNumber
		{
			get { return _model.SWG_DisplayVehicleRegNumber; }
			private set { if (_model.SWG_DisplayVehicleRegNumber != value) { _model.SWG_DisplayVehicleRegNumber = value; OnPropertyChanged(); } }
		}

		public bool SWG_UseShipmentDate
		{
			get { return _model.SWG_UseShipmentDate; }
			private set { if (_model.SWG_UseShipmentDate != value) { _model.SWG_UseShipmentDate = value; OnPropertyChanged(); } }
		}

		public bool SWG_ShowAssociatedShipmentForResource
		{
			get { return _model.SWG_ShowAssociatedShipmentForResource; }
			private set { if (_model.SWG_ShowAssociatedShipmentForResource != value) { _model.SWG_ShowAssociatedShipmentForResource = value; OnPropertyChanged(); } }
		}

		public bool SWG_ShowOnlyActiveResources
		{
			get { return _model.SWG_ShowOnlyActiveResources; }
			private set { if (_model.SWG_ShowOnlyActiveResources != value) { _model.SWG_ShowOnlyActiveResources = value; OnPropertyChanged(); } }
		}

		public bool SWG_ResortShipmentsInRealTime
		{
			get { return _model.SWG_ResortShipmentsInRealTime; }
			private set { if (_model.SWG_ResortShipmentsInRealTime != value) { _model.SWG_ResortShipmentsInRealTime = value; OnPropertyChanged(); } }
		}

		public bool SWG_FilterShipmentsInRealTime
		{
			get { return _model.SWG_FilterShipmentsInRealTime; }
			private set { if (_model.SWG_FilterShipmentsInRealTime != value) { _model.SWG_FilterShipmentsInRealTime = value; OnPropertyChanged(); } }
		}

		public bool SWG_SortDriversByVehicleType
		{
			get { return _model.SWG_SortDriversByVehicleType; }
			private set { if (_model.SWG_SortDriversByVehicleType != value) { _model.SWG_SortDriversByVehicleType = value; OnPropertyChanged(); } }
		}

		public bool SWG_SortVehiclesByVehicleType
		{
			get { return _model.SWG_SortVehiclesByVehicleType; }
			private set { if (_model.SWG_SortVehiclesByVehicleType != value) { _model.SWG_SortVehiclesByVehicleType = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// First of the scheduled-planner display flags. Each has its own field and guard. Load
		/// sets them one after another, so a listener that reacts to one of them may run before the
		/// later ones are updated.
		/// </summary>
		public bool SWG_ScheduledPlannerHorizontal
		{
			get { return _model.SWG_ScheduledPlannerHorizontal; }
			private set { if (_model.SWG_ScheduledPlannerHorizontal != value) { _model.SWG_ScheduledPlannerHorizontal = value; OnPropertyChanged(); } }
		}

		public bool SWG_ScheduledPlannerDays
		{
			get { return _model.SWG_ScheduledPlannerDays; }
			private set { if (_model.SWG_ScheduledPlannerDays != value) { _model.SWG_ScheduledPlannerDays = value; OnPropertyChanged(); } }
		}

		public bool SWG_ScheduledPlannerExpandDays
		{
			get { return _model.SWG_ScheduledPlannerExpandDays; }
			private set { if (_model.SWG_ScheduledPlannerExpandDays != value) { _model.SWG_ScheduledPlannerExpandDays = value; OnPropertyChanged(); } }
		}

		public bool SWG_ScheduledPlannerAnimateExpandDays
		{
			get { return _model.SWG_ScheduledPlannerAnimateExpandDays; }
			private set { if (_model.SWG_ScheduledPlannerAnimateExpandDays != value) { _model.SWG_ScheduledPlannerAnimateExpandDays = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// The vehicle, employee and container duplicate-warning flags are three separate booleans.
		/// None implies another here, and each raises its own change event.
		/// </summary>
		public bool SWG_ScheduledPlannerWarnForDuplicatesVehicle
		{
			get { return _model.SWG_ScheduledPlannerWarnForDuplicatesVehicle; }
			private set { if (_model.SWG_ScheduledPlannerWarnForDuplicatesVehicle != value) { _model.SWG_ScheduledPlannerWarnForDuplicatesVehicle = value; OnPropertyChanged(); } }
		}

		public bool SWG_ScheduledPlannerWarnForDuplicatesEmployee
		{
			get { return _model.SWG_ScheduledPlannerWarnForDuplicatesEmployee; }
			private set { if (_model.SWG_ScheduledPlannerWarnForDuplicatesEmployee != value) { _model.SWG_ScheduledPlannerWarnForDuplicatesEmployee = value; OnPropertyChanged(); } }
		}

		public bool SWG_ScheduledPlannerWarnForDuplicatesContainer
		{
			get { return _model.SWG_ScheduledPlannerWarnForDuplicatesContainer; }
			private set { if (_model.SWG_ScheduledPlannerWarnForDuplicatesContainer != value) { _model.SWG_ScheduledPlannerWarnForDuplicatesContainer = value; OnPropertyChanged(); } }
		}

		public bool SWG_ScheduledPlannerVehicleTypeBackground
		{
			get { return _model.SWG_ScheduledPlannerVehicleTypeBackground; }
			private set { if (_model.SWG_ScheduledPlannerVehicleTypeBackground != value) { _model.SWG_ScheduledPlannerVehicleTypeBackground = value; OnPropertyChanged(); } }
		}

		public bool SWG_ScheduledPlannerUseLogTimes
		{
			get { return _model.SWG_ScheduledPlannerUseLogTimes; }
			private set { if (_model.SWG_ScheduledPlannerUseLogTimes != value) { _model.SWG_ScheduledPlannerUseLogTimes = value; OnPropertyChanged(); } }
		}

		public bool SWG_ScheduledPlannerShowAllocationDescription
		{
			get { return _model.SWG_ScheduledPlannerShowAllocationDescription; }
			private set { if (_model.SWG_ScheduledPlannerShowAllocationDescription != value) { _model.SWG_ScheduledPlannerShowAllocationDescription = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Boolean on _model. Its value is only stored and exposed here, and whatever acts on it is
		/// outside this class.
		/// </summary>
		public bool SWG_ShowInvalidLogData
		{
			get { return _model.SWG_ShowInvalidLogData; }
			private set { if (_model.SWG_ShowInvalidLogData != value) { _model.SWG_ShowInvalidLogData = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Start of a run of legend-inclusion flags, one boolean per measure. Any mix of true and
		/// false values is accepted, including all false; this class applies no rule to them as a
		/// group.
		/// </summary>
		public bool SWG_LegendIncludesQuantity
		{
			get { return _model.SWG_LegendIncludesQuantity; }
			private set { if (_model.SWG_LegendIncludesQuantity != value) { _model.SWG_LegendIncludesQuantity = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesPackageCount
		{
			get { return _model.SWG_LegendIncludesPackageCount; }
			private set { if (_model.SWG_LegendIncludesPackageCount != value) { _model.SWG_LegendIncludesPackageCount = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesWeight
		{
			get { return _model.SWG_LegendIncludesWeight; }
			private set { if (_model.SWG_LegendIncludesWeight != value) { _model.SWG_LegendIncludesWeight = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesVolume
		{
			get { return _model.SWG_LegendIncludesVolume; }
			private set { if (_model.SWG_LegendIncludesVolume != value) { _model.SWG_LegendIncludesVolume = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesArea
		{
			get { return _model.SWG_LegendIncludesArea; }
			private set { if (_model.SWG_LegendIncludesArea != value) { _model.SWG_LegendIncludesArea = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesLoadMeter
		{
			get { return _model.SWG_LegendIncludesLoadMeter; }
			private set { if (_model.SWG_LegendIncludesLoadMeter != value) { _model.SWG_LegendIncludesLoadMeter = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Five numbered extra-dimension flags follow one another, each with its own _model field.
		/// They are matched to the incoming model by name only, and Load copies number 1 to number
		/// 1 and so on.
		/// </summary>
		public bool SWG_LegendIncludesExtraDimension1
		{
			get { return _model.SWG_LegendIncludesExtraDimension1; }
			private set { if (_model.SWG_LegendIncludesExtraDimension1 != value) { _model.SWG_LegendIncludesExtraDimension1 = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesExtraDimension2
		{
			get { return _model.SWG_LegendIncludesExtraDimension2; }
			private set { if (_model.SWG_LegendIncludesExtraDimension2 != value) { _model.SWG_LegendIncludesExtraDimension2 = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesExtraDimension3
		{
			get { return _model.SWG_LegendIncludesExtraDimension3; }
			private set { if (_model.SWG_LegendIncludesExtraDimension3 != value) { _model.SWG_LegendIncludesExtraDimension3 = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesExtraDimension4
		{
			get { return _model.SWG_LegendIncludesExtraDimension4; }
			private set { if (_model.SWG_LegendIncludesExtraDimension4 != value) { _model.SWG_LegendIncludesExtraDimension4 = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesExtraDimension5
		{
			get { return _model.SWG_LegendIncludesExtraDimension5; }
			private set { if (_model.SWG_LegendIncludesExtraDimension5 != value) { _model.SWG_LegendIncludesExtraDimension5 = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesPricingWeight
		{
			get { return _model.SWG_LegendIncludesPricingWeight; }
			private set { if (_model.SWG_LegendIncludesPricingWeight != value) { _model.SWG_LegendIncludesPricingWeight = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesIncome
		{
			get { return _model.SWG_LegendIncludesIncome; }
			private set { if (_model.SWG_LegendIncludesIncome != value) { _model.SWG_LegendIncludesIncome = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesCost
		{
			get { return _model.SWG_LegendIncludesCost; }
			private set { if (_model.SWG_LegendIncludesCost != value) { _model.SWG_LegendIncludesCost = value; OnPropertyChanged(); } }
		}

		public bool SWG_LegendIncludesResult
		{
			get { return _model.SWG_LegendIncludesResult; }
			private set { if (_model.SWG_LegendIncludesResult != value) { _model.SWG_LegendIncludesResult = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Boolean on _model with the same compare-then-notify setter as the other flags.
		/// </summary>
		public bool SWG_ShowColumnFilter
		{
			get { return _model.SWG_ShowColumnFilter; }
			private set { if (_model.SWG_ShowColumnFilter != value) { _model.SWG_ShowColumnFilter = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// The region and trail fallback flags are independent booleans. Both can be true at once,
		/// and this class does not define which one takes priority.
		/// </summary>
		public bool SWG_FallbackToDeliveryRegionInFilter
		{
			get { return _model.SWG_FallbackToDeliveryRegionInFilter; }
			private set { if (_model.SWG_FallbackToDeliveryRegionInFilter != value) { _model.SWG_FallbackToDeliveryRegionInFilter = value; OnPropertyChanged(); } }
		}

		public bool SWG_FallbackToDeliveryTrailInFilter
		{
			get { return _model.SWG_FallbackToDeliveryTrailInFilter; }
			private set { if (_model.SWG_FallbackToDeliveryTrailInFilter != value) { _model.SWG_FallbackToDeliveryTrailInFilter = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Colour settings are held as plain int values. This class neither converts nor checks
		/// them, so any int, including zero or a negative number, is stored and reported unchanged.
		/// </summary>
		public int SWG_ForeColorShipment
		{
			get { return _model.SWG_ForeColorShipment; }
			private set { if (_model.SWG_ForeColorShipment != value) { _model.SWG_ForeColorShipment = value; OnPropertyChanged(); } }
		}

		public int SWG_BackColorShipment
		{
			get { return _model.SWG_BackColorShipment; }
			private set { if (_model.SWG_BackColorShipment != value) { _model.SWG_BackColorShipment = value; OnPropertyChanged(); } }
		}

		public int SWG_ForeColorLockedShipment
		{
			get { return _model.SWG_ForeColorLockedShipment; }
			private set { if (_model.SWG_ForeColorLockedShipment != value) { _model.SWG_ForeColorLockedShipment = value; OnPropertyChanged(); } }
		}

		public int SWG_BackColorLockedShipment
		{
			get { return _model.SWG_BackColorLockedShipment; }
			private set { if (_model.SWG_BackColorLockedShipment != value) { _model.SWG_BackColorLockedShipment = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Driver colour fields are ints copied straight from the model. Foreground and background
		/// are separate fields and are not compared or matched to each other here.
		/// </summary>
		public int SWG_DriverBackgroundColor
		{
			get { return _model.SWG_DriverBackgroundColor; }
			private set { if (_model.SWG_DriverBackgroundColor != value) { _model.SWG_DriverBackgroundColor = value; OnPropertyChanged(); } }
		}

		public int SWG_DriverForegroundColor
		{
			get { return _model.SWG_DriverForegroundColor; }
			private set { if (_model.SWG_DriverForegroundColor != value) { _model.SWG_DriverForegroundColor = value; OnPropertyChanged(); } }
		}

		public int SWG_DriverLoadBackgroundColor
		{
			get { return _model.SWG_DriverLoadBackgroundColor; }
			private set { if (_model.SWG_DriverLoadBackgroundColor != value) { _model.SWG_DriverLoadBackgroundColor = value; OnPropertyChanged(); } }
		}

		public int SWG_DriverBreakBackgroundColor
		{
			get { return _model.SWG_DriverBreakBackgroundColor; }
			private set { if (_model.SWG_DriverBreakBackgroundColor != value) { _model.SWG_DriverBreakBackgroundColor = value; OnPropertyChanged(); } }
		}

		public int SWG_DriverLunchBackgroundColor
		{
			get { return _model.SWG_DriverLunchBackgroundColor; }
			private set { if (_model.SWG_DriverLunchBackgroundColor != value) { _model.SWG_DriverLunchBackgroundColor = value; OnPropertyChanged(); } }
		}

		public int SWG_ForeColorMissingPackage
		{
			get { return _model.SWG_ForeColorMissingPackage; }
			private set { if (_model.SWG_ForeColorMissingPackage != value) { _model.SWG_ForeColorMissingPackage = value; OnPropertyChanged(); } }
		}

		public int SWG_BackColorMissingPackage
		{
			get { return _model.SWG_BackColorMissingPackage; }
			private set { if (_model.SWG_BackColorMissingPackage != value) { _model.SWG_BackColorMissingPackage = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Nullable, unlike the other colour fields. The guard uses lifted != on int?. Null to null
		/// compares equal and stays silent. Null to 3 or 3 to null compares unequal, so the value
		/// is written and a change event fires.
		/// </summary>
		public int? SWG_BackColorProblem
		{
			get { return _model.SWG_BackColorProblem; }
			private set { if (_model.SWG_BackColorProblem != value) { _model.SWG_BackColorProblem = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// An int with no lower or upper bound in this class. Load copies whatever the model holds,
		/// including zero or negative values.
		/// </summary>
		public int SWG_MinutesInactiveDriver
		{
			get { return _model.SWG_MinutesInactiveDriver; }
			private set { if (_model.SWG_MinutesInactiveDriver != value) { _model.SWG_MinutesInactiveDriver = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Nullable minutes. A null here is a different stored state from 0, and the lifted
		/// comparison treats a move from null to 0 as a change that raises an event.
		/// </summary>
		public int? SWG_ScheduledPlannerWarnAfterPickupDelayMinutes
		{
			get { return _model.SWG_ScheduledPlannerWarnAfterPickupDelayMinutes; }
			private set { if (_model.SWG_ScheduledPlannerWarnAfterPickupDelayMinutes != value) { _model.SWG_ScheduledPlannerWarnAfterPickupDelayMinutes = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Delivery counterpart of the pickup delay above, with its own field and the same nullable
		/// comparison.
		/// </summary>
		public int? SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes
		{
			get { return _model.SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes; }
			private set { if (_model.SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes != value) { _model.SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Start of the scheduled-planner size and layout ints. Horizontal and vertical variants
		/// are kept as separate fields, and this class does not derive one from another or require
		/// minimums to be below the non-minimum sizes.
		/// </summary>
		public int SWG_ScheduledPlannerResourceFontSize
		{
			get { return _model.SWG_ScheduledPlannerResourceFontSize; }
			private set { if (_model.SWG_ScheduledPlannerResourceFontSize != value) { _model.SWG_ScheduledPlannerResourceFontSize = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerHorizontalResourceWidth
		{
			get { return _model.SWG_ScheduledPlannerHorizontalResourceWidth; }
			private set { if (_model.SWG_ScheduledPlannerHorizontalResourceWidth != value) { _model.SWG_ScheduledPlannerHorizontalResourceWidth = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerHorizontalMinimumResourceHeight
		{
			get { return _model.SWG_ScheduledPlannerHorizontalMinimumResourceHeight; }
			private set { if (_model.SWG_ScheduledPlannerHorizontalMinimumResourceHeight != value) { _model.SWG_ScheduledPlannerHorizontalMinimumResourceHeight = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerVerticalResourceHeight
		{
			get { return _model.SWG_ScheduledPlannerVerticalResourceHeight; }
			private set { if (_model.SWG_ScheduledPlannerVerticalResourceHeight != value) { _model.SWG_ScheduledPlannerVerticalResourceHeight = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerVerticalMinimumResourceWidth
		{
			get { return _model.SWG_ScheduledPlannerVerticalMinimumResourceWidth; }
			private set { if (_model.SWG_ScheduledPlannerVerticalMinimumResourceWidth != value) { _model.SWG_ScheduledPlannerVerticalMinimumResourceWidth = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerHorizontalScaleItemDayWidth
		{
			get { return _model.SWG_ScheduledPlannerHorizontalScaleItemDayWidth; }
			private set { if (_model.SWG_ScheduledPlannerHorizontalScaleItemDayWidth != value) { _model.SWG_ScheduledPlannerHorizontalScaleItemDayWidth = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerHorizontalScaleItemHourWidth
		{
			get { return _model.SWG_ScheduledPlannerHorizontalScaleItemHourWidth; }
			private set { if (_model.SWG_ScheduledPlannerHorizontalScaleItemHourWidth != value) { _model.SWG_ScheduledPlannerHorizontalScaleItemHourWidth = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerVerticalScaleItemDayHeight
		{
			get { return _model.SWG_ScheduledPlannerVerticalScaleItemDayHeight; }
			private set { if (_model.SWG_ScheduledPlannerVerticalScaleItemDayHeight != value) { _model.SWG_ScheduledPlannerVerticalScaleItemDayHeight = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerVerticalScaleItemHourHeight
		{
			get { return _model.SWG_ScheduledPlannerVerticalScaleItemHourHeight; }
			private set { if (_model.SWG_ScheduledPlannerVerticalScaleItemHourHeight != value) { _model.SWG_ScheduledPlannerVerticalScaleItemHourHeight = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Field name used as it stands. Load copies it from the model property spelled the same
		/// way, so renaming either side alone would break that copy.
		/// </summary>
		public int SWG_ScheduledPlannerHorizontalMimimumAllocationWidth
		{
			get { return _model.SWG_ScheduledPlannerHorizontalMimimumAllocationWidth; }
			private set { if (_model.SWG_ScheduledPlannerHorizontalMimimumAllocationWidth != value) { _model.SWG_ScheduledPlannerHorizontalMimimumAllocationWidth = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerVerticalMimimumAllocationHeight
		{
			get { return _model.SWG_ScheduledPlannerVerticalMimimumAllocationHeight; }
			private set { if (_model.SWG_ScheduledPlannerVerticalMimimumAllocationHeight != value) { _model.SWG_ScheduledPlannerVerticalMimimumAllocationHeight = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerHorizontalAllocationHeight
		{
			get { return _model.SWG_ScheduledPlannerHorizontalAllocationHeight; }
			private set { if (_model.SWG_ScheduledPlannerHorizontalAllocationHeight != value) { _model.SWG_ScheduledPlannerHorizontalAllocationHeight = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerVerticalAllocationWidth
		{
			get { return _model.SWG_ScheduledPlannerVerticalAllocationWidth; }
			private set { if (_model.SWG_ScheduledPlannerVerticalAllocationWidth != value) { _model.SWG_ScheduledPlannerVerticalAllocationWidth = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerHorizontalContainerExtraWidth
		{
			get { return _model.SWG_ScheduledPlannerHorizontalContainerExtraWidth; }
			private set { if (_model.SWG_ScheduledPlannerHorizontalContainerExtraWidth != value) { _model.SWG_ScheduledPlannerHorizontalContainerExtraWidth = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerVerticalContainerExtraHeight
		{
			get { return _model.SWG_ScheduledPlannerVerticalContainerExtraHeight; }
			private set { if (_model.SWG_ScheduledPlannerVerticalContainerExtraHeight != value) { _model.SWG_ScheduledPlannerVerticalContainerExtraHeight = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// The late-pickup, late-delivery and duplicate warning colours are non-nullable ints. A
		/// zero is stored and reported as an ordinary value.
		/// </summary>
		public int SWG_ScheduledPlannerLatePickupWarningColor
		{
			get { return _model.SWG_ScheduledPlannerLatePickupWarningColor; }
			private set { if (_model.SWG_ScheduledPlannerLatePickupWarningColor != value) { _model.SWG_ScheduledPlannerLatePickupWarningColor = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerLateDeliveryWarningColor
		{
			get { return _model.SWG_ScheduledPlannerLateDeliveryWarningColor; }
			private set { if (_model.SWG_ScheduledPlannerLateDeliveryWarningColor != value) { _model.SWG_ScheduledPlannerLateDeliveryWarningColor = value; OnPropertyChanged(); } }
		}

		public int SWG_ScheduledPlannerResourceDuplicatesWarningColor
		{
			get { return _model.SWG_ScheduledPlannerResourceDuplicatesWarningColor; }
			private set { if (_model.SWG_ScheduledPlannerResourceDuplicatesWarningColor != value) { _model.SWG_ScheduledPlannerResourceDuplicatesWarningColor = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Backed by the inherited Name member. For strings, != compares contents, so reloading an
		/// equal string held in a different instance does not raise a change. Moving between null
		/// and a non-null value does.
		/// </summary>
		public string SWG_Name
		{
			get { return Name; }
			private set { if (Name != value) { Name = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Kept on _model as a string, with the same content comparison as SWG_Name. A null value
		/// is stored without change, and so is an empty string.
		/// </summary>
		public string SWG_Descr
		{
			get { return _model.SWG_Descr; }
			private set { if (_model.SWG_Descr != value) { _model.SWG_Descr = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Decimal values compare by numeric value, not by scale. If the stored value is 10.0 and
		/// Load supplies 10.00, the guard sees them as equal. Nothing is written and the stored
		/// scale stays 10.0.
		/// </summary>
		public decimal SWG_DriverInfoFontSize
		{
			get { return _model.SWG_DriverInfoFontSize; }
			private set { if (_model.SWG_DriverInfoFontSize != value) { _model.SWG_DriverInfoFontSize = value; OnPropertyChanged(); } }
		}

		public decimal SWG_DriverStatusFontSize
		{
			get { return _model.SWG_DriverStatusFontSize; }
			private set { if (_model.SWG_DriverStatusFontSize != value) { _model.SWG_DriverStatusFontSize = value; OnPropertyChanged(); } }
		}

		public decimal SWG_DriverBoxWidth
		{
			get { return _model.SWG_DriverBoxWidth; }
			private set { if (_model.SWG_DriverBoxWidth != value) { _model.SWG_DriverBoxWidth = value; OnPropertyChanged(); } }
		}

		public decimal SWG_DriverBoxHeight
		{
			get { return _model.SWG_DriverBoxHeight; }
			private set { if (_model.SWG_DriverBoxHeight != value) { _model.SWG_DriverBoxHeight = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// A decimal with no range check here. Load copies zero or negative values unchanged.
		/// </summary>
		public decimal SWG_ScheduledPlannerZoomLevel
		{
			get { return _model.SWG_ScheduledPlannerZoomLevel; }
			private set { if (_model.SWG_ScheduledPlannerZoomLevel != value) { _model.SWG_ScheduledPlannerZoomLevel = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// The trip source and trip child flags for the scheduled planner and for resource
		/// shipments are four independent booleans. Setting one pair does not affect the other
		/// pair.
		/// </summary>
		public bool SWG_ScheduledPlannerIncludeTripSources
		{
			get { return _model.SWG_ScheduledPlannerIncludeTripSources; }
			private set { if (_model.SWG_ScheduledPlannerIncludeTripSources != value) { _model.SWG_ScheduledPlannerIncludeTripSources = value; OnPropertyChanged(); } }
		}

		public bool SWG_ScheduledPlannerIncludeTripChildren
		{
			get { return _model.SWG_ScheduledPlannerIncludeTripChildren; }
			private set { if (_model.SWG_ScheduledPlannerIncludeTripChildren != value) { _model.SWG_ScheduledPlannerIncludeTripChildren = value; OnPropertyChanged(); } }
		}

		public bool SWG_ResourceShipmentsIncludeTripSources
		{
			get { return _model.SWG_ResourceShipmentsIncludeTripSources; }
			private set { if (_model.SWG_ResourceShipmentsIncludeTripSources != value) { _model.SWG_ResourceShipmentsIncludeTripSources = value; OnPropertyChanged(); } }
		}

		public bool SWG_ResourceShipmentsIncludeTripChildren
		{
			get { return _model.SWG_ResourceShipmentsIncludeTripChildren; }
			private set { if (_model.SWG_ResourceShipmentsIncludeTripChildren != value) { _model.SWG_ResourceShipmentsIncludeTripChildren = value; OnPropertyChanged(); } }
		}

		public bool SWG_ChangedShipmentsBold
		{
			get { return _model.SWG_ChangedShipmentsBold; }
			private set { if (_model.SWG_ChangedShipmentsBold != value) { _model.SWG_ChangedShipmentsBold = value; OnPropertyChanged(); } }
		}

		public bool SWG_LoadFreightBillNumberInAutoSearch
		{
			get { return _model.SWG_LoadFreightBillNumberInAutoSearch; }
			private set { if (_model.SWG_LoadFreightBillNumberInAutoSearch != value) { _model.SWG_LoadFreightBillNumberInAutoSearch = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Boolean on _model, copied by Load under the same name.
		/// </summary>
		public bool SWG_DisableRightClickApproval
		{
			get { return _model.SWG_DisableRightClickApproval; }
			private set { if (_model.SWG_DisableRightClickApproval != value) { _model.SWG_DisableRightClickApproval = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Start of the route summary flags. Load sets them with two unrelated properties placed
		/// between them, so listeners see these change events out of declaration order.
		/// </summary>
		public bool SWG_RoutesShowTotalCount
		{
			get { return _model.SWG_RoutesShowTotalCount; }
			private set { if (_model.SWG_RoutesShowTotalCount != value) { _model.SWG_RoutesShowTotalCount = value; OnPropertyChanged(); } }
		}

		public bool SWG_RoutesShowAffectsVehicleLoadCount
		{
			get { return _model.SWG_RoutesShowAffectsVehicleLoadCount; }
			private set { if (_model.SWG_RoutesShowAffectsVehicleLoadCount != value) { _model.SWG_RoutesShowAffectsVehicleLoadCount = value; OnPropertyChanged(); } }
		}


		public bool SWG_RoutesShowNotAssignedCount
		{
			get { return _model.SWG_RoutesShowNotAssignedCount; }
			private set { if (_model.SWG_RoutesShowNotAssignedCount != value) { _model.SWG_RoutesShowNotAssignedCount = value; OnPropertyChanged(); } }
		}

		public bool SWG_RoutesShowWeight
		{
			get { return _model.SWG_RoutesShowWeight; }
			private set { if (_model.SWG_RoutesShowWeight != value) { _model.SWG_RoutesShowWeight = value; OnPropertyChanged(); } }
		}

		public bool SWG_RoutesShowArea
		{
			get { return _model.SWG_RoutesShowArea; }
			private set { if (_model.SWG_RoutesShowArea != value) { _model.SWG_RoutesShowArea = value; OnPropertyChanged(); } }
		}

		public bool SWG_RoutesShowLoadMeters
		{
			get { return _model.SWG_RoutesShowLoadMeters; }
			private set { if (_model.SWG_RoutesShowLoadMeters != value) { _model.SWG_RoutesShowLoadMeters = value; OnPropertyChanged(); } }
		}

		public bool SWG_RoutesShowResult
		{
			get { return _model.SWG_RoutesShowResult; }
			private set { if (_model.SWG_RoutesShowResult != value) { _model.SWG_RoutesShowResult = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Subcontractor summary flags mirror the route flags one for one but use their own fields.
		/// Changing a route flag never changes the matching subcontractor flag.
		/// </summary>
		public bool SWG_SubcontractorsShowTotalCount
		{
			get { return _model.SWG_SubcontractorsShowTotalCount; }
			private set { if (_model.SWG_SubcontractorsShowTotalCount != value) { _model.SWG_SubcontractorsShowTotalCount = value; OnPropertyChanged(); } }
		}

		public bool SWG_SubcontractorsShowAffectsVehicleLoadCount
		{
			get { return _model.SWG_SubcontractorsShowAffectsVehicleLoadCount; }
			private set { if (_model.SWG_SubcontractorsShowAffectsVehicleLoadCount != value) { _model.SWG_SubcontractorsShowAffectsVehicleLoadCount = value; OnPropertyChanged(); } }
		}


		public bool SWG_SubcontractorsShowNotAssignedCount
		{
			get { return _model.SWG_SubcontractorsShowNotAssignedCount; }
			private set { if (_model.SWG_SubcontractorsShowNotAssignedCount != value) { _model.SWG_SubcontractorsShowNotAssignedCount = value; OnPropertyChanged(); } }
		}

		public bool SWG_SubcontractorsShowWeight
		{
			get { return _model.SWG_SubcontractorsShowWeight; }
			private set { if (_model.SWG_SubcontractorsShowWeight != value) { _model.SWG_SubcontractorsShowWeight = value; OnPropertyChanged(); } }
		}

		public bool SWG_SubcontractorsShowArea
		{
			get { return _model.SWG_SubcontractorsShowArea; }
			private set { if (_model.SWG_SubcontractorsShowArea != value) { _model.SWG_SubcontractorsShowArea = value; OnPropertyChanged(); } }
		}

		public bool SWG_SubcontractorsShowLoadMeters
		{
			get { return _model.SWG_SubcontractorsShowLoadMeters; }
			private set { if (_model.SWG_SubcontractorsShowLoadMeters != value) { _model.SWG_SubcontractorsShowLoadMeters = value; OnPropertyChanged(); } }
		}

		public bool SWG_SubcontractorsShowResult
		{
			get { return _model.SWG_SubcontractorsShowResult; }
			private set { if (_model.SWG_SubcontractorsShowResult != value) { _model.SWG_SubcontractorsShowResult = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Boolean on _model, loaded near the end of Load, after the subcontractor flags.
		/// </summary>
		public bool SWG_WarningWhenAssignedIsMissingResource
		{
			get { return _model.SWG_WarningWhenAssignedIsMissingResource; }
			private set { if (_model.SWG_WarningWhenAssignedIsMissingResource != value) { _model.SWG_WarningWhenAssignedIsMissingResource = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Loaded earlier than its declaration position suggests, between the route total flags and
		/// the route not-assigned flag.
		/// </summary>
		public bool SWG_MissedOptionIsVisibleInContextMenu
		{
			get { return _model.SWG_MissedOptionIsVisibleInContextMenu; }
			private set { if (_model.SWG_MissedOptionIsVisibleInContextMenu != value) { _model.SWG_MissedOptionIsVisibleInContextMenu = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// An int stored without bounds. Load sets it right after
		/// SWG_MissedOptionIsVisibleInContextMenu, before most route flags, so a listener for it
		/// may still see the old route values.
		/// </summary>
		public int SWG_ValidateActionsLimit
		{
			get { return _model.SWG_ValidateActionsLimit; }
			private set { if (_model.SWG_ValidateActionsLimit != value) { _model.SWG_ValidateActionsLimit = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Backed by the inherited Default member. Load fills it from model.IsDefault, so the
		/// source property name differs from the property name here.
		/// </summary>
		public bool SWG_Default
		{
			get { return Default; }
			private set { if (Default != value) { Default = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Backed by the inherited Active member and filled from model.IsActive. It is the last
		/// value Load assigns, so a listener on it runs after all other properties have been
		/// updated.
		/// </summary>
		public bool SWG_Active
		{
			get { return Active; }
			private set { if (Active != value) { Active = value; OnPropertyChanged(); } }
		}

		/// <summary>
		/// Fetches the raw records for this item type. Only the office id and the requested ids are
		/// passed to GetStateWindowSettingss. The parentIds argument is accepted to satisfy the
		/// override signature but is not used, so these settings are never filtered by a parent.
		/// </summary>
		public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
			=> cacheDataSource.GetStateWindowSettingss(OFF_Id, ids);

		/// <summary>
		/// Copies every setting from the given model into this item through the private setters.
		/// Each assignment runs the compare-then-notify guard, so only values that really changed
		/// raise events, and they fire one at a time in the order listed. A listener reacting
		/// mid-load can see a mix of new and old values.
		/// </summary>
		public override void Load(Model.Cache.StateWindowSettings model)
		{
			// Id is assigned first, so a handler for SWG_Id runs while every other property still
			// holds its previous value.
			SWG_Id = model.Id;
			SWG_SWU_Id_ScheduledPlanningUpper = model.SWG_SWU_Id_ScheduledPlanningUpper;
			SWG_SWU_Id_ScheduledPlanningLower = model.SWG_SWU_Id_ScheduledPlanningLower;
			SWG_SWU_Id_MissingPackage = model.SWG_SWU_Id_MissingPackage;
			// Taken from the base Order member of the model, not from a field prefixed with SWG_,
			// matching the way the SWG_Order property is backed.
			SWG_Order = model.Order;
			SWG_MultiSearch = model.SWG_MultiSearch;
			SWG_DisplayDriverCallNumber = model.SWG_DisplayDriverCallNumber;
			SWG_ValidateActions = model.SWG_ValidateActions;
			SWG_ValidateResourceSelections = model.SWG_ValidateResourceSelections;
			SWG_KeepExistingResource = model.SWG_KeepExistingResource;
			SWG_DisplayVehicleRegNumber = model.SWG_DisplayVehicleRegNumber;
			SWG_UseShipmentDate = model.SWG_UseShipmentDate;
			SWG_ShowAssociatedShipmentForResource = model.SWG_ShowAssociatedShipmentForResource;
			SWG_ShowOnlyActiveResources = model.SWG_ShowOnlyActiveResources;
			SWG_ResortShipmentsInRealTime = model.SWG_ResortShipmentsInRealTime;
			SWG_FilterShipmentsInRealTime = model.SWG_FilterShipmentsInRealTime;
			SWG_SortDriversByVehicleType = model.SWG_SortDriversByVehicleType;
			SWG_SortVehiclesByVehicleType = model.SWG_SortVehiclesByVehicleType;
			SWG_ScheduledPlannerHorizontal = model.SWG_ScheduledPlannerHorizontal;
			SWG_ScheduledPlannerDays = model.SWG_ScheduledPlannerDays;
			SWG_ScheduledPlannerExpandDays = model.SWG_ScheduledPlannerExpandDays;
			SWG_ScheduledPlannerAnimateExpandDays = model.SWG_ScheduledPlannerAnimateExpandDays;
			SWG_ScheduledPlannerWarnForDuplicatesVehicle = model.SWG_ScheduledPlannerWarnForDuplicatesVehicle;
			SWG_ScheduledPlannerWarnForDuplicatesEmployee = model.SWG_ScheduledPlannerWarnForDuplicatesEmployee;
			SWG_ScheduledPlannerWarnForDuplicatesContainer = model.SWG_ScheduledPlannerWarnForDuplicatesContainer;
			SWG_ScheduledPlannerVehicleTypeBackground = model.SWG_ScheduledPlannerVehicleTypeBackground;
			SWG_ScheduledPlannerUseLogTimes = model.SWG_ScheduledPlannerUseLogTimes;
			SWG_ScheduledPlannerShowAllocationDescription = model.SWG_ScheduledPlannerShowAllocationDescription;
			SWG_ShowInvalidLogData = model.SWG_ShowInvalidLogData;
			SWG_LegendIncludesQuantity = model.SWG_LegendIncludesQuantity;
			SWG_LegendIncludesPackageCount = model.SWG_LegendIncludesPackageCount;
			SWG_LegendIncludesWeight = model.SWG_LegendIncludesWeight;
			SWG_LegendIncludesVolume = model.SWG_LegendIncludesVolume;
			SWG_LegendIncludesArea = model.SWG_LegendIncludesArea;
			SWG_LegendIncludesLoadMeter = model.SWG_LegendIncludesLoadMeter;
			SWG_LegendIncludesExtraDimension1 = model.SWG_LegendIncludesExtraDimension1;
			SWG_LegendIncludesExtraDimension2 = model.SWG_LegendIncludesExtraDimension2;
			SWG_LegendIncludesExtraDimension3 = model.SWG_LegendIncludesExtraDimension3;
			SWG_LegendIncludesExtraDimension4 = model.SWG_LegendIncludesExtraDimension4;
			SWG_LegendIncludesExtraDimension5 = model.SWG_LegendIncludesExtraDimension5;
			SWG_LegendIncludesPricingWeight = model.SWG_LegendIncludesPricingWeight;
			SWG_LegendIncludesIncome = model.SWG_LegendIncludesIncome;
			SWG_LegendIncludesCost = model.SWG_LegendIncludesCost;
			SWG_LegendIncludesResult = model.SWG_LegendIncludesResult;
			SWG_ShowColumnFilter = model.SWG_ShowColumnFilter;
			SWG_FallbackToDeliveryRegionInFilter = model.SWG_FallbackToDeliveryRegionInFilter;
			SWG_FallbackToDeliveryTrailInFilter = model.SWG_FallbackToDeliveryTrailInFilter;
			SWG_ForeColorShipment = model.SWG_ForeColorShipment;
			SWG_BackColorShipment = model.SWG_BackColorShipment;
			SWG_ForeColorLockedShipment = model.SWG_ForeColorLockedShipment;
			SWG_BackColorLockedShipment = model.SWG_BackColorLockedShipment;
			SWG_DriverBackgroundColor = model.SWG_DriverBackgroundColor;
			SWG_DriverForegroundColor = model.SWG_DriverForegroundColor;
			SWG_DriverLoadBackgroundColor = model.SWG_DriverLoadBackgroundColor;
			SWG_DriverBreakBackgroundColor = model.SWG_DriverBreakBackgroundColor;
			SWG_DriverLunchBackgroundColor = model.SWG_DriverLunchBackgroundColor;
			SWG_ForeColorMissingPackage = model.SWG_ForeColorMissingPackage;
			SWG_BackColorMissingPackage = model.SWG_BackColorMissingPackage;
			// The one nullable colour; null is copied through as null, and the lifted comparison
			// decides whether an event fires.
			SWG_BackColorProblem = model.SWG_BackColorProblem;
			SWG_MinutesInactiveDriver = model.SWG_MinutesInactiveDriver;
			SWG_ScheduledPlannerWarnAfterPickupDelayMinutes = model.SWG_ScheduledPlannerWarnAfterPickupDelayMinutes;
			SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes = model.SWG_ScheduledPlannerWarnAfterDeliveryDelayMinutes;
			SWG_ScheduledPlannerResourceFontSize = model.SWG_ScheduledPlannerResourceFontSize;
			SWG_ScheduledPlannerHorizontalResourceWidth = model.SWG_ScheduledPlannerHorizontalResourceWidth;
			SWG_ScheduledPlannerHorizontalMinimumResourceHeight = model.SWG_ScheduledPlannerHorizontalMinimumResourceHeight;
			SWG_ScheduledPlannerVerticalResourceHeight = model.SWG_ScheduledPlannerVerticalResourceHeight;
			SWG_ScheduledPlannerVerticalMinimumResourceWidth = model.SWG_ScheduledPlannerVerticalMinimumResourceWidth;
			SWG_ScheduledPlannerHorizontalScaleItemDayWidth = model.SWG_ScheduledPlannerHorizontalScaleItemDayWidth;
			SWG_ScheduledPlannerHorizontalScaleItemHourWidth = model.SWG_ScheduledPlannerHorizontalScaleItemHourWidth;
			SWG_ScheduledPlannerVerticalScaleItemDayHeight = model.SWG_ScheduledPlannerVerticalScaleItemDayHeight;
			SWG_ScheduledPlannerVerticalScaleItemHourHeight = model.SWG_ScheduledPlannerVerticalScaleItemHourHeight;
			SWG_ScheduledPlannerHorizontalMimimumAllocationWidth = model.SWG_ScheduledPlannerHorizontalMimimumAllocationWidth;
			SWG_ScheduledPlannerVerticalMimimumAllocationHeight = model.SWG_ScheduledPlannerVerticalMimimumAllocationHeight;
			SWG_ScheduledPlannerHorizontalAllocationHeight = model.SWG_ScheduledPlannerHorizontalAllocationHeight;
			SWG_ScheduledPlannerVerticalAllocationWidth = model.SWG_ScheduledPlannerVerticalAllocationWidth;
			SWG_ScheduledPlannerHorizontalContainerExtraWidth = model.SWG_ScheduledPlannerHorizontalContainerExtraWidth;
			SWG_ScheduledPlannerVerticalContainerExtraHeight = model.SWG_ScheduledPlannerVerticalContainerExtraHeight;
			SWG_ScheduledPlannerLatePickupWarningColor = model.SWG_ScheduledPlannerLatePickupWarningColor;
			SWG_ScheduledPlannerLateDeliveryWarningColor = model.SWG_ScheduledPlannerLateDeliveryWarningColor;
			SWG_ScheduledPlannerResourceDuplicatesWarningColor = model.SWG_ScheduledPlannerResourceDuplicatesWarningColor;
			// Comes from model.Name, the base member, so the getter and the source both go through
			// Name rather than a field on _model.
			SWG_Name = model.Name;
			SWG_Descr = model.SWG_Descr;
			SWG_DriverInfoFontSize = model.SWG_DriverInfoFontSize;
			SWG_DriverStatusFontSize = model.SWG_DriverStatusFontSize;
			SWG_DriverBoxWidth = model.SWG_DriverBoxWidth;
			SWG_DriverBoxHeight = model.SWG_DriverBoxHeight;
			SWG_ScheduledPlannerZoomLevel = model.SWG_ScheduledPlannerZoomLevel;
			SWG_ScheduledPlannerIncludeTripSources = model.SWG_ScheduledPlannerIncludeTripSources;
			SWG_ScheduledPlannerIncludeTripChildren = model.SWG_ScheduledPlannerIncludeTripChildren;
			SWG_ResourceShipmentsIncludeTripSources = model.SWG_ResourceShipmentsIncludeTripSources;
			SWG_ResourceShipmentsIncludeTripChildren = model.SWG_ResourceShipmentsIncludeTripChildren;
			SWG_ChangedShipmentsBold = model.SWG_ChangedShipmentsBold;
			SWG_LoadFreightBillNumberInAutoSearch = model.SWG_LoadFreightBillNumberInAutoSearch;
			SWG_DisableRightClickApproval = model.SWG_DisableRightClickApproval;
			SWG_RoutesShowTotalCount = model.SWG_RoutesShowTotalCount;
			SWG_RoutesShowAffectsVehicleLoadCount = model.SWG_RoutesShowAffectsVehicleLoadCount;
			// These two assignments sit between the route flags. Reordering them changes only the
			// sequence of change events, not the final stored values.
			SWG_MissedOptionIsVisibleInContextMenu = model.SWG_MissedOptionIsVisibleInContextMenu;
			SWG_ValidateActionsLimit = model.SWG_ValidateActionsLimit;
			SWG_RoutesShowNotAssignedCount = model.SWG_RoutesShowNotAssignedCount;
			SWG_RoutesShowWeight = model.SWG_RoutesShowWeight;
			SWG_RoutesShowArea = model.SWG_RoutesShowArea;
			SWG_RoutesShowLoadMeters = model.SWG_RoutesShowLoadMeters;
			SWG_RoutesShowResult = model.SWG_RoutesShowResult;
			SWG_SubcontractorsShowTotalCount = model.SWG_SubcontractorsShowTotalCount;
			SWG_SubcontractorsShowAffectsVehicleLoadCount = model.SWG_SubcontractorsShowAffectsVehicleLoadCount;
			SWG_SubcontractorsShowNotAssignedCount = model.SWG_SubcontractorsShowNotAssignedCount;
			SWG_SubcontractorsShowWeight = model.SWG_SubcontractorsShowWeight;
			SWG_SubcontractorsShowArea = model.SWG_SubcontractorsShowArea;
			SWG_SubcontractorsShowLoadMeters = model.SWG_SubcontractorsShowLoadMeters;
			SWG_SubcontractorsShowResult = model.SWG_SubcontractorsShowResult;
			SWG_WarningWhenAssignedIsMissingResource = model.SWG_WarningWhenAssignedIsMissingResource;
			// IsDefault on the model maps to Default on this item through the SWG_Default setter.
			SWG_Default = model.IsDefault;
			SWG_Active = model.IsActive;
		}
	}
}
