/*
 * Wraps one Shipment record as a bindable view model for the dispatch screens, exposing its
 * columns as properties that write through to the record, raise change notifications and set
 * DataChanged. The constructor resolves cached lookups (office, statuses, shipment type, route,
 * region, resources, suggestions, addresses, ferry booking) from the ids on the record, and each
 * id setter re-runs the matching Set method so the resolved object follows its id. Time columns
 * feed derived values: display times, sorting keys, the deadline for the next status and minute
 * counts against Time.Now. Incoming data arrives through UpdateData and four counter-guarded
 * Set...Data methods, each of which applies its block of fields only when the incoming counter is
 * later than the one held. The Set helpers catch and log exceptions instead of throwing, so a
 * failing lookup leaves the previous value in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.GridColumns;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Utility;
using Container = Cyritia.Main.Common.CacheItems.SelectableItems.Container;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;
using Route = Cyritia.Main.Common.CacheItems.SelectableItems.Route;
using ShipmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ShipmentType;
using Subcontractor = Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor;
using Trail = Cyritia.Main.Common.CacheItems.SelectableItems.Trail;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
  /// <summary>
  /// Key, built from OFF_Id and SHI_Id, satisfies IKeyProvider. OnPropertyChanged and the
  /// DataChanged flag are not declared here and come from the base class chain; every record-backed
  /// setter below raises the former and sets the latter.
  /// </summary>
  public class ShipmentViewModel : SyncChangesViewModel, IKeyProvider
  {
    /// <summary>
    /// Used only by the two status-link properties at the end, which create a barcode object for
    /// the office on each read.
    /// </summary>
    protected readonly IReportItemBarCodeFactory _reportItemBarCodeFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly ICache _cache;
    /// <summary>
    /// Owning delivery, exposed as Delivery; supplies address view models, the dispatch view model,
    /// the price service type, container items and packages.
    /// </summary>
    private readonly DeliveryViewModel _parent;
    /// <summary>
    /// Backing record that every record-backed property reads and writes; Clear sets it to null,
    /// after which any of those properties throws on access.
    /// </summary>
    private Shipment _model;
    /// <summary>
    /// Initial layout height reported through Height until something sets another value.
    /// </summary>
    private float _height = 15;
    /// <summary>
    /// View models mirroring _model.ShipmentAssignments; the list starts empty so the first sync in
    /// the constructor creates one view model per record entry.
    /// </summary>
    private List<ShipmentAssignmentViewModel> _shipmentAssignments = new();
    public bool ShipmentDataUpdated { get; set; }

    public int DebugId { get; set; }

    public int DebugCreateTime { get; set; }

    public int GridRow { get; set; }

    public DeliveryViewModel Delivery
    {
      get
      {
        return _parent;
      }
    }

    public Shipment Model
    {
      get
      {
        return _model;
      }
      private set
      {
      }
    }

    /// <summary>
    /// Resolves every derived value in a fixed order. The status information is set before
    /// SetLatestTimeNextStatus and its manual-edit twin, which read DSI_Pickup. SetTimes fills the
    /// sorting keys before SetLatestTimeNextStatus copies them. The addresses are resolved before
    /// SetOpeningHoursFrom and SetOpeningHoursTo, which read their customers. _parent and _model
    /// are assigned first because almost every Set method reads them.
    /// </summary>
    public ShipmentViewModel(IReportItemBarCodeFactory reportItemBarCodeFactory, ICyritiaLogger cyritiaLogger, ICache cache, DeliveryViewModel parent, Shipment model)
    {
      _reportItemBarCodeFactory = reportItemBarCodeFactory;
      _cyritiaLogger = cyritiaLogger;
      _cache = cache;
      _parent = parent;
      _model = model;
      SetOffice();
      // Set early because the DSI_ flags read later in this constructor depend on it; its getter
      // would also retry the lookup lazily if it were still null.
      SetDeliveryStatusInformation();
      SetDriverMessageStatus();
      SetShipmentSyncStatus();
      SetStatus();
      SetShipmentType();
      // Reads Delivery.DEL_CNT_Id, so it relies on _parent being assigned above.
      SetShipmentConsignmentType();
      SetAddessFrom();
      SetAddressTo();
      SetRoute();
      SetRegion();
      SetTrail();
      // SetVehicle, SetEmployee and SetSubcontractor each rerun SetResource through their property
      // setters when the resolved object changes, so once SetSubcontractor returns, Resource has
      // been chosen from whichever of the three were found.
      SetVehicle();
      SetEmployee();
      SetSubcontractor();
      SetTrailer();
      SetFerryBooking();
      // The suggestion setters likewise rerun SetResourceSuggestion, so ResourceSuggestion is
      // settled after SetEmployeeSuggestion.
      SetVehicleSuggestion();
      SetEmployeeSuggestion();
      OrderDateChanged();
      SetTimes();
      SetProblemCode();
      // At this point LatestTimeNextStatus is still null, so MinutesUntilNextStatus comes out
      // null; it is recomputed when the next line assigns LatestTimeNextStatus through its setter.
      // The call also lets the delivery refresh its home-delivery read-only state, passing false
      // because majorUpdate is true.
      UpdateMinuteValues(true);
      SetLatestTimeNextStatus();
      SetLatestTimeNextStatusManualEdit();
      CalculateMinutesUntilPickupTime();
      SetDateBackground();
      SetOpeningHoursFrom();
      SetOpeningHoursTo();
      // Passes the four distance and driving-time values through NullIfZero and writes the results
      // straight to the record, bypassing the property setters, so no change notification or
      // DataChanged follows from these writes.
      model.SHI_DistanceKM = NullIfZero(model.SHI_DistanceKM);
      model.SHI_CalculatedDistanceKM = NullIfZero(model.SHI_CalculatedDistanceKM);
      model.SHI_DrivingTimeMinutes = NullIfZero(model.SHI_DrivingTimeMinutes);
      model.SHI_CalculatedDrivingTimeMinutes = NullIfZero(model.SHI_CalculatedDrivingTimeMinutes);
      // The view model list is empty here, so every assignment on the record gets a new
      // ShipmentAssignmentViewModel.
      UpdateShipmentAssignmentsViewModels();
    }

    /// <summary>
    /// Derives the nullable display times and the two sorting keys from the stored date-times and
    /// their TTY_ types. A time whose type is TTY_TimeType.None shows as null even though the
    /// record still holds a full date-time; for example a latest pickup stored as 14:30 with type
    /// None gives LatestPickupTime null and a sorting key of 00:00 on the same day.
    /// </summary>
    private void SetTimes()
    {
      EarliestPickupTime = SHI_TTY_Id_EarliestPickupTime != TTY_TimeType.None ? SHI_EarliestPickupDateTime : (DateTime?)null;
      LatestPickupTime = SHI_TTY_Id_LatestPickupTime != TTY_TimeType.None ? SHI_LatestPickupDateTime : (DateTime?)null;
      EarliestDeliveryTime = SHI_TTY_Id_EarliestDeliveryTime != TTY_TimeType.None ? SHI_EarliestDeliveryDateTime : (DateTime?)null;
      LatestDeliveryTime = SHI_TTY_Id_LatestDeliveryTime != TTY_TimeType.None ? SHI_LatestDeliveryDateTime : (DateTime?)null;
      // Only the two latest times get sorting keys. Without a time type the key drops to midnight,
      // so an untimed shipment sorts ahead of timed ones on the same day; with a time type the
      // full stored value is used.
      if (SHI_TTY_Id_LatestPickupTime == TTY_TimeType.None)
        SHI_LatestPickupDateTimeSorting = SHI_LatestPickupDateTime.Date;
      else
        SHI_LatestPickupDateTimeSorting = SHI_LatestPickupDateTime;
      if (SHI_TTY_Id_LatestDeliveryTime == TTY_TimeType.None)
        SHI_LatestDeliveryDateTimeSorting = SHI_LatestDeliveryDateTime.Date;
      else
        SHI_LatestDeliveryDateTimeSorting = SHI_LatestDeliveryDateTime;
    }

    /// <summary>
    /// True only when neither the delivery nor the shipment is trashed and the status information
    /// does not have DSI_Delivery set; a missing status information counts as DSI_Delivery false.
    /// </summary>
    public bool IsEligibleForRouteOptimization()
    {
      return !Delivery.DEL_Trashed && !SHI_Trashed && !DSI_Delivery;
    }

    /// <summary>
    /// Recomputes both minute counts against Time.Now, then lets the delivery refresh its
    /// home-delivery read-only state for this shipment, passing the inverse of majorUpdate.
    /// UpdateData and the constructor pass true.
    /// </summary>
    public void UpdateMinuteValues(bool majorUpdate)
    {
      CalculateMinutesUntilPickupTime();
      CalculateMinutesUntilNextStatus();
      Delivery.SetHomeDeliveryReadonyForDelivery(this, !majorUpdate);
    }

    /// <summary>
    /// Recolours the date background only; called from the constructor and from the
    /// SHI_ShipmentDate setter, because ShipmentOrOrderDate, which the colour is computed from,
    /// falls back to the delivery's order date when the shipment date is null.
    /// </summary>
    public void OrderDateChanged()
    {
      SetDateBackground();
    }

    private Office _office;

    /// <summary>
    /// Excluded from JSON like the other resolved lookups. As with every setter in this class, a
    /// notification is raised only when the reference changes; this one does not set DataChanged,
    /// since the office is derived from OFF_Id rather than stored on the record.
    /// </summary>
    [JsonIgnore]
    public Office Office
    {
      get
      {
        return _office;
      }
      set
      {
        if (_office != value)
        {
          _office = value;
          OnPropertyChanged("Office");
        }
      }
    }

    /// <summary>
    /// Looks the office up by OFF_Id alone, unlike the status lookups, which also pass a flag; an
    /// exception is logged and leaves Office as it was.
    /// </summary>
    private void SetOffice()
    {
      try
      {
        Office = _cache.Offices.GetSingle(OFF_Id);
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private DriverMessageStatus _driverMessageStatus;

    [JsonIgnore]
    public DriverMessageStatus DriverMessageStatus
    {
      get
      {
        return _driverMessageStatus;
      }
      set
      {
        if (_driverMessageStatus != value)
        {
          _driverMessageStatus = value;
          OnPropertyChanged("DriverMessageStatus");
        }
      }
    }

    /// <summary>
    /// The record stores the driver message status as an int, so the enum property is cast back for
    /// the cache lookup keyed by office and id. The status-style lookups pass true as the third
    /// argument, while route, region, trail and resource lookups pass false.
    /// </summary>
    private void SetDriverMessageStatus()
    {
      try
      {
        DriverMessageStatus = _cache.DriverMessageStatuses.GetSingle(OFF_Id, (int) SHI_DMS_Id, true);
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private ShipmentSyncStatus _shipmentSyncStatus;

    [JsonIgnore]
    public ShipmentSyncStatus ShipmentSyncStatus
    {
      get
      {
        return _shipmentSyncStatus;
      }
      set
      {
        if (_shipmentSyncStatus != value)
        {
          _shipmentSyncStatus = value;
          OnPropertyChanged("ShipmentSyncStatus");
        }
      }
    }

    /// <summary>
    /// Re-run by the SHI_SSS_Id setter, so ShipmentSyncStatus follows the stored id; on failure the
    /// previous object is kept and the error logged.
    /// </summary>
    private void SetShipmentSyncStatus()
    {
      try
      {
        ShipmentSyncStatus = _cache.ShipmentSyncStatuses.GetSingle(OFF_Id, SHI_SSS_Id, true);
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private Status _status;

    [JsonIgnore]
    public Status Status
    {
      get
      {
        return _status;
      }
      set
      {
        if (_status != value)
        {
          _status = value;
          OnPropertyChanged("Status");
        }
      }
    }

    /// <summary>
    /// Status must be resolved for CurrentStatusIsBeforePickup, CurrentStatusIsBeforeDelivery and
    /// GetDescription, which read it directly; re-run first in the SHI_STS_Id cascade.
    /// </summary>
    private void SetStatus()
    {
      try
      {
        Status = _cache.Statuses.GetSingle(OFF_Id, SHI_STS_Id, true);
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private ShipmentType _shipmentType;

    [JsonIgnore]
    public ShipmentType ShipmentType
    {
      get
      {
        return _shipmentType;
      }
      set
      {
        if (_shipmentType != value)
        {
          _shipmentType = value;
          OnPropertyChanged("ShipmentType");
        }
      }
    }

    private string _shipmentTypeCode;

    /// <summary>
    /// Localised code text chosen by SetShipmentType; it has no JsonIgnore, so System.Text.Json
    /// serializes it with the other public properties.
    /// </summary>
    public string ShipmentTypeCode
    {
      get
      {
        return _shipmentTypeCode;
      }
      set
      {
        if (_shipmentTypeCode != value)
        {
          _shipmentTypeCode = value;
          OnPropertyChanged("ShipmentTypeCode");
        }
      }
    }

    private string _shipmentTypeName;

    public string ShipmentTypeName
    {
      get
      {
        return _shipmentTypeName;
      }
      set
      {
        if (_shipmentTypeName != value)
        {
          _shipmentTypeName = value;
          OnPropertyChanged("ShipmentTypeName");
        }
      }
    }

    /// <summary>
    /// Resolves the cached type object, then picks localised code and name texts for the four known
    /// STY_ShipmentType values. Any other value, including one the enum does not name, gets empty
    /// strings for both. If the cache lookup throws, the texts are not updated either, because the
    /// switch sits inside the same try block.
    /// </summary>
    private void SetShipmentType()
    {
      try
      {
        ShipmentType = _cache.ShipmentTypes.GetSingle(OFF_Id, (int) SHI_STY_Id, true);
        switch (SHI_STY_Id)
        {
          case STY_ShipmentType.PointToPoint:
            ShipmentTypeCode = TerminologyProvider.GetTerminology("DSW_TXT_PointToPointCode");
            ShipmentTypeName = TerminologyProvider.GetTerminology("DSW_TXT_PointToPointName");
            break;
          case STY_ShipmentType.Delivery:
            ShipmentTypeCode = TerminologyProvider.GetTerminology("DSW_TXT_DeliveryCode");
            ShipmentTypeName = TerminologyProvider.GetTerminology("DSW_TXT_DeliveryName");
            break;
          case STY_ShipmentType.Pickup:
            ShipmentTypeCode = TerminologyProvider.GetTerminology("DSW_TXT_PickupCode");
            ShipmentTypeName = TerminologyProvider.GetTerminology("DSW_TXT_PickupName");
            break;
          case STY_ShipmentType.LineHaul:
            ShipmentTypeCode = TerminologyProvider.GetTerminology("DSW_TXT_LineHaulCode");
            ShipmentTypeName = TerminologyProvider.GetTerminology("DSW_TXT_LineHaulName");
            break;
          default:
            ShipmentTypeCode = "";
            ShipmentTypeName = "";
            break;
        }
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private Route _route;

    [JsonIgnore]
    public Route Route
    {
      get
      {
        return _route;
      }
      set
      {
        if (_route != value)
        {
          _route = value;
          OnPropertyChanged("Route");
        }
      }
    }

    /// <summary>
    /// A route needs both its own office id, SHI_ROU_OFF_Id rather than OFF_Id, and a route id; if
    /// either is zero Route is cleared instead of looked up. For example office 3 with route 0
    /// gives null.
    /// </summary>
    private void SetRoute()
    {
      try
      {
        if (SHI_ROU_OFF_Id != 0 && SHI_ROU_Id != 0)
          Route = _cache.Routes.GetSingle(SHI_ROU_OFF_Id, SHI_ROU_Id, false);
        else
          Route = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private Region _region;

    [JsonIgnore]
    public Region Region
    {
      get
      {
        return _region;
      }
      set
      {
        if (_region != value)
        {
          _region = value;
          OnPropertyChanged("Region");
          OnPropertyChanged("RegionAuto");
        }
      }
    }

    /// <summary>
    /// Falls back to the delivery's region when the shipment has none; null when both are missing.
    /// The Region setter raises RegionAuto as well so bindings follow a change of either.
    /// </summary>
    [JsonIgnore]
    public Region RegionAuto
    {
      get
      {
        return Region ?? Delivery?.Region;
      }
    }

    /// <summary>
    /// Reads only SHI_CalculatedDistanceKM; the setter of that column raises Distance and
    /// DistanceAuto.
    /// </summary>
    [JsonIgnore]
    public decimal? Distance
    {
      get
      {
        return SHI_CalculatedDistanceKM;
      }
    }

    [JsonIgnore]
    public decimal? DistanceOrder
    {
      get
      {
        return Delivery?.DEL_CalculatedDistanceKM;
      }
    }

    /// <summary>
    /// Shipment's calculated distance, else the delivery's; for example null on the shipment and
    /// 12.5 on the delivery gives 12.5, while 0 on the shipment has been turned into whatever
    /// NullIfZero produced in the constructor.
    /// </summary>
    [JsonIgnore]
    public decimal? DistanceAuto
    {
      get
      {
        return Distance ?? DistanceOrder;
      }
    }

    /// <summary>
    /// Regions are looked up under OFF_Id; a zero id clears Region, which makes RegionAuto fall
    /// back to the delivery.
    /// </summary>
    private void SetRegion()
    {
      try
      {
        if (SHI_REG_Id != 0)
          Region = _cache.Regions.GetSingle(OFF_Id, SHI_REG_Id, false);
        else
          Region = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private Trail _trail;

    [JsonIgnore]
    public Trail Trail
    {
      get
      {
        return _trail;
      }
      set
      {
        if (_trail != value)
        {
          _trail = value;
          OnPropertyChanged("Trail");
        }
      }
    }

    /// <summary>
    /// Same pattern as SetRegion for the trail; re-run by the SHI_TRA_Id setter.
    /// </summary>
    private void SetTrail()
    {
      try
      {
        if (SHI_TRA_Id != 0)
          Trail = _cache.Trails.GetSingle(OFF_Id, SHI_TRA_Id, false);
        else
          Trail = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private AddressViewModel _addressFrom;

    [JsonIgnore]
    public AddressViewModel AddressFrom
    {
      get
      {
        return _addressFrom;
      }
      private set
      {
        if (_addressFrom != value)
        {
          _addressFrom = value;
          OnPropertyChanged("AddressFrom");
        }
      }
    }

    /// <summary>
    /// Takes the sender address view model from the parent delivery by office and address id and
    /// stores this shipment in that address's ShipmentTo. A missing address is logged as a warning
    /// with the ids needed to trace it and leaves AddressFrom null, which SetOpeningHoursFrom
    /// tolerates but ScheduleText and GetDescription do not.
    /// </summary>
    private void SetAddessFrom()
    {
      try
      {
        AddressFrom = _parent.GetAddress(OFF_Id, SHI_ADR_Id_From);
        if (AddressFrom != null)
          AddressFrom.ShipmentTo = this;
        else
          _cyritiaLogger.LogWarning($"AddressFrom not found: OFF_Id={OFF_Id}, ADR_Id={SHI_ADR_Id_From}, SHI_Id={SHI_Id}, DEL_Id={SHI_DEL_Id}");
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private AddressViewModel _addressTo;

    [JsonIgnore]
    public AddressViewModel AddressTo
    {
      get
      {
        return _addressTo;
      }
      private set
      {
        if (_addressTo != value)
        {
          _addressTo = value;
          OnPropertyChanged("AddressTo");
        }
      }
    }

    /// <summary>
    /// Besides resolving the receiving address, copies its ADR_AddrLine1 into ReceiverName and
    /// stores this shipment in the address's ShipmentFrom. On a miss AddressTo becomes null while
    /// ReceiverName keeps its previous value until UpdateData refreshes it.
    /// </summary>
    private void SetAddressTo()
    {
      try
      {
        AddressTo = _parent.GetAddress(OFF_Id, SHI_ADR_Id_To);
        if (AddressTo != null)
        {
          ReceiverName = AddressTo.ADR_AddrLine1;
          AddressTo.ShipmentFrom = this;
        }
        else
          _cyritiaLogger.LogWarning($"AddressTo not found: OFF_Id={OFF_Id}, ADR_Id={SHI_ADR_Id_To}, SHI_Id={SHI_Id}, DEL_Id={SHI_DEL_Id}");
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    /// <summary>
    /// Precondition: AddressTo must be set; the method reads it without a null check, so a missing
    /// address throws instead of returning false.
    /// </summary>
    public bool AddressToHaveValidLongitudeAndLatitude()
    {
      return AddressTo.ADR_Longitude.HasValue && AddressTo.ADR_Latitude.HasValue;
    }

    /// <summary>
    /// Same precondition for AddressFrom; both coordinates must be present for true.
    /// </summary>
    public bool AddressFromHaveValidLongitudeAndLatitude()
    {
      return AddressFrom.ADR_Longitude.HasValue && AddressFrom.ADR_Latitude.HasValue;
    }

    private bool _isLockedToResource;

    public bool IsLockedToResource
    {
      get
      {
        return _isLockedToResource;
      }
      set
      {
        if (_isLockedToResource != value)
        {
          _isLockedToResource = value;
          OnPropertyChanged("IsLockedToResource");
        }
      }
    }

    private Vehicle _vehicle;

    [JsonIgnore]
    public Vehicle Vehicle
    {
      get
      {
        return _vehicle;
      }
      // Unlike the plain lookups, a change here also reruns SetResource so Resource follows the
      // vehicle.
      set
      {
        if (_vehicle != value)
        {
          _vehicle = value;
          OnPropertyChanged("Vehicle");
          SetResource();
        }
      }
    }

    /// <summary>
    /// Resources are looked up under SHI_OFF_Id_Resource, not OFF_Id; both that office id and the
    /// vehicle id must be nonzero, otherwise Vehicle is cleared.
    /// </summary>
    private void SetVehicle()
    {
      try
      {
        if (SHI_OFF_Id_Resource != 0 && SHI_VHC_Id != 0)
          Vehicle = _cache.Vehicles.GetSingle(SHI_OFF_Id_Resource, SHI_VHC_Id, false);
        else
          Vehicle = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private Employee _employee;

    [JsonIgnore]
    public Employee Employee
    {
      get
      {
        return _employee;
      }
      // A change reruns SetResource, as for Vehicle and Subcontractor.
      set
      {
        if (_employee != value)
        {
          _employee = value;
          OnPropertyChanged("Employee");
          SetResource();
        }
      }
    }

    /// <summary>
    /// Same key rule as SetVehicle, using SHI_EMP_Id.
    /// </summary>
    private void SetEmployee()
    {
      try
      {
        if (SHI_OFF_Id_Resource != 0 && SHI_EMP_Id != 0)
          Employee = _cache.Employees.GetSingle(SHI_OFF_Id_Resource, SHI_EMP_Id, false);
        else
          Employee = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private Subcontractor _subcontractor;

    [JsonIgnore]
    public Subcontractor Subcontractor
    {
      get
      {
        return _subcontractor;
      }
      set
      {
        if (_subcontractor != value)
        {
          _subcontractor = value;
          OnPropertyChanged("Subcontractor");
          SetResource();
        }
      }
    }

    /// <summary>
    /// Same key rule, using SHI_SCO_Id; the subcontractor is the last fallback in SetResource.
    /// </summary>
    private void SetSubcontractor()
    {
      try
      {
        if (SHI_OFF_Id_Resource != 0 && SHI_SCO_Id != 0)
          Subcontractor = _cache.Subcontractors.GetSingle(SHI_OFF_Id_Resource, SHI_SCO_Id, false);
        else
          Subcontractor = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private ICacheItemInterface _resource;

    [JsonIgnore]
    public ICacheItemInterface Resource
    {
      get
      {
        return _resource;
      }
      set
      {
        if (_resource != value)
        {
          _resource = value;
          OnPropertyChanged("Resource");
        }
      }
    }

    /// <summary>
    /// Picks the single resource shown for this shipment from the office's master resource type:
    /// for a Vehicle office, the vehicle if there is one; for any other type, the employee if there
    /// is one; in every remaining case the subcontractor, which may be null. For example a Vehicle
    /// office with no vehicle but an employee falls through to the subcontractor, not to the
    /// employee.
    /// </summary>
    private void SetResource()
    {
      try
      {
        // The office is fetched from the cache on each call rather than taken from the Office
        // property; a missing office throws here, which is caught and logged, leaving Resource
        // unchanged.
        if (_cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Vehicle)
        {
          if (Vehicle != null)
          {
            Resource = Vehicle;
            return;
          }
        }
        else if (Employee != null)
        {
          Resource = Employee;
          return;
        }
        Resource = Subcontractor;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    /// <summary>
    /// Looked up from the vehicle cache like Vehicle, but a change does not affect Resource.
    /// </summary>
    private Vehicle _trailer;

    [JsonIgnore]
    public Vehicle Trailer
    {
      get
      {
        return _trailer;
      }
      set
      {
        if (_trailer != value)
        {
          _trailer = value;
          OnPropertyChanged("Trailer");
        }
      }
    }

    private void SetTrailer()
    {
      try
      {
        if (SHI_OFF_Id_Resource != 0 && SHI_VHC_Id_Trailer != 0)
          Trailer = _cache.Vehicles.GetSingle(SHI_OFF_Id_Resource, SHI_VHC_Id_Trailer, false);
        else
          Trailer = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private Vehicle _vehicleSuggestion;

    [JsonIgnore]
    public Vehicle VehicleSuggestion
    {
      get
      {
        return _vehicleSuggestion;
      }
      // A change reruns SetResourceSuggestion, mirroring how Vehicle drives Resource.
      set
      {
        if (_vehicleSuggestion != value)
        {
          _vehicleSuggestion = value;
          OnPropertyChanged("VehicleSuggestion");
          SetResourceSuggestion();
        }
      }
    }

    /// <summary>
    /// Suggestions use their own office id and vehicle id; both must be nonzero for a lookup.
    /// </summary>
    private void SetVehicleSuggestion()
    {
      try
      {
        if (SHI_OFF_Id_Resource_Suggestion != 0 && SHI_VHC_Id_Suggestion != 0)
          VehicleSuggestion = _cache.Vehicles.GetSingle(SHI_OFF_Id_Resource_Suggestion, SHI_VHC_Id_Suggestion, false);
        else
          VehicleSuggestion = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private Employee _employeeSuggestion;

    [JsonIgnore]
    public Employee EmployeeSuggestion
    {
      get
      {
        return _employeeSuggestion;
      }
      set
      {
        if (_employeeSuggestion != value)
        {
          _employeeSuggestion = value;
          OnPropertyChanged("EmployeeSuggestion");
          SetResourceSuggestion();
        }
      }
    }

    /// <summary>
    /// Same rule for the suggested employee, keyed by SHI_OFF_Id_Resource_Suggestion and
    /// SHI_EMP_Id_Suggestion.
    /// </summary>
    private void SetEmployeeSuggestion()
    {
      try
      {
        if (SHI_OFF_Id_Resource_Suggestion != 0 && SHI_EMP_Id_Suggestion != 0)
          EmployeeSuggestion = _cache.Employees.GetSingle(SHI_OFF_Id_Resource_Suggestion, SHI_EMP_Id_Suggestion, false);
        else
          EmployeeSuggestion = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private ICacheItemInterface _resourceSuggestion;

    [JsonIgnore]
    public ICacheItemInterface ResourceSuggestion
    {
      get
      {
        return _resourceSuggestion;
      }
      set
      {
        if (_resourceSuggestion != value)
        {
          _resourceSuggestion = value;
          OnPropertyChanged("ResourceSuggestion");
        }
      }
    }

    /// <summary>
    /// Same choice as SetResource for the suggested vehicle and employee, except there is no
    /// subcontractor step: when the kind preferred by the office is missing, ResourceSuggestion
    /// becomes null. For example an employee office with only a suggested vehicle gives null.
    /// </summary>
    private void SetResourceSuggestion()
    {
      try
      {
        if (_cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Vehicle)
        {
          if (VehicleSuggestion != null)
          {
            ResourceSuggestion = VehicleSuggestion;
            return;
          }
        }
        else if (EmployeeSuggestion != null)
        {
          ResourceSuggestion = EmployeeSuggestion;
          return;
        }
        ResourceSuggestion = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private DeliveryStatusInformation _deliveryStatusInformation;

    [JsonIgnore]
    public DeliveryStatusInformation DeliveryStatusInformation
    {
      // The getter retries the lookup whenever the field is null, so reading any DSI_ flag can
      // trigger a lookup through the parent's price service type; if that still yields null, each
      // flag reads as false.
      get
      {
        if (_deliveryStatusInformation == null)
          SetDeliveryStatusInformation();
        return _deliveryStatusInformation;
      }
      set
      {
        if (_deliveryStatusInformation != value)
        {
          _deliveryStatusInformation = value;
          OnPropertyChanged("DeliveryStatusInformation");
        }
      }
    }

    /// <summary>
    /// Reads the status information for the current SHI_STS_Id from the parent's price service type
    /// life cycle; a null price service type or life cycle gives null rather than an exception.
    /// </summary>
    private void SetDeliveryStatusInformation()
    {
      try
      {
        DeliveryStatusInformation = _parent.PriceServiceType?.DeliveryLifeCycle?.GetStatusInformation(SHI_STS_Id);
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    /// <summary>
    /// The six DSI_ flags below share one rule: they read DeliveryStatusInformation, which may look
    /// it up on first use, and report false when none exists.
    /// </summary>
    [JsonIgnore]
    public bool DSI_PickupStarted
    {
      get
      {
        if (DeliveryStatusInformation == null)
          return false;
        return DeliveryStatusInformation.DSI_PickupStarted;
      }
    }

    [JsonIgnore]
    public bool DSI_Pickup
    {
      get
      {
        if (DeliveryStatusInformation == null)
          return false;
        return DeliveryStatusInformation.DSI_Pickup;
      }
    }

    [JsonIgnore]
    public bool DSI_DeliveryStarted
    {
      get
      {
        if (DeliveryStatusInformation == null)
          return false;
        return DeliveryStatusInformation.DSI_DeliveryStarted;
      }
    }

    [JsonIgnore]
    public bool DSI_Delivery
    {
      get
      {
        if (DeliveryStatusInformation == null)
          return false;
        return DeliveryStatusInformation.DSI_Delivery;
      }
    }

    [JsonIgnore]
    public bool DSI_AffectsVehicleLoad
    {
      get
      {
        if (DeliveryStatusInformation == null)
          return false;
        return DeliveryStatusInformation.DSI_AffectsVehicleLoad;
      }
    }

    [JsonIgnore]
    public bool DSI_Assignment
    {
      get
      {
        if (DeliveryStatusInformation == null)
          return false;
        return DeliveryStatusInformation.DSI_Assignment;
      }
    }

    /// <summary>
    /// Compares the STS_Order of the current Status with that of the life cycle's pickup status:
    /// strictly lower means before pickup, for example orders 2 and 4 give true and 4 and 4 false.
    /// A pickup status id of 0 returns false. Needs Status resolved and the delivery's price
    /// service type and life cycle present.
    /// </summary>
    public bool CurrentStatusIsBeforePickup()
    {
      var deliveryLifeCycle = Delivery.PriceServiceType.DeliveryLifeCycle;

      if (deliveryLifeCycle.STS_Id_Pickup == 0)
        return false;

      Status status = _cache.Statuses.GetSingle(OFF_Id, (int)deliveryLifeCycle.STS_Id_Pickup, true);
      return Status.STS_Order < status.STS_Order;
    }

    /// <summary>
    /// Same comparison against the life cycle's delivery status, also false when that id is 0.
    /// </summary>
    public bool CurrentStatusIsBeforeDelivery()
    {
      var deliveryLifeCycle = Delivery.PriceServiceType.DeliveryLifeCycle;

      if (deliveryLifeCycle.STS_Id_Delivery == 0)
        return false;

      Status status = _cache.Statuses.GetSingle(OFF_Id, (int)deliveryLifeCycle.STS_Id_Delivery, true);
      return Status.STS_Order < status.STS_Order;
    }

    /// <summary>
    /// Passes through the delivery's price service type flag for automatic ETA recalculation.
    /// </summary>
    public bool ShipmentIsAllowedToETA()
    {
      return Delivery.PriceServiceType.PST_AllowToRecalculateETAAutomatically;
    }

    public bool ShipmentIsAllowedToAutoRoute()
    {
      return Delivery.PriceServiceType.PST_AllowToRecalculateRouteAutomatically;
    }

    /// <summary>
    /// Unlike the two flags above, this comes from the routing attributes cache, keyed by the
    /// delivery's office and price service type, and not from the price service type object.
    /// </summary>
    public bool ShipmentIsAllowedToAutoMultiRoute()
    {
      return _cache.RoutingAttributesCache.GetBoolAttribute(RoutingAttributesCacheImplementation.CacheTypes.PriceServiceType,
                                                            Delivery.OFF_Id,
                                                            Delivery.DEL_PST_Id,
                                                            "MapAndGuide.IncludeInAutomaticMultiRouting",
                                                            true);
    }

    /// <summary>
    /// True while no SHI_EstimatedDeliveryTime is stored; SHI_AutomaticEstimatedDeliveryTime is not
    /// considered.
    /// </summary>
    public bool ETAHasNotBeenManuallyCalculated()
    {
      return !SHI_EstimatedDeliveryTime.HasValue;
    }

    /// <summary>
    /// Looks the status up again by SHI_STS_Id instead of using the Status property; true when it
    /// is marked either as missed or as trashed.
    /// </summary>
    public bool CurrentStatusIsTrashedOrMissed()
    {
      Status status = _cache.Statuses.GetSingle(OFF_Id, SHI_STS_Id, true);
      return status.STS_Miss || status.STS_Trashed;
    }

    /// <summary>
    /// Either flag alone is enough: a trashed shipment in a live delivery and a live shipment in a
    /// trashed delivery both return true.
    /// </summary>
    public bool ShipmentOrDeliveryIsTrashed()
    {
      if (SHI_Trashed)
        return true;
      if (Delivery.DEL_Trashed)
        return true;
      return false;
    }

    /// <summary>
    /// Looks up the service type by the delivery's office and price service type. When its life
    /// cycle has no delivery status (id 0) an error is logged and false returned; otherwise the
    /// current status's STS_Order is compared with the delivery status's, equal or higher being
    /// true. For example orders 5 and 5 give true, 4 and 5 false.
    /// </summary>
    public bool CurrentStatusIsDeliveredOrLater()
    {
      var serviceType = _cache.ServiceTypes.GetSingle(Delivery.OFF_Id, Delivery.DEL_PST_Id);

      if (serviceType != null && serviceType.DeliveryLifeCycle?.STS_Id_Delivery == 0)
      {
        _cyritiaLogger.LogError(new Exception("SortShipmentsViewModel: No delivery status found"));
        return false;
      }

      Status status = _cache.Statuses.GetSingle(OFF_Id, SHI_STS_Id, true);
      Status deliveryStatus = _cache.Statuses.GetSingle(OFF_Id, (int)serviceType.DeliveryLifeCycle.STS_Id_Delivery, true);

      return status.STS_Order >= deliveryStatus.STS_Order;
    }

    /// <summary>
    /// Same pattern against the assignment status, but the current order must be strictly lower;
    /// equal orders return false.
    /// </summary>
    public bool CurrentStatusIsBeforeAssignment()
    {
      var serviceType = _cache.ServiceTypes.GetSingle(Delivery.OFF_Id, Delivery.DEL_PST_Id);

      if (serviceType != null && serviceType.DeliveryLifeCycle?.STS_Id_Assignment == 0)
      {
        _cyritiaLogger.LogError(new Exception("SortShipmentsViewModel: No assigned status found"));
        return false;
      }

      Status status = _cache.Statuses.GetSingle(OFF_Id, SHI_STS_Id, true);
      Status assignedStatus = _cache.Statuses.GetSingle(OFF_Id, (int)serviceType.DeliveryLifeCycle.STS_Id_Assignment, true);

      return status.STS_Order < assignedStatus.STS_Order;
    }

    /// <summary>
    /// Resolves the status information through the cache's service type rather than the parent's
    /// PriceServiceType used by DeliveryStatusInformation; any missing link in that chain gives
    /// false.
    /// </summary>
    public bool CurrentStatusIsAffectingVehicleLoad()
    {
      var serviceType = _cache.ServiceTypes.GetSingle(Delivery.OFF_Id, Delivery.DEL_PST_Id);
      var deliveryStatusInfo = serviceType?.DeliveryLifeCycle?.GetStatusInformation(SHI_STS_Id);

      if (deliveryStatusInfo == null)
        return false;

      return deliveryStatusInfo.DSI_AffectsVehicleLoad;
    }

    /// <summary>
    /// Position and size values, with Height below, are only stored and notified here and are
    /// excluded from JSON.
    /// </summary>
    private float _x;

    [JsonIgnore]
    public float X
    {
      get
      {
        return _x;
      }
      set
      {
        if (_x != value)
        {
          _x = value;
          OnPropertyChanged("X");
        }
      }
    }

    private float _y;

    [JsonIgnore]
    public float Y
    {
      get
      {
        return _y;
      }
      set
      {
        if (_y != value)
        {
          _y = value;
          OnPropertyChanged("Y");
        }
      }
    }

    private float _width;

    [JsonIgnore]
    public float Width
    {
      get
      {
        return _width;
      }
      set
      {
        if (_width != value)
        {
          _width = value;
          OnPropertyChanged("Width");
        }
      }
    }

    [JsonIgnore]
    public float Height
    {
      get
      {
        return _height;
      }
      set
      {
        if (_height != value)
        {
          _height = value;
          OnPropertyChanged("Height");
        }
      }
    }

    private string _problemCode;

    [JsonIgnore]
    public string ProblemCode
    {
      get
      {
        return _problemCode;
      }
      set
      {
        if (_problemCode != value)
        {
          _problemCode = value;
          OnPropertyChanged("ProblemCode");
        }
      }
    }

    /// <summary>
    /// Shows "P" when SHI_Problem is set and an empty string otherwise; rerun by the SHI_Problem
    /// setter.
    /// </summary>
    private void SetProblemCode()
    {
      try
      {
        if (SHI_Problem)
          ProblemCode = "P";
        else
          ProblemCode = "";
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private string _suggestionText;

    /// <summary>
    /// The suggestion display values here and below are set from outside; of them only
    /// SuggestionText lacks JsonIgnore and is serialized.
    /// </summary>
    public string SuggestionText
    {
      get
      {
        return _suggestionText;
      }
      set
      {
        if (_suggestionText != value)
        {
          _suggestionText = value;
          OnPropertyChanged("SuggestionText");
        }
      }
    }

    private int _suggestionOrder;

    [JsonIgnore]
    public int SuggestionOrder
    {
      get
      {
        return _suggestionOrder;
      }
      set
      {
        if (_suggestionOrder != value)
        {
          _suggestionOrder = value;
          OnPropertyChanged("SuggestionOrder");
        }
      }
    }

    private Color _suggestionBackground;

    [JsonIgnore]
    public Color SuggestionBackground
    {
      get
      {
        return _suggestionBackground;
      }
      set
      {
        if (_suggestionBackground != value)
        {
          _suggestionBackground = value;
          OnPropertyChanged("SuggestionBackground");
        }
      }
    }

    private Color _suggestionForeground;

    [JsonIgnore]
    public Color SuggestionForeground
    {
      get
      {
        return _suggestionForeground;
      }
      set
      {
        if (_suggestionForeground != value)
        {
          _suggestionForeground = value;
          OnPropertyChanged("SuggestionForeground");
        }
      }
    }

    private DateTime? _earliestPickupTime;

    /// <summary>
    /// Null when the matching TTY_ type is None; filled only by SetTimes, as are the three display
    /// times that follow.
    /// </summary>
    [JsonIgnore]
    public DateTime? EarliestPickupTime
    {
      get
      {
        return _earliestPickupTime;
      }
      set
      {
        if (_earliestPickupTime != value)
        {
          _earliestPickupTime = value;
          OnPropertyChanged("EarliestPickupTime");
        }
      }
    }

    private DateTime? _latestPickupTime;

    [JsonIgnore]
    public DateTime? LatestPickupTime
    {
      get
      {
        return _latestPickupTime;
      }
      set
      {
        if (_latestPickupTime != value)
        {
          _latestPickupTime = value;
          OnPropertyChanged("LatestPickupTime");
        }
      }
    }

    private DateTime? _earliestDeliveryTime;

    [JsonIgnore]
    public DateTime? EarliestDeliveryTime
    {
      get
      {
        return _earliestDeliveryTime;
      }
      set
      {
        if (_earliestDeliveryTime != value)
        {
          _earliestDeliveryTime = value;
          OnPropertyChanged("EarliestDeliveryTime");
        }
      }
    }

    private DateTime? _latestDeliveryTime;

    [JsonIgnore]
    public DateTime? LatestDeliveryTime
    {
      get
      {
        return _latestDeliveryTime;
      }
      set
      {
        if (_latestDeliveryTime != value)
        {
          _latestDeliveryTime = value;
          OnPropertyChanged("LatestDeliveryTime");
        }
      }
    }

    /// <summary>
    /// The four ...Date properties strip the time of day from the stored date-times, while the
    /// SHI_...Time and SHI_...Date aliases further down return the full stored value unchanged.
    /// </summary>
    [JsonIgnore]
    public DateTime EarliestPickupDate
    {
      get
      {
        return SHI_EarliestPickupDateTime.Date;
      }
    }

    [JsonIgnore]
    public DateTime LatestPickupDate
    {
      get
      {
        return SHI_LatestPickupDateTime.Date;
      }
    }

    [JsonIgnore]
    public DateTime EarliestDeliveryDate
    {
      get
      {
        return SHI_EarliestDeliveryDateTime.Date;
      }
    }

    [JsonIgnore]
    public DateTime LatestDeliveryDate
    {
      get
      {
        return SHI_LatestDeliveryDateTime.Date;
      }
    }

    /// <summary>
    /// Returns the full stored latest pickup date-time, whatever its time type.
    /// </summary>
    [JsonIgnore]
    public DateTime LatestPickupDateTimeOrDate
    {
      get
      {
        return SHI_LatestPickupDateTime;
      }
    }

    [JsonIgnore]
    public DateTime LatestDeliveryDateTimeOrDate
    {
      get
      {
        return SHI_LatestDeliveryDateTime;
      }
    }

    /// <summary>
    /// Alias returning the full stored value, including its date, for grid columns bound by this
    /// name.
    /// </summary>
    [JsonIgnore]
    public DateTime SHI_EarliestPickupTime
    {
      get
      {
        return SHI_EarliestPickupDateTime;
      }
    }

    [JsonIgnore]
    public DateTime SHI_LatestPickupTime
    {
      get
      {
        return SHI_LatestPickupDateTime;
      }
    }

    [JsonIgnore]
    public DateTime SHI_EarliestDeliveryTime
    {
      get
      {
        return SHI_EarliestDeliveryDateTime;
      }
    }

    [JsonIgnore]
    public DateTime SHI_LatestDeliveryTime
    {
      get
      {
        return SHI_LatestDeliveryDateTime;
      }
    }

    /// <summary>
    /// Despite the name, returns the full stored date-time, not its Date part.
    /// </summary>
    [JsonIgnore]
    public DateTime SHI_EarliestPickupDate
    {
      get
      {
        return SHI_EarliestPickupDateTime;
      }
    }

    [JsonIgnore]
    public DateTime SHI_LatestPickupDate
    {
      get
      {
        return SHI_LatestPickupDateTime;
      }
    }

    [JsonIgnore]
    public DateTime SHI_EarliestDeliveryDate
    {
      get
      {
        return SHI_EarliestDeliveryDateTime;
      }
    }

    [JsonIgnore]
    public DateTime SHI_LatestDeliveryDate
    {
      get
      {
        return SHI_LatestDeliveryDateTime;
      }
    }

    private DateTime? _latestTimeNextStatus;

    [JsonIgnore]
    public DateTime? LatestTimeNextStatus
    {
      get
      {
        return _latestTimeNextStatus;
      }
      // Setting a new value also recomputes MinutesUntilNextStatus, so the two stay in step.
      set
      {
        if (_latestTimeNextStatus != value)
        {
          _latestTimeNextStatus = value;
          OnPropertyChanged("LatestTimeNextStatus");
          CalculateMinutesUntilNextStatus();
        }
      }
    }

    private DateTime? _latestTimeNextStatusSorting;

    [JsonIgnore]
    public DateTime? LatestTimeNextStatusSorting
    {
      get
      {
        return _latestTimeNextStatusSorting;
      }
      set
      {
        if (_latestTimeNextStatusSorting != value)
        {
          _latestTimeNextStatusSorting = value;
          OnPropertyChanged("LatestTimeNextStatusSorting");
        }
      }
    }

    /// <summary>
    /// Once the status information has DSI_Pickup set, the next deadline is the latest delivery
    /// time; before that it is the latest pickup time. The sorting value is copied from the key
    /// SetTimes prepared, so SetTimes must have run for the current latest times first.
    /// </summary>
    private void SetLatestTimeNextStatus()
    {
      try
      {
        if (DSI_Pickup)
        {
          LatestTimeNextStatus = SHI_LatestDeliveryDateTime;
          LatestTimeNextStatusSorting = SHI_LatestDeliveryDateTimeSorting;
        }
        else
        {
          LatestTimeNextStatus = SHI_LatestPickupDateTime;
          LatestTimeNextStatusSorting = SHI_LatestPickupDateTimeSorting;
        }
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private TTY_TimeType _TTY_Id_LatestTimeNextStatus;

    [JsonIgnore]
    public TTY_TimeType TTY_Id_LatestTimeNextStatus
    {
      get
      {
        return _TTY_Id_LatestTimeNextStatus;
      }
      set
      {
        if (_TTY_Id_LatestTimeNextStatus != value)
        {
          _TTY_Id_LatestTimeNextStatus = value;
          OnPropertyChanged("TTY_Id_LatestTimeNextStatus");
        }
      }
    }

    /// <summary>
    /// Mirrors SetLatestTimeNextStatus for the time type, which LatestTimeNextStatusFontStyle
    /// reads.
    /// </summary>
    private void SetLatestTimeNextStatusManualEdit()
    {
      try
      {
        if (DSI_Pickup)
          TTY_Id_LatestTimeNextStatus = SHI_TTY_Id_LatestDeliveryTime;
        else
          TTY_Id_LatestTimeNextStatus = SHI_TTY_Id_LatestPickupTime;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private int? _minutesUntilNextStatus;

    [JsonIgnore]
    public int? MinutesUntilNextStatus
    {
      get
      {
        return _minutesUntilNextStatus;
      }
      set
      {
        if (_minutesUntilNextStatus != value)
        {
          _minutesUntilNextStatus = value;
          OnPropertyChanged("MinutesUntilNextStatus");
        }
      }
    }

    /// <summary>
    /// Whole minutes from Time.Now to LatestTimeNextStatus; the int cast truncates toward zero, so
    /// 90.8 minutes left gives 90 and 30 seconds overdue gives 0, while later overdue values turn
    /// negative.
    /// </summary>
    private void CalculateMinutesUntilNextStatus()
    {
      try
      {
        if (LatestTimeNextStatus.HasValue)
          MinutesUntilNextStatus = (int)LatestTimeNextStatus.Value.Subtract(Time.Now).TotalMinutes;
        else
          MinutesUntilNextStatus = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private int? _minutesUntilPickupTime;

    [JsonIgnore]
    public int? MinutesUntilPickupTime
    {
      get
      {
        return _minutesUntilPickupTime;
      }
      set
      {
        if (_minutesUntilPickupTime != value)
        {
          _minutesUntilPickupTime = value;
          OnPropertyChanged("MinutesUntilPickupTime");
        }
      }
    }

    /// <summary>
    /// Same arithmetic against SHI_EarliestPickupDateTime, a non-nullable DateTime, so the result
    /// is never null. A ThreadAbortException is swallowed without logging; any other exception is
    /// logged.
    /// </summary>
    private void CalculateMinutesUntilPickupTime()
    {
      try
      {
        MinutesUntilPickupTime = (int)SHI_EarliestPickupDateTime.Subtract(Time.Now).TotalMinutes;
      }
      catch (System.Threading.ThreadAbortException)
      {
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }
    private OpeningHours _openingHoursFrom;

    [JsonIgnore]
    public OpeningHours OpeningHoursFrom
    {
      get
      {
        return _openingHoursFrom;
      }
      set
      {
        if (_openingHoursFrom != value)
        {
          _openingHoursFrom = value;
          OnPropertyChanged("OpeningHoursFrom");
        }
      }
    }

    /// <summary>
    /// Needs AddressFrom, so it runs after SetAddessFrom; opening hours are taken for the latest
    /// pickup date-time. It is private and called only from the constructor, so later address or
    /// time changes leave OpeningHoursFrom as first computed.
    /// </summary>
    private void SetOpeningHoursFrom()
    {
      try
      {
        if (AddressFrom?.Customer == null)
          OpeningHoursFrom = null;
        else
          OpeningHoursFrom = AddressFrom.Customer.GetOpeningHours(SHI_LatestPickupDateTime);
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private OpeningHours _openingHoursTo;

    [JsonIgnore]
    public OpeningHours OpeningHoursTo
    {
      get
      {
        return _openingHoursTo;
      }
      set
      {
        if (_openingHoursTo != value)
        {
          _openingHoursTo = value;
          OnPropertyChanged("OpeningHoursTo");
        }
      }
    }

    /// <summary>
    /// Same for the receiving customer, using the latest delivery date-time; also called only from
    /// the constructor.
    /// </summary>
    private void SetOpeningHoursTo()
    {
      try
      {
        if (AddressTo?.Customer == null)
          OpeningHoursTo = null;
        else
          OpeningHoursTo = AddressTo.Customer.GetOpeningHours(SHI_LatestDeliveryDateTime);
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    private Color _dateBackground;

    [JsonIgnore]
    public Color DateBackground
    {
      get
      {
        return _dateBackground;
      }
      set
      {
        if (_dateBackground != value)
        {
          _dateBackground = value;
          OnPropertyChanged("DateBackground");
        }
      }
    }

    /// <summary>
    /// Colour comes from the static DeliveryViewModel.GetDateColor for ShipmentOrOrderDate, with
    /// the parent's dispatch view model passed along.
    /// </summary>
    private void SetDateBackground()
    {
      try
      {
        DateBackground = DeliveryViewModel.GetDateColor(ShipmentOrOrderDate, _parent.DispatchViewModel);
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    [JsonIgnore]
    public List<ShipmentAssignmentViewModel> ShipmentAssignments
    {
      get
      {
        return _shipmentAssignments;
      }
      set
      {
        if (_shipmentAssignments != value)
        {
          _shipmentAssignments = value;
          OnPropertyChanged("ShipmentAssignments");
        }
      }
    }

    private string _receiverName;
    /// <summary>
    /// Serialized and filled from AddressTo's first address line, by SetAddressTo and again at the
    /// end of UpdateData.
    /// </summary>
    public string ReceiverName
    {
      get
      {
        return _receiverName;
      }
      set
      {
        if (_receiverName != value)
        {
          _receiverName = value;
          OnPropertyChanged("ReceiverName");
        }
      }
    }

    private int _receiverId;

    /// <summary>
    /// Set only by UpdateData from AddressTo, and 0 when it is missing; until the first UpdateData
    /// it keeps its default of 0, as does SenderId.
    /// </summary>
    [JsonIgnore]
    public int ReceiverId
    {
      get 
      {
        return _receiverId;
      }
      set
      {
        if (_receiverId != value)
        {
          _receiverId = value;
          OnPropertyChanged("ReceiverId");
        }
      }
    }

    private int _senderId;

    [JsonIgnore]
    public int SenderId
    {
      get
      {
        return _senderId;
      }
      set
      {
        if (_senderId != value)
        {
          _senderId = value;
          OnPropertyChanged("SenderId");
        }
      }
    }

    /// <summary>
    /// Record-backed columns follow one pattern: write to _model only on a real change, notify,
    /// rerun any lookup that depends on the value, then set DataChanged. OFF_Id re-resolves only
    /// Office; the other lookups keyed by OFF_Id (statuses, type, region, trail) are not refreshed
    /// by this setter.
    /// </summary>
    public int OFF_Id
    {
      get
      {
        return _model.OFF_Id;
      }
      set
      {
        if (_model.OFF_Id != value)
        {
          _model.OFF_Id = value;
          OnPropertyChanged("OFF_Id");
          SetOffice();
          DataChanged = true;
        }
      }
    }

    public int SHI_Id
    {
      get
      {
        return _model.SHI_Id;
      }
      set
      {
        if (_model.SHI_Id != value)
        {
          _model.SHI_Id = value;
          OnPropertyChanged("SHI_Id");
          DataChanged = true;
        }
      }
    }

    public int SHI_DEL_Id
    {
      get
      {
        return _model.SHI_DEL_Id;
      }
      set
      {
        if (_model.SHI_DEL_Id != value)
        {
          _model.SHI_DEL_Id = value;
          OnPropertyChanged("SHI_DEL_Id");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// A change re-derives the consignment type and its name.
    /// </summary>
    public int SHI_DEL_Id_Consignment
    {
      get
      {
        return _model.SHI_DEL_Id_Consignment;
      }
      set
      {
        if (_model.SHI_DEL_Id_Consignment != value)
        {
          _model.SHI_DEL_Id_Consignment = value;
          OnPropertyChanged("SHI_DEL_Id_Consignment");
          SetShipmentConsignmentType();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Stored as int on the record and exposed as the enum; the change check compares the int
    /// values.
    /// </summary>
    public DMS_DriverMessageStatus SHI_DMS_Id
    {
      get
      {
        return (DMS_DriverMessageStatus)_model.SHI_DMS_Id;
      }
      set
      {
        if (_model.SHI_DMS_Id != (int)value)
        {
          _model.SHI_DMS_Id = (int)value;
          OnPropertyChanged("SHI_DMS_Id");
          SetDriverMessageStatus();
          DataChanged = true;
        }
      }
    }

    public int SHI_SSS_Id
    {
      get
      {
        return _model.SHI_SSS_Id;
      }
      set
      {
        if (_model.SHI_SSS_Id != value)
        {
          _model.SHI_SSS_Id = value;
          OnPropertyChanged("SHI_SSS_Id");
          SetShipmentSyncStatus();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// A status change cascades in order: resolve Status, refresh the status information, then
    /// recompute the next-status deadline and its time type, which both read DSI_Pickup from the
    /// information just refreshed. Moving the last two calls above SetDeliveryStatusInformation
    /// would compute them from the old status.
    /// </summary>
    public int SHI_STS_Id
    {
      get
      {
        return _model.SHI_STS_Id;
      }
      set
      {
        if (_model.SHI_STS_Id != value)
        {
          _model.SHI_STS_Id = value;
          OnPropertyChanged("SHI_STS_Id");
          SetStatus();
          SetDeliveryStatusInformation();
          SetLatestTimeNextStatus();
          SetLatestTimeNextStatusManualEdit();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Stored as int on the record; a change reruns SetShipmentType so the type object and its
    /// texts follow.
    /// </summary>
    public STY_ShipmentType SHI_STY_Id
    {
      get
      {
        return (STY_ShipmentType)_model.SHI_STY_Id;
      }
      set
      {
        if (_model.SHI_STY_Id != (int)value)
        {
          _model.SHI_STY_Id = (int)value;
          OnPropertyChanged("SHI_STY_Id");
          SetShipmentType();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// A change re-resolves AddressFrom and its back-reference; ReceiverName and SenderId are not
    /// touched here.
    /// </summary>
    public int SHI_ADR_Id_From
    {
      get
      {
        return _model.SHI_ADR_Id_From;
      }
      set
      {
        if (_model.SHI_ADR_Id_From != value)
        {
          _model.SHI_ADR_Id_From = value;
          OnPropertyChanged("SHI_ADR_Id_From");
          SetAddessFrom();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// A change re-resolves AddressTo and copies the new first line into ReceiverName when the
    /// address is found.
    /// </summary>
    public int SHI_ADR_Id_To
    {
      get
      {
        return _model.SHI_ADR_Id_To;
      }
      set
      {
        if (_model.SHI_ADR_Id_To != value)
        {
          _model.SHI_ADR_Id_To = value;
          OnPropertyChanged("SHI_ADR_Id_To");
          SetAddressTo();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// All four resource lookups are keyed by this office id, so each is re-resolved; their setters
    /// then rerun SetResource as needed. The suggestions use their own office id and are
    /// unaffected.
    /// </summary>
    public int SHI_OFF_Id_Resource
    {
      get
      {
        return _model.SHI_OFF_Id_Resource;
      }
      set
      {
        if (_model.SHI_OFF_Id_Resource != value)
        {
          _model.SHI_OFF_Id_Resource = value;
          OnPropertyChanged("SHI_OFF_Id_Resource");
          SetVehicle();
          SetEmployee();
          SetSubcontractor();
          SetTrailer();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Reruns only SetEmployee, which in turn updates Resource if the employee object changes.
    /// </summary>
    public int SHI_EMP_Id
    {
      get
      {
        return _model.SHI_EMP_Id;
      }
      set
      {
        if (_model.SHI_EMP_Id != value)
        {
          _model.SHI_EMP_Id = value;
          OnPropertyChanged("SHI_EMP_Id");
          SetEmployee();
          DataChanged = true;
        }
      }
    }

    public int SHI_VHC_Id
    {
      get
      {
        return _model.SHI_VHC_Id;
      }
      set
      {
        if (_model.SHI_VHC_Id != value)
        {
          _model.SHI_VHC_Id = value;
          OnPropertyChanged("SHI_VHC_Id");
          SetVehicle();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// The trailer is looked up under SHI_OFF_Id_Resource like the other resources.
    /// </summary>
    public int SHI_VHC_Id_Trailer
    {
      get
      {
        return _model.SHI_VHC_Id_Trailer;
      }
      set
      {
        if (_model.SHI_VHC_Id_Trailer != value)
        {
          _model.SHI_VHC_Id_Trailer = value;
          OnPropertyChanged("SHI_VHC_Id_Trailer");
          SetTrailer();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Stored and copied into ResourceInformation; no lookup depends on it here.
    /// </summary>
    public int SHI_WSE_Id
    {
      get
      {
        return _model.SHI_WSE_Id;
      }
      set
      {
        if (_model.SHI_WSE_Id != value)
        {
          _model.SHI_WSE_Id = value;
          OnPropertyChanged("SHI_WSE_Id");
          DataChanged = true;
        }
      }
    }

    public int SHI_SCO_Id
    {
      get
      {
        return _model.SHI_SCO_Id;
      }
      set
      {
        if (_model.SHI_SCO_Id != value)
        {
          _model.SHI_SCO_Id = value;
          OnPropertyChanged("SHI_SCO_Id");
          SetSubcontractor();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Either half of the route key reruns SetRoute; while only one half is nonzero, Route stays
    /// null.
    /// </summary>
    public int SHI_ROU_OFF_Id
    {
      get
      {
        return _model.SHI_ROU_OFF_Id;
      }
      set
      {
        if (_model.SHI_ROU_OFF_Id != value)
        {
          _model.SHI_ROU_OFF_Id = value;
          OnPropertyChanged("SHI_ROU_OFF_Id");
          SetRoute();
          DataChanged = true;
        }
      }
    }

    public int SHI_ROU_Id
    {
      get
      {
        return _model.SHI_ROU_Id;
      }
      set
      {
        if (_model.SHI_ROU_Id != value)
        {
          _model.SHI_ROU_Id = value;
          OnPropertyChanged("SHI_ROU_Id");
          SetRoute();
          DataChanged = true;
        }
      }
    }

    public int SHI_REG_Id
    {
      get
      {
        return _model.SHI_REG_Id;
      }
      set
      {
        if (_model.SHI_REG_Id != value)
        {
          _model.SHI_REG_Id = value;
          OnPropertyChanged("SHI_REG_Id");
          SetRegion();
          DataChanged = true;
        }
      }
    }

    public int SHI_TRA_Id
    {
      get
      {
        return _model.SHI_TRA_Id;
      }
      set
      {
        if (_model.SHI_TRA_Id != value)
        {
          _model.SHI_TRA_Id = value;
          OnPropertyChanged("SHI_TRA_Id");
          SetTrail();
          DataChanged = true;
        }
      }
    }

    public int SHI_FBO_Id
    {
      get
      {
        return _model.SHI_FBO_Id;
      }
      set
      {
        if (_model.SHI_FBO_Id != value)
        {
          _model.SHI_FBO_Id = value;
          OnPropertyChanged("SHI_FBO_Id");
          SetFerryBooking();
          DataChanged = true;
        }
      }
    }

    private FerryBookingViewModel _ferryBooking;

    /// <summary>
    /// Unlike the other resolved objects, setting FerryBooking also sets DataChanged.
    /// </summary>
    public FerryBookingViewModel FerryBooking
    {
      get
      {
        return _ferryBooking;
      }
      set
      {
        if (_ferryBooking != value)
        {
          _ferryBooking = value;
          OnPropertyChanged("FerryBooking");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Only positive ids are looked up, through the parent's dispatch view model, and the booking
    /// found is told about this shipment through AddShipment; a zero or negative id clears the
    /// booking.
    /// </summary>
    private void SetFerryBooking()
    {
      try
      {
        if (SHI_FBO_Id > 0)
        {
          FerryBooking = _parent.DispatchViewModel.GetFerryBooking(OFF_Id, SHI_FBO_Id);
          FerryBooking?.AddShipment(this);
        }
        else
          FerryBooking = null;
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    /// <summary>
    /// Suggestion ids are excluded from JSON, unlike the assigned resource ids; a change reruns
    /// both suggestion lookups.
    /// </summary>
    [JsonIgnore]
    public int SHI_OFF_Id_Resource_Suggestion
    {
      get
      {
        return _model.SHI_OFF_Id_Resource_Suggestion;
      }
      set
      {
        if (_model.SHI_OFF_Id_Resource_Suggestion != value)
        {
          _model.SHI_OFF_Id_Resource_Suggestion = value;
          OnPropertyChanged("SHI_OFF_Id_Resource_Suggestion");
          SetVehicleSuggestion();
          SetEmployeeSuggestion();
          DataChanged = true;
        }
      }
    }

    [JsonIgnore]
    public int SHI_EMP_Id_Suggestion
    {
      get
      {
        return _model.SHI_EMP_Id_Suggestion;
      }
      set
      {
        if (_model.SHI_EMP_Id_Suggestion != value)
        {
          _model.SHI_EMP_Id_Suggestion = value;
          OnPropertyChanged("SHI_EMP_Id_Suggestion");
          SetEmployeeSuggestion();
          DataChanged = true;
        }
      }
    }

    [JsonIgnore]
    public int SHI_VHC_Id_Suggestion
    {
      get
      {
        return _model.SHI_VHC_Id_Suggestion;
      }
      set
      {
        if (_model.SHI_VHC_Id_Suggestion != value)
        {
          _model.SHI_VHC_Id_Suggestion = value;
          OnPropertyChanged("SHI_VHC_Id_Suggestion");
          SetVehicleSuggestion();
          DataChanged = true;
        }
      }
    }

    public bool SHI_Locked
    {
      get
      {
        return _model.SHI_Locked;
      }
      set
      {
        if (_model.SHI_Locked != value)
        {
          _model.SHI_Locked = value;
          OnPropertyChanged("SHI_Locked");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Read by IsEligibleForRouteOptimization and ShipmentOrDeliveryIsTrashed together with the
    /// delivery's own flag.
    /// </summary>
    public bool SHI_Trashed
    {
      get
      {
        return _model.SHI_Trashed;
      }
      set
      {
        if (_model.SHI_Trashed != value)
        {
          _model.SHI_Trashed = value;
          OnPropertyChanged("SHI_Trashed");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// A change reruns SetProblemCode so ProblemCode follows.
    /// </summary>
    public bool SHI_Problem
    {
      get
      {
        return _model.SHI_Problem;
      }
      set
      {
        if (_model.SHI_Problem != value)
        {
          _model.SHI_Problem = value;
          OnPropertyChanged("SHI_Problem");
          SetProblemCode();
          DataChanged = true;
        }
      }
    }

    public bool SHI_ValidOrder
    {
      get
      {
        return _model.SHI_ValidOrder;
      }
      set
      {
        if (_model.SHI_ValidOrder != value)
        {
          _model.SHI_ValidOrder = value;
          OnPropertyChanged("SHI_ValidOrder");
          DataChanged = true;
        }
      }
    }

    public bool SHI_LatePickupCleared
    {
      get
      {
        return _model.SHI_LatePickupCleared;
      }
      set
      {
        if (_model.SHI_LatePickupCleared != value)
        {
          _model.SHI_LatePickupCleared = value;
          OnPropertyChanged("SHI_LatePickupCleared");
          DataChanged = true;
        }
      }
    }

    public bool SHI_LateDeliveryCleared
    {
      get
      {
        return _model.SHI_LateDeliveryCleared;
      }
      set
      {
        if (_model.SHI_LateDeliveryCleared != value)
        {
          _model.SHI_LateDeliveryCleared = value;
          OnPropertyChanged("SHI_LateDeliveryCleared");
          DataChanged = true;
        }
      }
    }

    public int SHI_Order
    {
      get
      {
        return _model.SHI_Order;
      }
      set
      {
        if (_model.SHI_Order != value)
        {
          _model.SHI_Order = value;
          OnPropertyChanged("SHI_Order");
          DataChanged = true;
        }
      }
    }

    public int SHI_ShipmentTypeIndex
    {
      get
      {
        return _model.SHI_ShipmentTypeIndex;
      }
      set
      {
        if (_model.SHI_ShipmentTypeIndex != value)
        {
          _model.SHI_ShipmentTypeIndex = value;
          OnPropertyChanged("SHI_ShipmentTypeIndex");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Also raises AddressIndexAuto, whose value may switch between the two indexes.
    /// </summary>
    public int? SHI_AddressIndexFrom
    {
      get
      {
        return _model.SHI_AddressIndexFrom;
      }
      set
      {
        if (_model.SHI_AddressIndexFrom != value)
        {
          _model.SHI_AddressIndexFrom = value;
          OnPropertyChanged("SHI_AddressIndexFrom");
          OnPropertyChanged("AddressIndexAuto");
          DataChanged = true;
        }
      }
    }

    public int? SHI_AddressIndexTo
    {
      get
      {
        return _model.SHI_AddressIndexTo;
      }
      set
      {
        if (_model.SHI_AddressIndexTo != value)
        {
          _model.SHI_AddressIndexTo = value;
          OnPropertyChanged("SHI_AddressIndexTo");
          OnPropertyChanged("AddressIndexAuto");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Uses the destination index once any of DSI_Pickup, DSI_Delivery, DSI_DeliveryStarted or
    /// DSI_PickupStarted is set, and the origin index before that. It is notified when either index
    /// changes, not when the status changes.
    /// </summary>
    [JsonIgnore]
    public int? AddressIndexAuto
    {
      get
      {
        return (DSI_Pickup || DSI_Delivery || DSI_DeliveryStarted || DSI_PickupStarted) ? SHI_AddressIndexTo : SHI_AddressIndexFrom;
      }
    }

    /// <summary>
    /// Suggested indexes change without setting DataChanged, unlike the assigned indexes above.
    /// </summary>
    [JsonIgnore]
    public int? SHI_AddressIndexFrom_Suggestion
    {
      get
      {
        return _model.SHI_AddressIndexFrom_Suggestion;
      }
      set
      {
        if (_model.SHI_AddressIndexFrom_Suggestion != value)
        {
          _model.SHI_AddressIndexFrom_Suggestion = value;
          OnPropertyChanged("SHI_AddressIndexFrom_Suggestion");
        }
      }
    }

    [JsonIgnore]
    public int? SHI_AddressIndexTo_Suggestion
    {
      get
      {
        return _model.SHI_AddressIndexTo_Suggestion;
      }
      set
      {
        if (_model.SHI_AddressIndexTo_Suggestion != value)
        {
          _model.SHI_AddressIndexTo_Suggestion = value;
          OnPropertyChanged("SHI_AddressIndexTo_Suggestion");
        }
      }
    }

    /// <summary>
    /// The getter hides the value as null when the delivery does not show prices; the setter stores
    /// null as 0. Setting null while the record holds 0 still counts as a change here, because null
    /// compares unequal to 0, unlike the income and cost setters below, which compare against
    /// value.GetValueOrDefault().
    /// </summary>
    public decimal? SHI_SharingFactor
    {
      get
      {
        if (!Delivery.ShowPrices)
          return null;
        return _model.SHI_SharingFactor;
      }
      set
      {
        if (_model.SHI_SharingFactor != value)
        {
          _model.SHI_SharingFactor = value ?? 0;
          OnPropertyChanged("SHI_SharingFactor");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// A change recolours the date background through OrderDateChanged, since ShipmentOrOrderDate
    /// depends on it.
    /// </summary>
    public DateTime? SHI_ShipmentDate
    {
      get
      {
        return _model.SHI_ShipmentDate;
      }
      set
      {
        if (_model.SHI_ShipmentDate != value)
        {
          _model.SHI_ShipmentDate = value;
          OnPropertyChanged("SHI_ShipmentDate");
          OrderDateChanged();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Besides its own name, notifies the date and time views derived from it, then refreshes the
    /// next-status deadline, the display times and the minutes until pickup.
    /// </summary>
    public DateTime SHI_EarliestPickupDateTime
    {
      get
      {
        return _model.SHI_EarliestPickupDateTime;
      }
      set
      {
        if (_model.SHI_EarliestPickupDateTime != value)
        {
          _model.SHI_EarliestPickupDateTime = value;
          OnPropertyChanged("SHI_EarliestPickupDateTime");
          OnPropertyChanged("EarliestPickupDate");
          OnPropertyChanged("EarliestPickupTime");
          SetLatestTimeNextStatus();
          SetTimes();
          CalculateMinutesUntilPickupTime();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// SetTimes runs before SetLatestTimeNextStatus here, so the deadline picks up the sorting key
    /// just recomputed for the new latest pickup.
    /// </summary>
    public DateTime SHI_LatestPickupDateTime
    {
      get
      {
        return _model.SHI_LatestPickupDateTime;
      }
      set
      {
        if (_model.SHI_LatestPickupDateTime != value)
        {
          _model.SHI_LatestPickupDateTime = value;
          OnPropertyChanged("SHI_LatestPickupDateTime");
          OnPropertyChanged("LatestPickupDate");
          OnPropertyChanged("LatestPickupTime");
          SetTimes();
          SetLatestTimeNextStatus();
          CalculateMinutesUntilPickupTime();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Refreshes the deadline, display times and the minutes until pickup, the last of which reads
    /// only the earliest pickup time.
    /// </summary>
    public DateTime SHI_EarliestDeliveryDateTime
    {
      get
      {
        return _model.SHI_EarliestDeliveryDateTime;
      }
      set
      {
        if (_model.SHI_EarliestDeliveryDateTime != value)
        {
          _model.SHI_EarliestDeliveryDateTime = value;
          OnPropertyChanged("SHI_EarliestDeliveryDateTime");
          OnPropertyChanged("EarliestDeliveryDate");
          OnPropertyChanged("EarliestDeliveryTime");
          SetLatestTimeNextStatus();
          SetTimes();
          CalculateMinutesUntilPickupTime();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Same order as the latest pickup setter: sorting key first, then the deadline that copies it.
    /// </summary>
    public DateTime SHI_LatestDeliveryDateTime
    {
      get
      {
        return _model.SHI_LatestDeliveryDateTime;
      }
      set
      {
        if (_model.SHI_LatestDeliveryDateTime != value)
        {
          _model.SHI_LatestDeliveryDateTime = value;
          OnPropertyChanged("SHI_LatestDeliveryDateTime");
          OnPropertyChanged("LatestDeliveryDate");
          OnPropertyChanged("LatestDeliveryTime");
          SetTimes();
          SetLatestTimeNextStatus();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Sorting keys computed by SetTimes; kept only in this view model, not on the record, and
    /// excluded from JSON.
    /// </summary>
    private DateTime _SHI_LatestPickupDateTimeSorting;

    [JsonIgnore]
    public DateTime SHI_LatestPickupDateTimeSorting
    {
      get
      {
        return _SHI_LatestPickupDateTimeSorting;
      }
      set
      {
        if (_SHI_LatestPickupDateTimeSorting != value)
        {
          _SHI_LatestPickupDateTimeSorting = value;
          OnPropertyChanged("SHI_LatestPickupDateTimeSorting");
        }
      }
    }

    private DateTime _SHI_LatestDeliveryDateTimeSorting;

    [JsonIgnore]
    public DateTime SHI_LatestDeliveryDateTimeSorting
    {
      get
      {
        return _SHI_LatestDeliveryDateTimeSorting;
      }
      set
      {
        if (_SHI_LatestDeliveryDateTimeSorting != value)
        {
          _SHI_LatestDeliveryDateTimeSorting = value;
          OnPropertyChanged("SHI_LatestDeliveryDateTimeSorting");
        }
      }
    }

    /// <summary>
    /// The date type columns are only stored and copied; apart from the two pickup-date font
    /// styles, nothing in this class derives a value from them.
    /// </summary>
    public TTY_TimeType SHI_TTY_Id_EarliestPickupDate
    {
      get
      {
        return _model.SHI_TTY_Id_EarliestPickupDate;
      }
      set
      {
        if (_model.SHI_TTY_Id_EarliestPickupDate != value)
        {
          _model.SHI_TTY_Id_EarliestPickupDate = value;
          OnPropertyChanged("SHI_TTY_Id_EarliestPickupDate");
          DataChanged = true;
        }
      }
    }

    public TTY_TimeType SHI_TTY_Id_LatestPickupDate
    {
      get
      {
        return _model.SHI_TTY_Id_LatestPickupDate;
      }
      set
      {
        if (_model.SHI_TTY_Id_LatestPickupDate != value)
        {
          _model.SHI_TTY_Id_LatestPickupDate = value;
          OnPropertyChanged("SHI_TTY_Id_LatestPickupDate");
          DataChanged = true;
        }
      }
    }

    public TTY_TimeType SHI_TTY_Id_EarliestDeliveryDate
    {
      get
      {
        return _model.SHI_TTY_Id_EarliestDeliveryDate;
      }
      set
      {
        if (_model.SHI_TTY_Id_EarliestDeliveryDate != value)
        {
          _model.SHI_TTY_Id_EarliestDeliveryDate = value;
          OnPropertyChanged("SHI_TTY_Id_EarliestDeliveryDate");
          DataChanged = true;
        }
      }
    }

    public TTY_TimeType SHI_TTY_Id_LatestDeliveryDate
    {
      get
      {
        return _model.SHI_TTY_Id_LatestDeliveryDate;
      }
      set
      {
        if (_model.SHI_TTY_Id_LatestDeliveryDate != value)
        {
          _model.SHI_TTY_Id_LatestDeliveryDate = value;
          OnPropertyChanged("SHI_TTY_Id_LatestDeliveryDate");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Time types decide whether a display time is null and how its sorting key is rounded, so each
    /// time type setter reruns SetTimes.
    /// </summary>
    public TTY_TimeType SHI_TTY_Id_EarliestPickupTime
    {
      get
      {
        return _model.SHI_TTY_Id_EarliestPickupTime;
      }
      set
      {
        if (_model.SHI_TTY_Id_EarliestPickupTime != value)
        {
          _model.SHI_TTY_Id_EarliestPickupTime = value;
          OnPropertyChanged("SHI_TTY_Id_EarliestPickupTime");
          SetTimes();
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// The latest time types also rerun SetLatestTimeNextStatus, since the sorting key they change
    /// feeds it; TTY_Id_LatestTimeNextStatus is not recomputed here.
    /// </summary>
    public TTY_TimeType SHI_TTY_Id_LatestPickupTime
    {
      get
      {
        return _model.SHI_TTY_Id_LatestPickupTime;
      }
      set
      {
        if (_model.SHI_TTY_Id_LatestPickupTime != value)
        {
          _model.SHI_TTY_Id_LatestPickupTime = value;
          OnPropertyChanged("SHI_TTY_Id_LatestPickupTime");
          SetTimes();
          SetLatestTimeNextStatus();
          DataChanged = true;
        }
      }
    }

    public TTY_TimeType SHI_TTY_Id_EarliestDeliveryTime
    {
      get
      {
        return _model.SHI_TTY_Id_EarliestDeliveryTime;
      }
      set
      {
        if (_model.SHI_TTY_Id_EarliestDeliveryTime != value)
        {
          _model.SHI_TTY_Id_EarliestDeliveryTime = value;
          OnPropertyChanged("SHI_TTY_Id_EarliestDeliveryTime");
          SetTimes();
          DataChanged = true;
        }
      }
    }

    public TTY_TimeType SHI_TTY_Id_LatestDeliveryTime
    {
      get
      {
        return _model.SHI_TTY_Id_LatestDeliveryTime;
      }
      set
      {
        if (_model.SHI_TTY_Id_LatestDeliveryTime != value)
        {
          _model.SHI_TTY_Id_LatestDeliveryTime = value;
          OnPropertyChanged("SHI_TTY_Id_LatestDeliveryTime");
          SetTimes();
          SetLatestTimeNextStatus();
          DataChanged = true;
        }
      }
    }

    public DateTime? SHI_EstimatedPickupTime
    {
      get
      {
        return _model.SHI_EstimatedPickupTime;
      }
      set
      {
        if (_model.SHI_EstimatedPickupTime != value)
        {
          _model.SHI_EstimatedPickupTime = value;
          OnPropertyChanged("SHI_EstimatedPickupTime");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Prefers the automatic estimate and falls back to the stored estimate; null when both are
    /// null.
    /// </summary>
    [JsonIgnore]
    public DateTime? AutomaticOrEstimatedDeliveryTime
    {
      get
      {
        return SHI_AutomaticEstimatedDeliveryTime != null ? SHI_AutomaticEstimatedDeliveryTime : SHI_EstimatedDeliveryTime;
      }
    }

    [JsonIgnore]
    public DateTime? AutomaticOrEstimatedPickupTime
    {
      get
      {
        return SHI_AutomaticEstimatedPickupTime != null ? SHI_AutomaticEstimatedPickupTime : SHI_EstimatedPickupTime;
      }
    }

    /// <summary>
    /// ETAHasNotBeenManuallyCalculated reads only this column.
    /// </summary>
    public DateTime? SHI_EstimatedDeliveryTime
    {
      get
      {
        return _model.SHI_EstimatedDeliveryTime;
      }
      set
      {
        if (_model.SHI_EstimatedDeliveryTime != value)
        {
          _model.SHI_EstimatedDeliveryTime = value;
          OnPropertyChanged("SHI_EstimatedDeliveryTime");
          DataChanged = true;
        }
      }
    }

    public DateTime? SHI_AutomaticEstimatedPickupTime
    {
      get
      {
        return _model.SHI_AutomaticEstimatedPickupTime;
      }
      set
      {
        if (_model.SHI_AutomaticEstimatedPickupTime != value)
        {
          _model.SHI_AutomaticEstimatedPickupTime = value;
          OnPropertyChanged("SHI_AutomaticEstimatedPickupTime");
          DataChanged = true;
        }
      }
    }

    public DateTime? SHI_AutomaticEstimatedDeliveryTime
    {
      get
      {
        return _model.SHI_AutomaticEstimatedDeliveryTime;
      }
      set
      {
        if (_model.SHI_AutomaticEstimatedDeliveryTime != value)
        {
          _model.SHI_AutomaticEstimatedDeliveryTime = value;
          OnPropertyChanged("SHI_AutomaticEstimatedDeliveryTime");
          DataChanged = true;
        }
      }
    }

    public DateTime? SHI_EstimatedPickupTime_Suggestion
    {
      get
      {
        return _model.SHI_EstimatedPickupTime_Suggestion;
      }
      set
      {
        if (_model.SHI_EstimatedPickupTime_Suggestion != value)
        {
          _model.SHI_EstimatedPickupTime_Suggestion = value;
          OnPropertyChanged("SHI_EstimatedPickupTime_Suggestion");
          DataChanged = true;
        }
      }
    }

    public DateTime? SHI_EstimatedDeliveryTime_Suggestion
    {
      get
      {
        return _model.SHI_EstimatedDeliveryTime_Suggestion;
      }
      set
      {
        if (_model.SHI_EstimatedDeliveryTime_Suggestion != value)
        {
          _model.SHI_EstimatedDeliveryTime_Suggestion = value;
          OnPropertyChanged("SHI_EstimatedDeliveryTime_Suggestion");
          DataChanged = true;
        }
      }
    }

    public DateTime? SHI_LogPickupTime
    {
      get
      {
        return _model.SHI_LogPickupTime;
      }
      set
      {
        if (_model.SHI_LogPickupTime != value)
        {
          _model.SHI_LogPickupTime = value;
          OnPropertyChanged("SHI_LogPickupTime");
          DataChanged = true;
        }
      }
    }

    public DateTime? SHI_LogDeliveryTime
    {
      get
      {
        return _model.SHI_LogDeliveryTime;
      }
      set
      {
        if (_model.SHI_LogDeliveryTime != value)
        {
          _model.SHI_LogDeliveryTime = value;
          OnPropertyChanged("SHI_LogDeliveryTime");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_TimeMinutes
    {
      get
      {
        return _model.SHI_TimeMinutes;
      }
      set
      {
        if (_model.SHI_TimeMinutes != value)
        {
          _model.SHI_TimeMinutes = value;
          OnPropertyChanged("SHI_TimeMinutes");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_DistanceKM
    {
      get
      {
        return _model.SHI_DistanceKM;
      }
      set
      {
        if (_model.SHI_DistanceKM != value)
        {
          _model.SHI_DistanceKM = value;
          OnPropertyChanged("SHI_DistanceKM");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Also raises Distance and DistanceAuto, which are computed from this column.
    /// </summary>
    public decimal? SHI_CalculatedDistanceKM
    {
      get
      {
        return _model.SHI_CalculatedDistanceKM;
      }
      set
      {
        if (_model.SHI_CalculatedDistanceKM != value)
        {
          _model.SHI_CalculatedDistanceKM = value;
          OnPropertyChanged("SHI_CalculatedDistanceKM");
          OnPropertyChanged("Distance");
          OnPropertyChanged("DistanceAuto");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_DrivingTimeMinutes
    {
      get
      {
        return _model.SHI_DrivingTimeMinutes;
      }
      set
      {
        if (_model.SHI_DrivingTimeMinutes != value)
        {
          _model.SHI_DrivingTimeMinutes = value;
          OnPropertyChanged("SHI_DrivingTimeMinutes");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_CalculatedDrivingTimeMinutes
    {
      get
      {
        return _model.SHI_CalculatedDrivingTimeMinutes;
      }
      set
      {
        if (_model.SHI_CalculatedDrivingTimeMinutes != value)
        {
          _model.SHI_CalculatedDrivingTimeMinutes = value;
          OnPropertyChanged("SHI_CalculatedDrivingTimeMinutes");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// The getter returns null when the delivery does not show prices, so the totals below then
    /// count it as 0. The setter treats null as 0, so writing null over a stored 0 is not a change
    /// and sets no DataChanged.
    /// </summary>
    public decimal? SHI_Income
    {
      get
      {
        if (!Delivery.ShowPrices)
          return null;
        return _model.SHI_Income;
      }
      set
      {
        if (_model.SHI_Income != value.GetValueOrDefault())
        {
          _model.SHI_Income = value ?? 0;
          OnPropertyChanged("SHI_Income");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_IndirectIncome
    {
      get
      {
        if (!Delivery.ShowPrices)
          return null;
        return _model.SHI_IndirectIncome;
      }
      set
      {
        if (_model.SHI_IndirectIncome != value.GetValueOrDefault())
        {
          _model.SHI_IndirectIncome = value ?? 0;
          OnPropertyChanged("SHI_IndirectIncome");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_InternalIndirectIncome
    {
      get
      {
        if (!Delivery.ShowPrices)
          return null;
        return _model.SHI_InternalIndirectIncome;
      }
      set
      {
        if (_model.SHI_InternalIndirectIncome != value.GetValueOrDefault())
        {
          _model.SHI_InternalIndirectIncome = value ?? 0;
          OnPropertyChanged("SHI_InternalIndirectIncome");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Same hiding and null handling as the income columns; applied only through
    /// SetShipmentCostData, which also raises the derived totals.
    /// </summary>
    public decimal? SHI_Cost
    {
      get
      {
        if (!Delivery.ShowPrices)
          return null;
        return _model.SHI_Cost;
      }
      set
      {
        if (_model.SHI_Cost != value.GetValueOrDefault())
        {
          _model.SHI_Cost = value ?? 0;
          OnPropertyChanged("SHI_Cost");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_IndirectCost
    {
      get
      {
        if (!Delivery.ShowPrices)
          return null;
        return _model.SHI_IndirectCost;
      }
      set
      {
        if (_model.SHI_IndirectCost != value.GetValueOrDefault())
        {
          _model.SHI_IndirectCost = value ?? 0;
          OnPropertyChanged("SHI_IndirectCost");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_InternalIndirectCost
    {
      get
      {
        if (!Delivery.ShowPrices)
          return null;
        return _model.SHI_InternalIndirectCost;
      }
      set
      {
        if (_model.SHI_InternalIndirectCost != value.GetValueOrDefault())
        {
          _model.SHI_InternalIndirectCost = value ?? 0;
          OnPropertyChanged("SHI_InternalIndirectCost");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_ResourceValue
    {
      get
      {
        if (!Delivery.ShowPrices)
          return null;
        return _model.SHI_ResourceValue;
      }
      set
      {
        if (_model.SHI_ResourceValue != value.GetValueOrDefault())
        {
          _model.SHI_ResourceValue = value ?? 0;
          OnPropertyChanged("SHI_ResourceValue");
          DataChanged = true;
        }
      }
    }

    public decimal? SHI_InternalIndirectResourceValue
    {
      get
      {
        if (!Delivery.ShowPrices)
          return null;
        return _model.SHI_InternalIndirectResourceValue;
      }
      set
      {
        if (_model.SHI_InternalIndirectResourceValue != value.GetValueOrDefault())
        {
          _model.SHI_InternalIndirectResourceValue = value ?? 0;
          OnPropertyChanged("SHI_InternalIndirectResourceValue");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// UpdateData only moves this forward; a direct set writes whatever value is given.
    /// </summary>
    public DateTime SHI_Changed
    {
      get
      {
        return _model.SHI_Changed;
      }
      set
      {
        if (_model.SHI_Changed != value)
        {
          _model.SHI_Changed = value;
          OnPropertyChanged("SHI_Changed");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// One-byte update counters; each Set...Data method below compares an incoming counter with the
    /// held one through DispatchViewModel.FirstLaterThanSecond before applying its block of fields.
    /// </summary>
    public byte SHI_ShipmentUpdateCounter
    {
      get
      {
        return _model.SHI_ShipmentUpdateCounter;
      }
      set
      {
        if (_model.SHI_ShipmentUpdateCounter != value)
        {
          _model.SHI_ShipmentUpdateCounter = value;
          OnPropertyChanged("SHI_ShipmentUpdateCounter");
          DataChanged = true;
        }
      }
    }

    public byte SHI_ShipmentCostUpdateCounter
    {
      get
      {
        return _model.SHI_ShipmentCostUpdateCounter;
      }
      set
      {
        if (_model.SHI_ShipmentCostUpdateCounter != value)
        {
          _model.SHI_ShipmentCostUpdateCounter = value;
          OnPropertyChanged("SHI_ShipmentCostUpdateCounter");
          DataChanged = true;
        }
      }
    }

    public byte SHI_ResourceSuggestionUpdateCounter
    {
      get
      {
        return _model.SHI_ResourceSuggestionUpdateCounter;
      }
      set
      {
        if (_model.SHI_ResourceSuggestionUpdateCounter != value)
        {
          _model.SHI_ResourceSuggestionUpdateCounter = value;
          OnPropertyChanged("SHI_ResourceSuggestionUpdateCounter");
          DataChanged = true;
        }
      }
    }

    public byte SHI_SortingAndEstimatedTimesUpdateCounter
    {
      get
      {
        return _model.SHI_SortingAndEstimatedTimesUpdateCounter;
      }
      set
      {
        if (_model.SHI_SortingAndEstimatedTimesUpdateCounter != value)
        {
          _model.SHI_SortingAndEstimatedTimesUpdateCounter = value;
          OnPropertyChanged("SHI_SortingAndEstimatedTimesUpdateCounter");
          DataChanged = true;
        }
      }
    }

    /// <summary>
    /// Derived results read the price getters, so when prices are hidden every term is 0 and so is
    /// the result; for example income 100 and cost 60 give 40. Only SetShipmentCostData raises
    /// notifications for the result values and TotalCost; the income setters raise none for them.
    /// </summary>
    [JsonIgnore]
    public decimal Result
    {
      get
      {
        return SHI_Income.GetValueOrDefault() - SHI_Cost.GetValueOrDefault();
      }
    }

    [JsonIgnore]
    public decimal IndirectResult
    {
      get
      {
        return SHI_IndirectIncome.GetValueOrDefault() - SHI_IndirectCost.GetValueOrDefault();
      }
    }

    [JsonIgnore]
    public decimal InternalIndirectResult
    {
      get
      {
        return SHI_InternalIndirectIncome.GetValueOrDefault() - SHI_InternalIndirectCost.GetValueOrDefault();
      }
    }

    /// <summary>
    /// Sum of the three income columns, each 0 when null or hidden.
    /// </summary>
    [JsonIgnore]
    public decimal TotalIncome
    {
      get
      {
        return SHI_Income.GetValueOrDefault() + SHI_IndirectIncome.GetValueOrDefault() + SHI_InternalIndirectIncome.GetValueOrDefault();
      }
    }

    [JsonIgnore]
    public decimal TotalCost
    {
      get
      {
        return SHI_Cost.GetValueOrDefault() + SHI_IndirectCost.GetValueOrDefault() + SHI_InternalIndirectCost.GetValueOrDefault();
      }
    }

    /// <summary>
    /// Equals TotalIncome minus TotalCost, computed as the sum of the three separate results.
    /// </summary>
    [JsonIgnore]
    public decimal TotalResult
    {
      get
      {
        return Result + IndirectResult + InternalIndirectResult;
      }
    }

    /// <summary>
    /// The shipment's own date, else the delivery's order date.
    /// </summary>
    [JsonIgnore]
    public DateTime ShipmentOrOrderDate
    {
      get
      {
        return SHI_ShipmentDate ?? Delivery.DEL_OrderDate;
      }
    }

    /// <summary>
    /// An Automatic time type gives Normal; every other type, including None, gives DefaultOrParent
    /// so the grid falls back to the default or parent style.
    /// </summary>
    [JsonIgnore]
    public GridFontStyles EarliestPickupDateFontStyle
    {
      get
      {
        if (_model.SHI_TTY_Id_EarliestPickupDate == TTY_TimeType.Automatic)
          return GridFontStyles.Normal;
        return GridFontStyles.DefaultOrParent;
      }
    }

    [JsonIgnore]
    public GridFontStyles LatestPickupDateFontStyle
    {
      get
      {
        if (_model.SHI_TTY_Id_LatestPickupDate == TTY_TimeType.Automatic)
          return GridFontStyles.Normal;
        return GridFontStyles.DefaultOrParent;
      }
    }

    [JsonIgnore]
    public GridFontStyles EarliestDeliveryDateFontStyle
    {
      get
      {
        if (_model.SHI_TTY_Id_EarliestDeliveryTime == TTY_TimeType.Automatic)
          return GridFontStyles.Normal;
        return GridFontStyles.DefaultOrParent;
      }
    }

    [JsonIgnore]
    public GridFontStyles LatestDeliveryDateFontStyle
    {
      get
      {
        if (_model.SHI_TTY_Id_LatestDeliveryTime == TTY_TimeType.Automatic)
          return GridFontStyles.Normal;
        return GridFontStyles.DefaultOrParent;
      }
    }

    [JsonIgnore]
    public GridFontStyles EarliestPickupTimeFontStyle
    {
      get
      {
        if (_model.SHI_TTY_Id_EarliestPickupTime == TTY_TimeType.Automatic)
          return GridFontStyles.Normal;
        return GridFontStyles.DefaultOrParent;
      }
    }

    [JsonIgnore]
    public GridFontStyles LatestPickupTimeFontStyle
    {
      get
      {
        if (_model.SHI_TTY_Id_LatestPickupTime == TTY_TimeType.Automatic)
          return GridFontStyles.Normal;
        return GridFontStyles.DefaultOrParent;
      }
    }

    [JsonIgnore]
    public GridFontStyles EarliestDeliveryTimeFontStyle
    {
      get
      {
        if (_model.SHI_TTY_Id_EarliestDeliveryTime == TTY_TimeType.Automatic)
          return GridFontStyles.Normal;
        return GridFontStyles.DefaultOrParent;
      }
    }

    [JsonIgnore]
    public GridFontStyles LatestDeliveryTimeFontStyle
    {
      get
      {
        if (_model.SHI_TTY_Id_LatestDeliveryTime == TTY_TimeType.Automatic)
          return GridFontStyles.Normal;
        return GridFontStyles.DefaultOrParent;
      }
    }

    /// <summary>
    /// Reads the time type chosen by SetLatestTimeNextStatusManualEdit, so it follows the same
    /// pickup or delivery choice as the deadline.
    /// </summary>
    [JsonIgnore]
    public GridFontStyles LatestTimeNextStatusFontStyle
    {
      get
      {
        if (TTY_Id_LatestTimeNextStatus == TTY_TimeType.Automatic)
          return GridFontStyles.Normal;
        return GridFontStyles.DefaultOrParent;
      }
    }

    /// <summary>
    /// Matches by SAS_Id: existing view models are updated in place and unknown ids get a new view
    /// model appended. View models whose id has left the record are kept, and the list object is
    /// not replaced, so no ShipmentAssignments notification is raised. If the record holds the same
    /// new SAS_Id twice, both get a view model, because the dictionary is built only from the list
    /// as it was before the loop.
    /// </summary>
    private void UpdateShipmentAssignmentsViewModels()
    {
      Dictionary<int, ShipmentAssignmentViewModel> existing = new();

      foreach (var shipmentAssignment in ShipmentAssignments)
        existing[shipmentAssignment.SAS_Id] = shipmentAssignment;

      foreach (var shipmentAssignment in _model.ShipmentAssignments)
      {
        if (existing.TryGetValue(shipmentAssignment.SAS_Id, out var existingShipmentAssignment))
          existingShipmentAssignment.UpdateData(shipmentAssignment);
        else
        {
          var shipmentAssignmentViewModel = new ShipmentAssignmentViewModel(shipmentAssignment);
          ShipmentAssignments.Add(shipmentAssignmentViewModel);
        }
      }
    }

    /// <summary>
    /// Included in JSON explicitly, being a computed property with no setter.
    /// </summary>
    [JsonIncludeAttribute]
    public string Key
    {
      get
      {
        return Util.GetKeyFromId(OFF_Id, SHI_Id);
      }
    }

    /// <summary>
    /// Copies a fresh record into this view model through the property setters, so each changed
    /// field notifies, sets DataChanged and reruns its lookups. Fields covered by update counters
    /// go only through the four Set...Data calls, which skip blocks that are not newer; the rest
    /// are copied unconditionally. Ends by recomputing the minute values and refreshing the
    /// receiver name and the sender and receiver ids from the resolved addresses.
    /// </summary>
    public void UpdateData(Shipment model)
    {
      // Keeps the newest change time; an older incoming record does not roll it back, though the
      // fields below are still copied from it.
      if (model.SHI_Changed > SHI_Changed)
        SHI_Changed = model.SHI_Changed;
      OFF_Id = model.OFF_Id;
      SHI_Id = model.SHI_Id;
      SHI_DEL_Id = model.SHI_DEL_Id;
      SHI_DEL_Id_Consignment = model.SHI_DEL_Id_Consignment;
      SHI_STY_Id = (STY_ShipmentType)model.SHI_STY_Id;
      SHI_ADR_Id_From = model.SHI_ADR_Id_From;
      SHI_ADR_Id_To = model.SHI_ADR_Id_To;
      SHI_REG_Id = model.SHI_REG_Id;
      SHI_TRA_Id = model.SHI_TRA_Id;
      SHI_FBO_Id = model.SHI_FBO_Id;
      SHI_Trashed = model.SHI_Trashed;
      SHI_Problem = model.SHI_Problem;
      SHI_ValidOrder = model.SHI_ValidOrder;
      SHI_LatePickupCleared = model.SHI_LatePickupCleared;
      SHI_LateDeliveryCleared = model.SHI_LateDeliveryCleared;
      SHI_Order = model.SHI_Order;
      SHI_ShipmentTypeIndex = model.SHI_ShipmentTypeIndex;
      SHI_SharingFactor = model.SHI_SharingFactor;
      SHI_ShipmentDate = model.SHI_ShipmentDate;
      SHI_EarliestPickupDateTime = model.SHI_EarliestPickupDateTime;
      SHI_LatestPickupDateTime = model.SHI_LatestPickupDateTime;
      SHI_EarliestDeliveryDateTime = model.SHI_EarliestDeliveryDateTime;
      SHI_LatestDeliveryDateTime = model.SHI_LatestDeliveryDateTime;
      // Each time type setter reruns SetTimes, so the display times settle on the new types even
      // though the date-times above were applied with the old ones.
      SHI_TTY_Id_EarliestPickupDate = model.SHI_TTY_Id_EarliestPickupDate;
      SHI_TTY_Id_LatestPickupDate = model.SHI_TTY_Id_LatestPickupDate;
      SHI_TTY_Id_EarliestDeliveryDate = model.SHI_TTY_Id_EarliestDeliveryDate;
      SHI_TTY_Id_LatestDeliveryDate = model.SHI_TTY_Id_LatestDeliveryDate;
      SHI_TTY_Id_EarliestPickupTime = model.SHI_TTY_Id_EarliestPickupTime;
      SHI_TTY_Id_LatestPickupTime = model.SHI_TTY_Id_LatestPickupTime;
      SHI_TTY_Id_EarliestDeliveryTime = model.SHI_TTY_Id_EarliestDeliveryTime;
      SHI_TTY_Id_LatestDeliveryTime = model.SHI_TTY_Id_LatestDeliveryTime;
      SHI_TimeMinutes = model.SHI_TimeMinutes;
      SHI_DrivingTimeMinutes = model.SHI_DrivingTimeMinutes;
      SHI_CalculatedDrivingTimeMinutes = model.SHI_CalculatedDrivingTimeMinutes;
      SHI_DistanceKM = model.SHI_DistanceKM;
      SHI_CalculatedDistanceKM = model.SHI_CalculatedDistanceKM;
      // Raised unconditionally so bindings on the distance views, including the delivery-derived
      // DistanceOrder, refresh even when the shipment's own values did not change.
      OnPropertyChanged("Distance");
      OnPropertyChanged("DistanceAuto");
      OnPropertyChanged("DistanceOrder");
      SHI_Income = model.SHI_Income;
      SHI_IndirectIncome = model.SHI_IndirectIncome;
      SHI_InternalIndirectIncome = model.SHI_InternalIndirectIncome;
      SHI_ResourceValue = model.SHI_ResourceValue;
      SHI_InternalIndirectResourceValue = model.SHI_InternalIndirectResourceValue;
      // Passes false so this path neither sets the delivery's status nor pushes cost to the
      // delivery; callers that need either call the Set...Data methods directly with true.
      SetShipmentUpdateData(model, false);
      SetShipmentCostData(model, false);
      SetResourceSuggestionData(model);
      SetSortingAndEstimatedTimesUpdateData(model);
      UpdateMinuteValues(true);
      ReceiverName = AddressTo?.ADR_AddrLine1;
      SenderId = AddressFrom?.ADR_Id ?? 0;
      ReceiverId = AddressTo?.ADR_Id ?? 0;
    }

    /// <summary>
    /// Returns false without any change when the incoming counter is not later than the held one.
    /// Otherwise stores the counter, applies the three cost columns, raises the derived cost and
    /// result values and, when updateDeliveryCost is true, passes the RCU_ costs on to the
    /// delivery.
    /// </summary>
    public bool SetShipmentCostData(IShipmentCostData model, bool updateDeliveryCost)
    {
      if (!DispatchViewModel.FirstLaterThanSecond(model.SHI_ShipmentCostUpdateCounter, SHI_ShipmentCostUpdateCounter))
        return false;

      SHI_ShipmentCostUpdateCounter = model.SHI_ShipmentCostUpdateCounter;
      SHI_Cost = model.SHI_Cost;
      SHI_IndirectCost = model.SHI_IndirectCost;
      SHI_InternalIndirectCost = model.SHI_InternalIndirectCost;
      OnPropertyChanged("TotalCost");
      OnPropertyChanged("Result");
      OnPropertyChanged("IndirectResult");
      OnPropertyChanged("InternalIndirectResult");
      OnPropertyChanged("TotalResult");
      if (updateDeliveryCost)
        Delivery.UpdateCost(model.RCU_Cost, model.RCU_IndirectCost);
      return true;
    }

    /// <summary>
    /// Counter-guarded like SetShipmentCostData; applies the address indexes and the four estimated
    /// times together and returns whether it did.
    /// </summary>
    public bool SetSortingAndEstimatedTimesUpdateData(IShipmentSortingAndEstimatedTimesData model)
    {
      if (!DispatchViewModel.FirstLaterThanSecond(model.SHI_SortingAndEstimatedTimesUpdateCounter, SHI_SortingAndEstimatedTimesUpdateCounter))
        return false;

      SHI_SortingAndEstimatedTimesUpdateCounter = model.SHI_SortingAndEstimatedTimesUpdateCounter;
      SHI_AddressIndexFrom = model.SHI_AddressIndexFrom;
      SHI_AddressIndexTo = model.SHI_AddressIndexTo;
      SHI_EstimatedPickupTime = model.SHI_EstimatedPickupTime;
      SHI_EstimatedDeliveryTime = model.SHI_EstimatedDeliveryTime;
      SHI_AutomaticEstimatedPickupTime = model.SHI_AutomaticEstimatedPickupTime;
      SHI_AutomaticEstimatedDeliveryTime = model.SHI_AutomaticEstimatedDeliveryTime;
      return true;
    }

    /// <summary>
    /// Counter-guarded; the suggestion office and ids go through their setters, so the suggested
    /// vehicle, employee and ResourceSuggestion are re-resolved as they change.
    /// </summary>
    public bool SetResourceSuggestionData(IResourceSuggestionData model)
    {
      if (!DispatchViewModel.FirstLaterThanSecond(model.SHI_ResourceSuggestionUpdateCounter, SHI_ResourceSuggestionUpdateCounter))
        return false;

      SHI_ResourceSuggestionUpdateCounter = model.SHI_ResourceSuggestionUpdateCounter;
      SHI_OFF_Id_Resource_Suggestion = model.SHI_OFF_Id_Resource_Suggestion;
      SHI_EMP_Id_Suggestion = model.SHI_EMP_Id_Suggestion;
      SHI_VHC_Id_Suggestion = model.SHI_VHC_Id_Suggestion;
      SHI_AddressIndexFrom_Suggestion = model.SHI_AddressIndexFrom_Suggestion;
      SHI_AddressIndexTo_Suggestion = model.SHI_AddressIndexTo_Suggestion;
      SHI_EstimatedPickupTime_Suggestion = model.SHI_EstimatedPickupTime_Suggestion;
      SHI_EstimatedDeliveryTime_Suggestion = model.SHI_EstimatedDeliveryTime_Suggestion;
      return true;
    }

    /// <summary>
    /// Applies the status and resource block when its counter is newer. SHI_STS_Id is set before
    /// the resource ids, so the status cascade runs first; SHI_OFF_Id_Resource comes before the
    /// individual ids, so each resource is briefly looked up with the new office and the old id
    /// before its own id is applied. The assignments are replaced last.
    /// </summary>
    public bool SetShipmentUpdateData(IShipmentUpdateData model, bool setDeliveryStatus)
    {
      if (!DispatchViewModel.FirstLaterThanSecond(model.SHI_ShipmentUpdateCounter, SHI_ShipmentUpdateCounter))
        return false;

      SHI_ShipmentUpdateCounter = model.SHI_ShipmentUpdateCounter;
      if (setDeliveryStatus)
        Delivery.DEL_STS_Id = model.DEL_STS_Id;
      SHI_DMS_Id = (DMS_DriverMessageStatus)model.SHI_DMS_Id;
      SHI_SSS_Id = model.SHI_SSS_Id;
      SHI_STS_Id = model.SHI_STS_Id;
      SHI_OFF_Id_Resource = model.SHI_OFF_Id_Resource;
      SHI_EMP_Id = model.SHI_EMP_Id;
      SHI_VHC_Id = model.SHI_VHC_Id;
      SHI_VHC_Id_Trailer = model.SHI_VHC_Id_Trailer;
      SHI_WSE_Id = model.SHI_WSE_Id;
      SHI_SCO_Id = model.SHI_SCO_Id;
      SHI_ROU_OFF_Id = model.SHI_ROU_OFF_Id;
      SHI_ROU_Id = model.SHI_ROU_Id;
      SHI_LogPickupTime = model.SHI_LogPickupTime;
      SHI_LogDeliveryTime = model.SHI_LogDeliveryTime;
      SHI_Locked = model.SHI_Locked;
      SetShipmentAssignments(model.ShipmentAssignments);
      return true;
    }

    /// <summary>
    /// Clears the record's list and refills it with the incoming assignments rather than replacing
    /// the list object, then syncs the view models, which are only updated or added to.
    /// </summary>
    public void SetShipmentAssignments(List<ShipmentAssignment> shipmentAssignments)
    {
      _model.ShipmentAssignments.Clear();
      _model.ShipmentAssignments.AddRange(shipmentAssignments);
      UpdateShipmentAssignmentsViewModels();
    }

    /// <summary>
    /// Builds a new snapshot of the resource ids on each read; a snapshot already taken does not
    /// follow later changes.
    /// </summary>
    [JsonIgnore]
    public ResourceInformation ResourceInformation
    {
      get
      {
        return new ResourceInformation()
        {
          OFF_Id = OFF_Id,
          SHI_Id = SHI_Id,
          SHI_OFF_Id_Resource = SHI_OFF_Id_Resource,
          SHI_VHC_Id = SHI_VHC_Id,
          SHI_EMP_Id = SHI_EMP_Id,
          SHI_SCO_Id = SHI_SCO_Id,
          SHI_WSE_Id = SHI_WSE_Id,
          SHI_VHC_Id_Trailer = SHI_VHC_Id_Trailer,
          SHI_ROU_OFF_Id = SHI_ROU_OFF_Id,
          SHI_ROU_Id = SHI_ROU_Id,
          CON_Id = Delivery.CON_Id
        };
      }
    }

    /// <summary>
    /// Delivery id followed by the shipment id in brackets; for example delivery 120 and shipment 7
    /// give "120 (7)".
    /// </summary>
    [JsonIgnore]
    public string IdNumbers
    {
      get
      {
        return SHI_DEL_Id + " (" + SHI_Id + ")";
      }
    }

    /// <summary>
    /// First up to ten characters of each address's first line joined by " - "; for example
    /// "ABCDEFGHIJKL" and "XYZ" give "ABCDEFGHIJ - XYZ". Requires both addresses and their first
    /// lines to be set.
    /// </summary>
    [JsonIgnore]
    public string ScheduleText
    {
      get
      {
        return $"{AddressFrom.ADR_AddrLine1.AsSpan(0, Math.Min(AddressFrom.ADR_AddrLine1.Length, 10))} - {AddressTo.ADR_AddrLine1.AsSpan(0, Math.Min(AddressTo.ADR_AddrLine1.Length, 10))}";
      }
    }

    [JsonIgnore]
    public string ToolTip
    {
      get
      {
        return GetDescription();
      }
    }

    /// <summary>
    /// Builds the tooltip text line by line: ids, date, pickup and delivery intervals with any
    /// logged times, status, goods type and info text, both addresses, resources, containers and
    /// packages, with labels from TerminologyProvider. Requires Status, AddressFrom and AddressTo
    /// to be set; Vehicle and Employee may be null, in which case nothing is appended for them.
    /// </summary>
    public string GetDescription()
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendLine(TerminologyProvider.GetTerminology("DSW_SVI_TXT_Shipment"));
      sb.AppendLine(SHI_Id + " / " + SHI_DEL_Id);

      // A shipment date that is set and not default(DateTime) is shown under its own label;
      // otherwise the delivery's order date is shown under the order-date label.
      if (SHI_ShipmentDate != null && SHI_ShipmentDate != default(DateTime))
        sb.AppendLine(TerminologyProvider.GetTerminology("SHI_ShipmentDate") + " " + ShipmentOrOrderDate.ToShortDateString());
      else
        sb.AppendLine(TerminologyProvider.GetTerminology("DEL_OrderDate") + " " + Delivery.DEL_OrderDate.ToShortDateString());

      sb.Append(TerminologyProvider.GetTerminology("DSW_SVI_TXT_Pickup") + " ");
      // ShipmentOrOrderDate is passed as the base date, so an earliest date equal to it is left
      // out of the interval text.
      sb.Append(buildIntervalString(this.ShipmentOrOrderDate, this.EarliestPickupDate, this.EarliestPickupTime, this.LatestPickupDate, this.LatestPickupTime));

      if (this.SHI_LogPickupTime != null)
        sb.Append(" (" + SHI_LogPickupTime.Value.ToShortDateString() + " " + SHI_LogPickupTime.Value.ToShortTimeString() + ")");

      sb.AppendLine();
      sb.Append(TerminologyProvider.GetTerminology("DSW_SVI_TXT_Deliver") + " ");
      sb.Append(buildIntervalString(this.ShipmentOrOrderDate, this.EarliestDeliveryDate, this.EarliestDeliveryTime, this.LatestDeliveryDate, this.LatestDeliveryTime));

      if (this.SHI_LogDeliveryTime != null)
        sb.Append(" (" + SHI_LogDeliveryTime.Value.ToShortDateString() + " " + SHI_LogDeliveryTime.Value.ToShortTimeString() + ")");

      sb.AppendLine("");

      sb.AppendLine(TerminologyProvider.GetCompoundTerminology("LBL", "STS_Status") + " " + Status.Name);
      sb.AppendLine(TerminologyProvider.GetTerminology("DSW_SVI_TXT_GoodsType") + " " + Delivery.DEL_GoodsType);
      sb.AppendLine(TerminologyProvider.GetTerminology("COMMON_Info") + " " + Delivery.DEL_Text);

      sb.AppendLine();
      sb.Append(TerminologyProvider.GetTerminology("DSW_SVI_TXT_Sender"));
      sb.Append(' ');
      sb.AppendLine(AddressFrom.ADR_AddrLine1);
      sb.Append("\t\t");
      sb.Append(AddressFrom.ADR_Street);
      sb.Append(' ');
      sb.AppendLine(AddressFrom.ADR_StreetNo);
      sb.Append("\t\t");
      sb.Append(AddressFrom.ADR_ZipCode);
      sb.Append(' ');
      sb.AppendLine(AddressFrom.ADR_City);

      sb.AppendLine();
      sb.Append(TerminologyProvider.GetTerminology("DSW_SVI_TXT_Receiver"));
      sb.Append(' ');
      sb.AppendLine(AddressTo.ADR_AddrLine1);
      sb.Append("\t\t");
      sb.Append(AddressTo.ADR_Street);
      sb.Append(' ');
      sb.AppendLine(AddressTo.ADR_StreetNo);
      sb.Append("\t\t");
      sb.Append(AddressTo.ADR_ZipCode);
      sb.Append(' ');
      sb.AppendLine(AddressTo.ADR_City);

      sb.AppendLine();
      sb.AppendLine(TerminologyProvider.GetTerminology("DSW_SVI_TXT_Resources"));
      sb.Append("\t\t");
      sb.Append(Vehicle?.NumberAndName);
      sb.Append("\t\t");
      sb.AppendLine(Employee?.NumberAndName);

      // One entry per container item of the delivery; only containers found in the cache print a
      // name after the tab.
      foreach (var ci in _parent.ContainerItems)
      {
        sb.Append("\t\t");
        Container container = _cache.Containers.GetSingle(ci.OFF_Id, ci.COI_CON_Id, false);
        if (container != null)
          sb.AppendLine(container.CON_Name);
      }

      foreach (var p in Delivery.Packages)
      {
        sb.Append("\t\t");
        sb.Append(p.PAC_PackageId);
        sb.Append('\t');
        sb.Append(p.PAC_PackageType);
        sb.Append('\t');
        sb.Append(p.PAC_GoodsType);
        sb.Append('\t');
        sb.AppendLine(p.PAC_Text);
      }

      return sb.ToString();

      // The earliest part counts as given when its date differs from the base date or it has a
      // time; the latest part when its date differs from the earliest date or it has a time. Only
      // earliest gives the Earliest label, only latest the Latest label, both are joined by "- ",
      // and neither gives an empty string. For example all dates equal to the base, no earliest
      // time and a latest time of 16:00 give the Latest label followed by 16:00.
      string buildIntervalString(DateTime baseDate, DateTime earliestDate, DateTime? earliestTime, DateTime latestDate, DateTime? latestTime)
      {
        string interval = "";
        bool hasEarliest = earliestDate != baseDate || earliestTime.HasValue;
        bool hasLatest = latestDate != earliestDate || latestTime.HasValue;

        if (hasEarliest && !hasLatest)
          interval += TerminologyProvider.GetTerminology("ADR_LBL_Earliest") + " ";
        if (earliestDate != baseDate)
          interval += earliestDate.ToShortDateString() + " ";
        if (earliestTime.HasValue)
          interval += earliestTime.Value.ToShortTimeString() + " ";
        if (hasLatest)
        {
          if (hasEarliest)
            interval += "- ";
          else
            interval += TerminologyProvider.GetTerminology("ADR_LBL_Latest") + " ";
        }
        if (latestDate != earliestDate)
          interval += latestDate.ToShortDateString() + " ";
        if (latestTime.HasValue)
          interval += latestTime.Value.ToShortTimeString();
        return interval;
      }
    }

    /// <summary>
    /// Static, so every shipment reports the same layering value of 20.
    /// </summary>
    public static int ZIndex
    {
      get
      {
        return 20;
      }
    }

    /// <summary>
    /// Drops every resolved reference and finally the record, notifying for each change. _model is
    /// cleared last because setting Vehicle, Employee and the suggestions to null reruns
    /// SetResource and SetResourceSuggestion, which read OFF_Id from the record. Afterwards any
    /// property backed by the record throws, so the instance is not usable again.
    /// </summary>
    public void Clear()
    {
      Office = null;
      DriverMessageStatus = null;
      ShipmentSyncStatus = null;
      Status = null;
      ShipmentType = null;
      Route = null;
      Region = null;
      Trail = null;
      Vehicle = null;
      Employee = null;
      Subcontractor = null;
      Resource = null;
      Trailer = null;
      VehicleSuggestion = null;
      EmployeeSuggestion = null;
      ResourceSuggestion = null;
      DeliveryStatusInformation = null;
      AddressFrom = null;
      AddressTo = null;
      _model = null;
    }

    /// <summary>
    /// Values start at 1, so a field still holding the default 0 matches no member until
    /// SetShipmentConsignmentType runs; the constructor runs it.
    /// </summary>
    public enum ShipmentConsignmentTypes
    {
      NonConsigned = 1,
      Consiged,
      Consignment
    }

    private ShipmentConsignmentTypes _shipmentConsignmentType;

    public ShipmentConsignmentTypes ShipmentConsignmentType
    {
      get
      {
        return _shipmentConsignmentType;
      }
      set
      {
        if (_shipmentConsignmentType != value)
        {
          _shipmentConsignmentType = value;
          OnPropertyChanged("ShipmentConsignmentType");
        }
      }
    }

    private string _shipmentConsignmentTypeName;

    public string ShipmentConsignmentTypeName
    {
      get
      {
        return _shipmentConsignmentTypeName;
      }
      set
      {
        if (_shipmentConsignmentTypeName != value)
        {
          _shipmentConsignmentTypeName = value;
          OnPropertyChanged("ShipmentConsignmentTypeName");
        }
      }
    }

    /// <summary>
    /// A delivery with a nonzero DEL_CNT_Id makes the shipment Consignment regardless of
    /// SHI_DEL_Id_Consignment; otherwise a nonzero SHI_DEL_Id_Consignment gives Consiged, and zero
    /// gives NonConsigned. The name is a localised text for the first two cases and the delivery's
    /// consignment type name, null when there is none, for Consignment. Public, and rerun by the
    /// SHI_DEL_Id_Consignment setter.
    /// </summary>
    public void SetShipmentConsignmentType()
    {
      try
      {
        if (Delivery.DEL_CNT_Id != 0)
          ShipmentConsignmentType = ShipmentConsignmentTypes.Consignment;
        else if (SHI_DEL_Id_Consignment != 0)
          ShipmentConsignmentType = ShipmentConsignmentTypes.Consiged;
        else
          ShipmentConsignmentType = ShipmentConsignmentTypes.NonConsigned;

        switch (ShipmentConsignmentType)
        {
          case ShipmentConsignmentTypes.Consiged:
            ShipmentConsignmentTypeName = TerminologyProvider.GetTerminology("DSW_TXT_Consigned");
            break;
          case ShipmentConsignmentTypes.NonConsigned:
            ShipmentConsignmentTypeName = TerminologyProvider.GetTerminology("DSW_TXT_NonConsigned");
            break;
          case ShipmentConsignmentTypes.Consignment:
            ShipmentConsignmentTypeName = Delivery.ConsignmentType?.Name;
            break;
        }
      }
      catch (Exception ex)
      {
        _cyritiaLogger.LogError(ex);
      }
    }

    /// <summary>
    /// Builds a QR-code URI from the office's internet base URL with any trailing slashes trimmed,
    /// carrying SHI_Id, OFF_Id and the life cycle's pickup status id; a barcode object is created
    /// from the factory on each read. Requires the office, its base URL and the delivery's life
    /// cycle to be present.
    /// </summary>
    [JsonIgnore]
    public string StatusPickupUpdateLink
    {
      get
      {
        string baseUrl = _cache.Offices.GetSingle(OFF_Id).OFF_InternetBaseUrl.TrimEnd('/');
        string filePath = $"Status/?data=";

        int? statusId = Delivery.PriceServiceType.DeliveryLifeCycle.STS_Id_Pickup;

        ReportItemBarCode barCode = _reportItemBarCodeFactory.Create(OFF_Id);
        string statusUrl = barCode.GetUriForQR($"SHI_Id={SHI_Id};OFF_Id={OFF_Id};STS_Id={statusId}", baseUrl, "", filePath);
        return statusUrl;
      }
    }

    /// <summary>
    /// Same construction as StatusPickupUpdateLink, with the life cycle's delivery status id
    /// instead of the pickup one.
    /// </summary>
    [JsonIgnore]
    public string StatusDeliveryUpdateLink
    {
      get
      {
        string baseUrl = _cache.Offices.GetSingle(OFF_Id).OFF_InternetBaseUrl.TrimEnd('/');
        string filePath = $"Status/?data=";

        int? statusId = Delivery.PriceServiceType.DeliveryLifeCycle.STS_Id_Delivery;

        ReportItemBarCode barCode = _reportItemBarCodeFactory.Create(OFF_Id);
        string statusUrl = barCode.GetUriForQR($"SHI_Id={SHI_Id};OFF_Id={OFF_Id};STS_Id={statusId}", baseUrl, "", filePath);
        return statusUrl;
      }
    }
  }
}
