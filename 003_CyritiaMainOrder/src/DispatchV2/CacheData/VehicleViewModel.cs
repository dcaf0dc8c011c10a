/*
 * Wraps a cached vehicle record for the dispatch view, exposing its identity, its capacity limits
 * and the loaded totals of its inherited Shipments list, and raising property-change notifications
 * so bound views refresh. The constructor stores the factory, assigns the model through the Model
 * setter (which subscribes to the model's weak change events) and then subscribes to the shipment
 * list. When the list reports recalculated values, every dimension's total, text and overload flag
 * is re-announced and the map marker is refreshed. Each capacity limit uses the vehicle's own
 * value and falls back to its vehicle type's. Working-session updates also resolve the driver
 * shown as secondary resource.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

namespace Cyritia.Main.Order.DispatchV2.CacheData;

public class VehicleViewModel : VehicleDriverResourceBaseViewModel, IComparer<VehicleViewModel>
{
    protected readonly IResourceInformationViewModelFactory _resourceInformationViewModelFactory;
    /// <summary>
    /// Assigned through Model in the constructor; the null-forgiving initializer only satisfies
    /// nullable analysis, so members that read _model directly rely on construction having
    /// finished.
    /// </summary>
    private Vehicle _model = null!;
    public Vehicle Model
    {
        get { return _model; }
        set
        {
            // Re-assigning an equal value does nothing, so the handler is not attached twice for
            // the same model.
            if (_model != value)
            {
                _model = value;
                // Subscribing here lets changes to the vehicle's number, name or type re-raise the
                // view properties derived from them.
                _model.WeakPropertyChanged += _model_WeakPropertyChanged;
                OnPropertyChanged(nameof(Model));
            }
        }
    }
    /// <summary>
    /// Maps model property names to the view properties computed from them: a number or name change
    /// refreshes Code and CodeAndName, and a type id change refreshes TypeCode; any other property
    /// name is ignored.
    /// </summary>
    private void _model_WeakPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(Vehicle.VHC_Number):
            case nameof(Vehicle.VHC_Name):
                OnPropertyChanged(nameof(Code));
                OnPropertyChanged(nameof(CodeAndName));
                break;
            case nameof(Vehicle.VHC_VHT_Id):
                OnPropertyChanged(nameof(TypeCode));
                break;
        }
    }

    /// <summary>
    /// Reacts only to CalculatedValuesChanged from the shipment list; any other property name is
    /// ignored.
    /// </summary>
    private void _shipments_WeakPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // For each of the nine dimensions, the loaded total, its display text and its overload
            // flag are raised together, because all three read the recalculated shipment totals.
            case nameof(Shipments.CalculatedValuesChanged):
                OnPropertyChanged(nameof(DEL_Weight));
                OnPropertyChanged(nameof(WeightText));
                OnPropertyChanged(nameof(WeightOverload));

                OnPropertyChanged(nameof(DEL_Volume));
                OnPropertyChanged(nameof(VolumeText));
                OnPropertyChanged(nameof(VolumeOverload));

                OnPropertyChanged(nameof(DEL_Area));
                OnPropertyChanged(nameof(AreaText));
                OnPropertyChanged(nameof(AreaOverload));

                OnPropertyChanged(nameof(DEL_LoadMeter));
                OnPropertyChanged(nameof(LoadMeterText));
                OnPropertyChanged(nameof(LoadMeterOverload));

                OnPropertyChanged(nameof(DEL_ExtraDimension1));
                OnPropertyChanged(nameof(ExtraDimension1Text));
                OnPropertyChanged(nameof(ExtraDimension1Overload));

                OnPropertyChanged(nameof(DEL_ExtraDimension2));
                OnPropertyChanged(nameof(ExtraDimension2Text));
                OnPropertyChanged(nameof(ExtraDimension2Overload));

                OnPropertyChanged(nameof(DEL_ExtraDimension3));
                OnPropertyChanged(nameof(ExtraDimension3Text));
                OnPropertyChanged(nameof(ExtraDimension3Overload));

                OnPropertyChanged(nameof(DEL_ExtraDimension4));
                OnPropertyChanged(nameof(ExtraDimension4Text));
                OnPropertyChanged(nameof(ExtraDimension4Overload));

                OnPropertyChanged(nameof(DEL_ExtraDimension5));
                OnPropertyChanged(nameof(ExtraDimension5Text));
                OnPropertyChanged(nameof(ExtraDimension5Overload));

                // The map marker is refreshed after the notifications so it reflects the new load
                // totals.
                UpdateMapMarker();
                break;

        }
    }
    public override string Tooltip => CodeAndName;
    public override string Code => _model.VHC_Number;
    public override string Name => _model.VHC_Name;
    public string VHC_Descr => _model.VHC_Descr;
    /// <summary>
    /// With Code "V12", an empty Name gives "V12" and Name "Truck" gives "V12, Truck"; only an
    /// empty string drops the separator.
    /// </summary>
    public override string CodeAndName => Name == "" ? Code : Code + ", " + Name;
    /// <summary>
    /// Empty string, not null, when the model or its vehicle type is missing.
    /// </summary>
    public override string TypeCode => Model?.VehicleType?.Code ?? "";
    public override string TypeCodeTooltip => Model?.VehicleType?.Name ?? "";
    public override string SecondaryResourceCode => Employee?.Code;
    public override string SecondaryResourceName => Employee?.Name;
    /// <summary>
    /// The driver is shown only when one is assigned and the dispatch setting enables it; a missing
    /// dispatch view model or setting counts as disabled.
    /// </summary>
    public override bool ShowSecondaryResource => Employee != null && (_dispatchViewModel?.DispatchSetting?.SWG_DisplayDriverCallNumber ?? false);
    public bool IsTrailer => _model?.VehicleType?.VHT_IsTrailer ?? false;
    public override bool AllowToRecalculateETAAutomatically => VHC_AllowToRecalculateETAAutomatically;
    public override bool AllowToRecalculateRouteAutomatically => VHC_AllowToRecalculateRouteAutomatically;
    /// <summary>
    /// Builds a new object on every read, filled with this vehicle's office id, the vehicle itself,
    /// its current employee and its working session.
    /// </summary>
    public ResourceInformationViewModel ResourceInformation
    {
        get
        {
            ResourceInformationViewModel result = _resourceInformationViewModelFactory.Create();
            result.OFF_Id = OFF_Id;
            result.ResourceInformationVehicle = this;
            result.ResourceInformationEmployee = Employee;
            result.ResourceInformationWorkingSession = WorkingSession;
            return result;
        }
    }
    /// <summary>
    /// Recalculation raises CalculatedValuesChanged on the shipment list, which the handler above
    /// turns into the property notifications.
    /// </summary>
    public override void CalculateShipmentsData()
    {
        Shipments.CalculateValues(false);
    }
    /// <summary>
    /// Constructor for the <see cref="VehicleViewModel"/>
    /// </summary>
    /// <param name="dispatchV2ShipmentListFactory">Factory for <see cref="ShipmentList"/> objects to be injected.</param>
    /// <param name="resourceInformationViewModelFactory">Factory for <see cref="ResourceInformationViewModel"/> objects to be injected.</param>
    /// <param name="cache">Cache instance to be injected.</param>
    /// <param name="resourceSubscription">The subscription that was used to retrieve this information.</param>
    /// <param name="model">The underlying <see cref="Vehicle"/> object.</param>
    /// <param name="dispatchViewModel">The <see cref="DispatchViewModel"/> instance that the object belongs to.</param>
    public VehicleViewModel(
        IShipmentListFactory dispatchV2ShipmentListFactory,
        IResourceInformationViewModelFactory resourceInformationViewModelFactory,
        ICache cache,
        ResourceSubscription resourceSubscription,
        Vehicle model,
        DispatchViewModel dispatchViewModel)
        : base(dispatchV2ShipmentListFactory, cache, resourceSubscription, dispatchViewModel)
    {
        _resourceInformationViewModelFactory = resourceInformationViewModelFactory;
        // Goes through the setter so the model's change handler is attached; Shipments comes from
        // the base constructor, which has already run when it is subscribed on the next line.
        Model = model;
        Shipments.WeakPropertyChanged += _shipments_WeakPropertyChanged;
    }

    /// <summary>
    /// A missing view model, model or vehicle type counts as an empty code, which sorts before any
    /// non-empty code; non-empty codes compare with culture-sensitive string.CompareTo.
    /// </summary>
    public static int CompareByVehicleType(VehicleViewModel? x, VehicleViewModel? y)
    {
        string xType = x?.Model?.VehicleType?.VHT_Code ?? string.Empty;
        string yType = y?.Model?.VehicleType?.VHT_Code ?? string.Empty;

        return xType.CompareTo(yType);
    }

    /// <summary>
    /// Orders by vehicle number, then name, then id, so two distinct vehicles only tie if they
    /// share an id. Both arguments must be non-null with a model, or this throws. Ids 5 and 9 give
    /// 5 - 9 = -4, placing 5 first.
    /// </summary>
    public int Compare(VehicleViewModel? x, VehicleViewModel? y)
    {
        int result = CompareCodes(x!.Model.VHC_Number, y!.Model.VHC_Number);
        if(result != 0) return result;
        result = string.Compare(x.Model.VHC_Name, y.Model.VHC_Name);
        if(result != 0) return result;
        return x.Model.VHC_Id - y.Model.VHC_Id;
    }
    /// <summary>
    /// Falls back to 0 when no model is set.
    /// </summary>
    public override int OFF_Id => Model?.OFF_Id ?? 0;

    public int VHC_Id => Model?.VHC_Id ?? 0;
    private EmployeeViewModel? _employee;
    /// <summary>
    /// Besides Employee itself, the setter raises the secondary-resource properties, since all
    /// three read this value.
    /// </summary>
    public EmployeeViewModel? Employee
    {
        get
        {
            return _employee;
        }
        set
        {
            if (_employee != value)
            {
                _employee = value;
                OnPropertyChanged(nameof(Employee));
                OnPropertyChanged(nameof(SecondaryResourceCode));
                OnPropertyChanged(nameof(SecondaryResourceName));
                OnPropertyChanged(nameof(ShowSecondaryResource));
            }
        }
    }
    /// <summary>
    /// The base session is cleared first, then the driver, so ShowSecondaryResource and the driver
    /// code and name refresh to empty.
    /// </summary>
    public override void ClearWorkingSession()
    {
        base.ClearWorkingSession();
        Employee = null;
    }

    /// <summary>
    /// The position is stored before the marker refresh so the marker uses the new log.
    /// </summary>
    public void UpdateVehicle(PositionLog pol)
    {
        PositionLog = pol;
        UpdateMapMarker();
    }

    /// <summary>
    /// The driver is looked up in the dispatch resources by the session's office and employee id; a
    /// null session, an employee id of 0 or no dispatch view model clears the driver instead.
    /// </summary>
    public override void Update(WorkingSessionViewModel? wse)
    {
        base.Update(wse);

        if(_dispatchViewModel != null && wse != null && wse.WSE_EMP_Id != 0)
        {
            Employee = _dispatchViewModel.Resources.GetEmployee(wse.OFF_Id, wse.WSE_EMP_Id);
        }
        else
        {
            Employee = null;
        }
    }

    #region VHC properties
    /// <summary>
    /// The same "OrZero" pattern below turns an unknown capacity into 0 for arithmetic.
    /// </summary>
    public decimal VHC_WeightOrZero => VHC_Weight ?? 0;
    /// <summary>
    /// The vehicle's own value wins; the vehicle type's value is the fallback, and null means no
    /// limit is known. A vehicle with no weight whose type has 12000 reports 12000. Every other
    /// dimension below follows this rule.
    /// </summary>
    public decimal? VHC_Weight
    {
        get
        {
            if (_model.VHC_Weight != null) return _model.VHC_Weight;
            if (_model.VehicleType != null) return _model.VehicleType.VHT_Weight;
            return null;
        }
    }
    public decimal? DEL_Weight => Shipments.DEL_Weight;
    /// <summary>
    /// Unknown values print as 0 and "n1" gives one decimal with culture grouping, so a load of 850
    /// on a capacity of 1200 reads "850.0/1,200.0" in an English culture, followed by the
    /// terminology text for the weight unit key.
    /// </summary>
    public string WeightText
        => DEL_Weight.GetValueOrDefault().ToString("n1") + "/" + VHC_Weight.GetValueOrDefault().ToString("n1") + " " + TerminologyProvider.GetTerminology("DSW_TXT_DimensionKg");
    /// <summary>
    /// Only true when both values are known; a vehicle with no known limit is never overloaded. A
    /// load of 1300 on 1200 gives true, and exactly 1200 does not.
    /// </summary>
    public bool WeightOverload
        => VHC_Weight != null && DEL_Weight != null && DEL_Weight > VHC_Weight;

    public decimal VHC_AreaOrZero => VHC_Area ?? 0;
    public decimal? VHC_Area
    {
        get
        {
            if (_model.VHC_Area != null) return _model.VHC_Area;
            if (_model.VehicleType != null) return _model.VehicleType.VHT_Area;
            return null;
        }
    }
    public string VHC_RegNo => _model?.VHC_RegNo ?? "";
    public decimal? DEL_Area => Shipments.DEL_Area;
    public string AreaText
        => DEL_Area.GetValueOrDefault().ToString("n1") + "/" + VHC_Area.GetValueOrDefault().ToString("n1") + " " + TerminologyProvider.GetTerminology("DSW_TXT_Dimensionm2");
    public bool AreaOverload
        => VHC_Area != null && DEL_Area != null && DEL_Area > VHC_Area;

    public decimal VHC_VolumeOrZero => VHC_Volume ?? 0;
    public override int StayTime => _model.VHC_StayTime;

    public decimal? VHC_Volume
    {
        get
        {
            if (_model.VHC_Volume != null) return _model.VHC_Volume;
            if (_model.VehicleType != null) return _model.VehicleType.VHT_Volume;
            return null;
        }
    }
    public decimal? DEL_Volume => Shipments.DEL_Volume;
    public string VolumeText
        => DEL_Volume.GetValueOrDefault().ToString("n1") + "/" + VHC_Volume.GetValueOrDefault().ToString("n1") + " " + TerminologyProvider.GetTerminology("DSW_TXT_Dimensionm3");
    public bool VolumeOverload
        => VHC_Volume != null && DEL_Volume != null && DEL_Volume > VHC_Volume;

    public decimal VHC_LoadMeterOrZero => VHC_LoadMeter ?? 0;
    public decimal? VHC_LoadMeter
    {
        get
        {
            if (_model.VHC_LoadMeter != null) return _model.VHC_LoadMeter;
            if (_model.VehicleType != null) return _model.VehicleType.VHT_LoadMeter;
            return null;
        }
    }
    public decimal? DEL_LoadMeter => Shipments.DEL_LoadMeter;
    public string LoadMeterText
        => DEL_LoadMeter.GetValueOrDefault().ToString("n1") + "/" + VHC_LoadMeter.GetValueOrDefault().ToString("n1") + " " + TerminologyProvider.GetTerminology("DSW_TXT_Dimensionm");
    public bool LoadMeterOverload
        => VHC_LoadMeter != null && DEL_LoadMeter != null && DEL_LoadMeter > VHC_LoadMeter;

    public decimal VHC_ExtraDimension1OrZero => VHC_ExtraDimension1 ?? 0;
    public decimal? VHC_ExtraDimension1
    {
        get
        {
            if (_model.VHC_ExtraDimension1 != null) return _model.VHC_ExtraDimension1;
            if (_model.VehicleType != null) return _model.VehicleType.VHT_ExtraDimension1;
            return null;
        }
    }
    public bool VHC_AllowToRecalculateETAAutomatically => _model.VHC_AllowToRecalculateETAAutomatically;
    public bool VHC_AllowToRecalculateRouteAutomatically => _model.VHC_AllowToRecalculateRouteAutomatically;
    public decimal VHC_ServiceTimeFactor => _model.VHC_ServiceTimeFactor;
    public decimal VHC_DrivingTimeFactor => _model.VHC_DrivingTimeFactor;
    public bool VHC_SkipApproval => _model.VHC_SkipApproval;

    public decimal? DEL_ExtraDimension1 => Shipments.DEL_ExtraDimension1;
    /// <summary>
    /// Unlike the four fixed dimensions, the extra-dimension texts carry no unit; their label comes
    /// from the office name below.
    /// </summary>
    public string ExtraDimension1Text
        => DEL_ExtraDimension1.GetValueOrDefault().ToString("n1") + "/" + VHC_ExtraDimension1.GetValueOrDefault().ToString("n1");
    public bool ExtraDimension1Overload
        => VHC_ExtraDimension1 != null && DEL_ExtraDimension1 != null && DEL_ExtraDimension1 > VHC_ExtraDimension1;
    /// <summary>
    /// Looks up the office in the cache on each read and appends a colon to the trimmed name; read
    /// it only where ExtraDimension1Exists is true, as a null name would make Trim throw.
    /// </summary>
    public string ExtraDimension1Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension1Name.Trim() + ":";
    public bool ExtraDimension1Exists => !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension1Name);

    public decimal VHC_ExtraDimension2OrZero => VHC_ExtraDimension2 ?? 0;
    public decimal? VHC_ExtraDimension2
    {
        get
        {
            if (_model.VHC_ExtraDimension2 != null) return _model.VHC_ExtraDimension2;
            if (_model.VehicleType != null) return _model.VehicleType.VHT_ExtraDimension2;
            return null;
        }
    }
    public decimal? DEL_ExtraDimension2 => Shipments.DEL_ExtraDimension2;
    public string ExtraDimension2Text
        => DEL_ExtraDimension2.GetValueOrDefault().ToString("n1") + "/" + VHC_ExtraDimension2.GetValueOrDefault().ToString("n1");
    public bool ExtraDimension2Overload
        => VHC_ExtraDimension2 != null && DEL_ExtraDimension2 != null && DEL_ExtraDimension2 > VHC_ExtraDimension2;
    public string ExtraDimension2Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension2Name.Trim() + ":";
    public bool ExtraDimension2Exists => !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension2Name);

    public decimal VHC_ExtraDimension3OrZero => VHC_ExtraDimension3 ?? 0;
    public decimal? VHC_ExtraDimension3
    {
        get
        {
            if (_model.VHC_ExtraDimension3 != null) return _model.VHC_ExtraDimension3;
            if (_model.VehicleType != null) return _model.VehicleType.VHT_ExtraDimension3;
            return null;
        }
    }
    public decimal? DEL_ExtraDimension3 => Shipments.DEL_ExtraDimension3;
    public string ExtraDimension3Text
        => DEL_ExtraDimension3.GetValueOrDefault().ToString("n1") + "/" + VHC_ExtraDimension3.GetValueOrDefault().ToString("n1");
    public bool ExtraDimension3Overload
        => VHC_ExtraDimension3 != null && DEL_ExtraDimension3 != null && DEL_ExtraDimension3 > VHC_ExtraDimension3;
    public string ExtraDimension3Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension3Name.Trim() + ":";
    public bool ExtraDimension3Exists => !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension3Name);

    public decimal VHC_ExtraDimension4OrZero => VHC_ExtraDimension4 ?? 0;
    public decimal? VHC_ExtraDimension4
    {
        get
        {
            if (_model.VHC_ExtraDimension4 != null) return _model.VHC_ExtraDimension4;
            if (_model.VehicleType != null) return _model.VehicleType.VHT_ExtraDimension4;
            return null;
        }
    }
    public decimal? DEL_ExtraDimension4 => Shipments.DEL_ExtraDimension4;
    public string ExtraDimension4Text
        => DEL_ExtraDimension4.GetValueOrDefault().ToString("n1") + "/" + VHC_ExtraDimension4.GetValueOrDefault().ToString("n1");
    public bool ExtraDimension4Overload
        => VHC_ExtraDimension4 != null && DEL_ExtraDimension4 != null && DEL_ExtraDimension4 > VHC_ExtraDimension4;
    public string ExtraDimension4Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension4Name.Trim() + ":";
    public bool ExtraDimension4Exists => !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension4Name);


    public decimal VHC_ExtraDimension5OrZero => VHC_ExtraDimension5 ?? 0;
    public decimal? VHC_ExtraDimension5
    {
        get
        {
            if (_model.VHC_ExtraDimension5 != null) return _model.VHC_ExtraDimension5;
            if (_model.VehicleType != null) return _model.VehicleType.VHT_ExtraDimension5;
            return null;
        }
    }
    public decimal? DEL_ExtraDimension5 => Shipments.DEL_ExtraDimension5;
    public string ExtraDimension5Text
        => DEL_ExtraDimension5.GetValueOrDefault().ToString("n1") + "/" + VHC_ExtraDimension5.GetValueOrDefault().ToString("n1");
    public bool ExtraDimension5Overload
        => VHC_ExtraDimension5 != null && DEL_ExtraDimension5 != null && DEL_ExtraDimension5 > VHC_ExtraDimension5;
    public string ExtraDimension5Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension5Name.Trim() + ":";
    public bool ExtraDimension5Exists => !string.IsNullOrEmpty(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension5Name);

    /// <summary>
    /// Built fresh on each read: the vehicle's own options come first, then its type's, and any
    /// option already in the list is skipped, so each appears once.
    /// </summary>
    public List<DeliveryOption> DeliveryOptions
    {
        get
        {
            List<DeliveryOption> result = new();
            foreach (VehicleDeliveryOption deliveryOption in Model!.VehicleDeliveryOptions)
            {
                if (!result.Contains(deliveryOption.DeliveryOption)) result.Add(deliveryOption.DeliveryOption);
            }
            if (Model.VehicleType != null)
            {
                foreach (VehicleTypeDeliveryOption deliveryOption in Model.VehicleType.VehicleTypeDeliveryOptions)
                {
                    if (!result.Contains(deliveryOption.DeliveryOption)) result.Add(deliveryOption.DeliveryOption);
                }
            }
            return result;
        }
    }

    /// <summary>
    /// For a capacity type on both the vehicle and its type, the vehicle's quantity wins because it
    /// is added first; within each collection the first entry for a type is kept. A vehicle with 4
    /// pallets and a type with 6 pallets and 2 crates yields 4 pallets and 2 crates.
    /// </summary>
    public List<CapacityViewModel> Capacities
    {
        get
        {
            List<CapacityViewModel> result = new();
            Dictionary<CapacityType, bool> foundCapacityTypes = new(); // To allow us to use contains rather than loop again.
            foreach (VehicleCapacity vehicleCapacity in Model!.VehicleCapacities)
            {
                if (!foundCapacityTypes.ContainsKey(vehicleCapacity.CapacityType))
                {
                    foundCapacityTypes[vehicleCapacity.CapacityType] = true;
                    result.Add(new(vehicleCapacity.CapacityType, vehicleCapacity.VCA_Quantity));
                }
            }

            if (Model.VehicleType != null)
            {
                foreach (VehicleTypeCapacity vehicleTypeCapacity in Model.VehicleType.VehicleTypeCapacities)
                {
                    if (!foundCapacityTypes.ContainsKey(vehicleTypeCapacity.CapacityType))
                    {
                        foundCapacityTypes[vehicleTypeCapacity.CapacityType] = true;
                        result.Add(new(vehicleTypeCapacity.CapacityType, vehicleTypeCapacity.VTC_Quantity));
                    }
                }
            }
            return result;
        }
    }
    #endregion
    public override int? VHT_Id => _model.VHC_VHT_Id;
    public override int? REG_Id => _model.VHC_REG_Id;
    /// <summary>
    /// A home location is returned only when both latitude and longitude are set; one without the
    /// other yields null.
    /// </summary>
    public override SimpleCoordinate? RoutingHomeLocation => (_model.VHC_RoutingHomeLocationLatitude != null && _model.VHC_RoutingHomeLocationLongitude != null) ? new(_model.VHC_RoutingHomeLocationLatitude, _model.VHC_RoutingHomeLocationLongitude) : null;
}
