/*
 * Wraps a Cyritia.Main.Model.Cache.Vehicle model as a cache item. Most properties read and write
 * fields of the inherited _model, while id, name and active state live on the inherited Id, Name
 * and Active. Load copies a model in through private setters, each raising OnPropertyChanged with
 * its VHC_ name only on a real change. Related supplier, vehicle type, pricing setting, region,
 * delivery options and capacities are looked up in _cache on every read, keyed by OFF_Id and a
 * VHC_ id. VehicleFactory gives every vehicle it creates the same cache.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Generic over the model type, so _model, Load and the ResultContainer list from GetData are all
/// typed to the vehicle model rather than to DataRow and DataSet.
/// </summary>
public class Vehicle : CacheItem<Cyritia.Main.Model.Cache.Vehicle>
{
    /// <summary>
    /// Read only by the navigation properties at the end of the class; each constructor sets it
    /// once, and readonly keeps it fixed afterwards.
    /// </summary>
    protected readonly ICache _cache;

    #region Properties
    /// <summary>
    /// VHC_Id is the inherited Id under another name; Load fills it from model.Id.
    /// </summary>
    public int VHC_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("VHC_Id");
            }
        }
    }
    /// <summary>
    /// Of the id properties, VehicleType resolves VHC_VHT_Id, Supplier resolves VHC_SUP_Id,
    /// ResourcePriceSetting resolves VHC_RPS_Id and Region resolves VHC_REG_Id. VHC_PVT_Id,
    /// VHC_FEG_Id, VHC_CEG_Id and VHC_FUE_Id are stored but not resolved in this class.
    /// </summary>
    public int VHC_VHT_Id
    {
        get { return _model.VHC_VHT_Id; }
        private set
        {
            if (_model.VHC_VHT_Id != value)
            {
                _model.VHC_VHT_Id = value;
                OnPropertyChanged("VHC_VHT_Id");
            }
        }
    }
    public int VHC_PVT_Id
    {
        get { return _model.VHC_PVT_Id; }
        private set
        {
            if (_model.VHC_PVT_Id != value)
            {
                _model.VHC_PVT_Id = value;
                OnPropertyChanged("VHC_PVT_Id");
            }
        }
    }
    public int VHC_SUP_Id
    {
        get { return _model.VHC_SUP_Id; }
        private set
        {
            if (_model.VHC_SUP_Id != value)
            {
                _model.VHC_SUP_Id = value;
                OnPropertyChanged("VHC_SUP_Id");
            }
        }
    }
    /// <summary>
    /// A value of 0 means no setting is chosen for the vehicle itself, which makes
    /// ResourcePriceSetting fall back to the supplier's setting.
    /// </summary>
    public int VHC_RPS_Id
    {
        get { return _model.VHC_RPS_Id; }
        private set
        {
            if (_model.VHC_RPS_Id != value)
            {
                _model.VHC_RPS_Id = value;
                OnPropertyChanged("VHC_RPS_Id");
            }
        }
    }
    public int VHC_REG_Id
    {
        get { return _model.VHC_REG_Id; }
        private set
        {
            if (_model.VHC_REG_Id != value)
            {
                _model.VHC_REG_Id = value;
                OnPropertyChanged("VHC_REG_Id");
            }
        }
    }
    public int VHC_FEG_Id
    {
        get { return _model.VHC_FEG_Id; }
        private set
        {
            if (_model.VHC_FEG_Id != value)
            {
                _model.VHC_FEG_Id = value;
                OnPropertyChanged("VHC_FEG_Id");
            }
        }
    }
    public int VHC_CEG_Id
    {
        get { return _model.VHC_CEG_Id; }
        private set
        {
            if (_model.VHC_CEG_Id != value)
            {
                _model.VHC_CEG_Id = value;
                OnPropertyChanged("VHC_CEG_Id");
            }
        }
    }
    public int VHC_FUE_Id
    {
        get { return _model.VHC_FUE_Id; }
        private set
        {
            if (_model.VHC_FUE_Id != value)
            {
                _model.VHC_FUE_Id = value;
                OnPropertyChanged("VHC_FUE_Id");
            }
        }
    }
    /// <summary>
    /// Nullable flag: under lifted comparison null and false differ, so going from null to false
    /// counts as a change and raises VHC_NoFuelExtra.
    /// </summary>
    public bool? VHC_NoFuelExtra
    {
        get { return _model.VHC_NoFuelExtra; }
        private set
        {
            if (_model.VHC_NoFuelExtra != value)
            {
                _model.VHC_NoFuelExtra = value;
                OnPropertyChanged("VHC_NoFuelExtra");
            }
        }
    }
	public bool? VHC_NoCurrencyExtra
	{
		get { return _model.VHC_NoCurrencyExtra; }
		private set
		{
			if (_model.VHC_NoCurrencyExtra != value)
			{
				_model.VHC_NoCurrencyExtra = value;
				OnPropertyChanged("VHC_NoCurrencyExtra");
			}
		}
	}

    /// <summary>
    /// Unlike the two flags above, these two are plain bool, so they cannot hold an unset state.
    /// </summary>
    public bool VHC_AllowToRecalculateETAAutomatically
    {
        get { return _model.VHC_AllowToRecalculateETAAutomatically; }
        private set
        {
            if (_model.VHC_AllowToRecalculateETAAutomatically != value)
            {
                _model.VHC_AllowToRecalculateETAAutomatically = value;
                OnPropertyChanged("VHC_AllowToRecalculateETAAutomatically");
            }
        }
    }
    public bool VHC_AllowToRecalculateRouteAutomatically
    {
        get { return _model.VHC_AllowToRecalculateRouteAutomatically; }
        private set
        {
            if (_model.VHC_AllowToRecalculateRouteAutomatically != value)
            {
                _model.VHC_AllowToRecalculateRouteAutomatically = value;
                OnPropertyChanged("VHC_AllowToRecalculateRouteAutomatically");
            }
        }
    }
    /// <summary>
    /// The notification name is VHC_Number even though the value lives in _model.Code, and Load
    /// fills it from model.Code.
    /// </summary>
    public string VHC_Number
    {
        get { return _model.Code; }  // mean that VHC_Number is stored into Code field
        private set
        {
            if (_model.Code != value)
            {
                _model.Code = value;
                OnPropertyChanged("VHC_Number");
            }
        }
    }
    /// <summary>
    /// VHC_Name is the inherited Name rather than a field of _model; Load copies model.Name into
    /// it.
    /// </summary>
    public string VHC_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("VHC_Name");
            }
        }
    }
    public string VHC_Descr
    {
        get { return _model.VHC_Descr; }
        private set
        {
            if (_model.VHC_Descr != value)
            {
                _model.VHC_Descr = value;
                OnPropertyChanged("VHC_Descr");
            }
        }
    }
    public string VHC_RegNo
    {
        get { return _model.VHC_RegNo; }
        private set
        {
            if (_model.VHC_RegNo != value)
            {
                _model.VHC_RegNo = value;
                OnPropertyChanged("VHC_RegNo");
            }
        }
    }
    /// <summary>
    /// Lifted decimal? comparison decides whether a change is raised. With null and 5.0 it is true,
    /// so a change is raised. With null and null it is false, so nothing is raised. With 5.0 and
    /// 5.00 it is also false, because decimal equality ignores scale.
    /// </summary>
    public decimal? VHC_Volume
    {
        get { return _model.VHC_Volume; }
        private set
        {
            if (_model.VHC_Volume != value)
            {
                _model.VHC_Volume = value;
                OnPropertyChanged("VHC_Volume");
            }
        }
    }
    public decimal? VHC_Area
    {
        get { return _model.VHC_Area; }
        private set
        {
            if (_model.VHC_Area != value)
            {
                _model.VHC_Area = value;
                OnPropertyChanged("VHC_Area");
            }
        }
    }
    public decimal? VHC_Weight
    {
        get { return _model.VHC_Weight; }
        private set
        {
            if (_model.VHC_Weight != value)
            {
                _model.VHC_Weight = value;
                OnPropertyChanged("VHC_Weight");
            }
        }
    }
    public decimal? VHC_LoadMeter
    {
        get { return _model.VHC_LoadMeter; }
        private set
        {
            if (_model.VHC_LoadMeter != value)
            {
                _model.VHC_LoadMeter = value;
                OnPropertyChanged("VHC_LoadMeter");
            }
        }
    }
    /// <summary>
    /// The five extra dimensions are separate nullable decimals, not tied in this class to Volume,
    /// Area, Weight or LoadMeter.
    /// </summary>
    public decimal? VHC_ExtraDimension1
    {
        get { return _model.VHC_ExtraDimension1; }
        private set
        {
            if (_model.VHC_ExtraDimension1 != value)
            {
                _model.VHC_ExtraDimension1 = value;
                OnPropertyChanged("VHC_ExtraDimension1");
            }
        }
    }
    public decimal? VHC_ExtraDimension2
    {
        get { return _model.VHC_ExtraDimension2; }
        private set
        {
            if (_model.VHC_ExtraDimension2 != value)
            {
                _model.VHC_ExtraDimension2 = value;
                OnPropertyChanged("VHC_ExtraDimension2");
            }
        }
    }
    public decimal? VHC_ExtraDimension3
    {
        get { return _model.VHC_ExtraDimension3; }
        private set
        {
            if (_model.VHC_ExtraDimension3 != value)
            {
                _model.VHC_ExtraDimension3 = value;
                OnPropertyChanged("VHC_ExtraDimension3");
            }
        }
    }
    public decimal? VHC_ExtraDimension4
    {
        get { return _model.VHC_ExtraDimension4; }
        private set
        {
            if (_model.VHC_ExtraDimension4 != value)
            {
                _model.VHC_ExtraDimension4 = value;
                OnPropertyChanged("VHC_ExtraDimension4");
            }
        }
    }
    public decimal? VHC_ExtraDimension5
    {
        get { return _model.VHC_ExtraDimension5; }
        private set
        {
            if (_model.VHC_ExtraDimension5 != value)
            {
                _model.VHC_ExtraDimension5 = value;
                OnPropertyChanged("VHC_ExtraDimension5");
            }
        }
    }
    public decimal? VHC_Cost
    {
        get { return _model.VHC_Cost; }
        private set
        {
            if (_model.VHC_Cost != value)
            {
                _model.VHC_Cost = value;
                OnPropertyChanged("VHC_Cost");
            }
        }
    }
    public string VHC_EmissionClass
    {
        get { return _model.VHC_EmissionClass; }
        private set
        {
            if (_model.VHC_EmissionClass != value)
            {
                _model.VHC_EmissionClass = value;
                OnPropertyChanged("VHC_EmissionClass");
            }
        }
    }
    public decimal? VHC_EmissionGramPerKM
    {
        get { return _model.VHC_EmissionGramPerKM; }
        private set
        {
            if (_model.VHC_EmissionGramPerKM != value)
            {
                _model.VHC_EmissionGramPerKM = value;
                OnPropertyChanged("VHC_EmissionGramPerKM");
            }
        }
    }
	public decimal? VHC_FuelConsumption
	{
		get { return _model.VHC_FuelConsumption; }
		private set
		{
			if (_model.VHC_FuelConsumption != value)
			{
				_model.VHC_FuelConsumption = value;
				OnPropertyChanged("VHC_FuelConsumption");
			}
		}
	}
	public decimal? VHC_EmissionPricingWeightCapacity
    {
        get { return _model.VHC_EmissionPricingWeightCapacity; }
        private set
        {
            if (_model.VHC_EmissionPricingWeightCapacity != value)
            {
                _model.VHC_EmissionPricingWeightCapacity = value;
                OnPropertyChanged("VHC_EmissionPricingWeightCapacity");
            }
        }
    }
	/// <summary>
	/// The fallback and home locations are each stored as two separate nullable decimals, so one
	/// half of a pair can be null while the other is set. Nothing here checks that the two halves
	/// are set together or that they fall in any range.
	/// </summary>
	public decimal? VHC_RoutingFallbackLocationLongitude
	{
		get { return _model.VHC_RoutingFallbackLocationLongitude; }
		private set
		{
			if (_model.VHC_RoutingFallbackLocationLongitude != value)
			{
				_model.VHC_RoutingFallbackLocationLongitude = value;
				OnPropertyChanged("VHC_RoutingFallbackLocationLongitude");
			}
		}
	}
	public decimal? VHC_RoutingFallbackLocationLatitude
	{
		get { return _model.VHC_RoutingFallbackLocationLatitude; }
		private set
		{
			if (_model.VHC_RoutingFallbackLocationLatitude != value)
			{
				_model.VHC_RoutingFallbackLocationLatitude = value;
				OnPropertyChanged("VHC_RoutingFallbackLocationLatitude");
			}
		}
	}
	public decimal? VHC_RoutingHomeLocationLongitude
	{
		get { return _model.VHC_RoutingHomeLocationLongitude; }
		private set
		{
			if (_model.VHC_RoutingHomeLocationLongitude != value)
			{
				_model.VHC_RoutingHomeLocationLongitude = value;
				OnPropertyChanged("VHC_RoutingHomeLocationLongitude");
			}
		}
	}
	public decimal? VHC_RoutingHomeLocationLatitude
	{
		get { return _model.VHC_RoutingHomeLocationLatitude; }
		private set
		{
			if (_model.VHC_RoutingHomeLocationLatitude != value)
			{
				_model.VHC_RoutingHomeLocationLatitude = value;
				OnPropertyChanged("VHC_RoutingHomeLocationLatitude");
			}
		}
	}
	/// <summary>
	/// VHC_StayTime is a plain int, so an unset value cannot be told apart from 0 here.
	/// </summary>
	public int VHC_StayTime
    {
        get { return _model.VHC_StayTime; }
        private set
        {
            if (_model.VHC_StayTime != value)
            {
                _model.VHC_StayTime = value;
                OnPropertyChanged("VHC_StayTime");
            }
        }
    }
    public bool VHC_CostMandatory
    {
        get { return _model.VHC_CostMandatory; }
        private set
        {
            if (_model.VHC_CostMandatory != value)
            {
                _model.VHC_CostMandatory = value;
                OnPropertyChanged("VHC_CostMandatory");
            }
        }
    }
    /// <summary>
    /// Both factors are non-nullable decimals copied as given; this class applies no bounds or
    /// scaling to them.
    /// </summary>
    public decimal VHC_ServiceTimeFactor
    {
        get { return _model.VHC_ServiceTimeFactor; }
        private set
        {
            if (_model.VHC_ServiceTimeFactor != value)
            {
                _model.VHC_ServiceTimeFactor = value;
                OnPropertyChanged("VHC_ServiceTimeFactor");
            }
        }
    }
    public decimal VHC_DrivingTimeFactor
    {
        get { return _model.VHC_DrivingTimeFactor; }
        private set
        {
            if (_model.VHC_DrivingTimeFactor != value)
            {
                _model.VHC_DrivingTimeFactor = value;
                OnPropertyChanged("VHC_DrivingTimeFactor");
            }
        }
    }
    /// <summary>
    /// Maps onto the inherited Active; Load takes it from model.IsActive rather than from a VHC_
    /// field of the model.
    /// </summary>
    public bool VHC_Active
    {
        get { return Active; }
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("VHC_Active");
            }
        }
    }

    public bool VHC_SkipApproval
    {
        get { return _model.VHC_SkipApproval; }
        private set
        {
            if (_model.VHC_SkipApproval != value)
            {
                _model.VHC_SkipApproval = value;
                OnPropertyChanged("VHC_SkipApproval");
            }
        }
    }

    /// <summary>
    /// DateTime equality compares ticks, so reloading the same instant raises nothing, while any
    /// tick difference raises VHC_Changed.
    /// </summary>
    public DateTime VHC_Changed
    {
        get { return _model.VHC_Changed; }
        private set
        {
            if (_model.VHC_Changed != value)
            {
                _model.VHC_Changed = value;
                OnPropertyChanged("VHC_Changed");
            }
        }
    }

    /// <summary>
    /// Each read runs the Supplier getter again, and that getter calls GetSingle with
    /// loadIfNotExists: true.
    /// </summary>
    public string SupplierName { get { return this.Supplier?.Name; } }  // In the situation we don't found the supplier (in the system), we return null.

    #endregion Properties

    #region Constructors

    /// <summary>
    /// Passes no model to the base constructor; the second constructor hands its model to the base
    /// instead.
    /// </summary>
    public Vehicle(ICache cache) : base()
    {
        _cache = cache;
    }
    public Vehicle(ICache cache, Cyritia.Main.Model.Cache.Vehicle model) : base(model)
    {
		_cache = cache;
	}
	#endregion Constructors

	#region Implementations

	/// <summary>
	/// Only OFF_Id and ids reach GetVehicles. parentIds is not used, and the rows come from the
	/// cacheDataSource passed in, not from _cache.
	/// </summary>
	public override List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
	{
		return cacheDataSource.GetVehicles(OFF_Id, ids);
	}
	/// <summary>
	/// Copies the model's values through the private setters, so each field that changes raises its
	/// own VHC_ notification. When model is the same instance already held in _model, the
	/// _model-backed setters see equal values and raise nothing. OFF_Id is assigned directly, and
	/// the navigation properties use it together with the VHC_ ids.
	/// </summary>
	public override void Load(Cyritia.Main.Model.Cache.Vehicle model)
	{
		OFF_Id = model.OFF_Id;
		VHC_Id = model.Id;
		VHC_VHT_Id = model.VHC_VHT_Id;
		VHC_PVT_Id = model.VHC_PVT_Id;
		VHC_SUP_Id = model.VHC_SUP_Id;
		VHC_RPS_Id = model.VHC_RPS_Id;
		VHC_REG_Id = model.VHC_REG_Id;
		VHC_FEG_Id = model.VHC_FEG_Id;
		VHC_CEG_Id = model.VHC_CEG_Id;
		VHC_FUE_Id = model.VHC_FUE_Id;
		VHC_NoFuelExtra = model.VHC_NoFuelExtra;
		VHC_NoCurrencyExtra = model.VHC_NoCurrencyExtra;
		VHC_AllowToRecalculateETAAutomatically = model.VHC_AllowToRecalculateETAAutomatically;
		VHC_AllowToRecalculateRouteAutomatically = model.VHC_AllowToRecalculateRouteAutomatically;
		VHC_Number = model.Code;
		VHC_Name = model.Name;
		VHC_Descr = model.VHC_Descr;
		VHC_RegNo = model.VHC_RegNo;
		VHC_Volume = model.VHC_Volume;
		VHC_Area = model.VHC_Area;
		VHC_Weight = model.VHC_Weight;
		VHC_LoadMeter = model.VHC_LoadMeter;
		VHC_ExtraDimension1 = model.VHC_ExtraDimension1;
		VHC_ExtraDimension2 = model.VHC_ExtraDimension2;
		VHC_ExtraDimension3 = model.VHC_ExtraDimension3;
		VHC_ExtraDimension4 = model.VHC_ExtraDimension4;
		VHC_ExtraDimension5 = model.VHC_ExtraDimension5;
		VHC_EmissionClass = model.VHC_EmissionClass;
		VHC_EmissionGramPerKM = model.VHC_EmissionGramPerKM;
		VHC_FuelConsumption = model.VHC_FuelConsumption;
		VHC_EmissionPricingWeightCapacity = model.VHC_EmissionPricingWeightCapacity;
		VHC_RoutingFallbackLocationLongitude = model.VHC_RoutingFallbackLocationLongitude;
		VHC_RoutingFallbackLocationLatitude = model.VHC_RoutingFallbackLocationLatitude;
		VHC_RoutingHomeLocationLongitude = model.VHC_RoutingHomeLocationLongitude;
		VHC_RoutingHomeLocationLatitude = model.VHC_RoutingHomeLocationLatitude;
		VHC_Cost = model.VHC_Cost;
		VHC_StayTime = model.VHC_StayTime;
		VHC_CostMandatory = model.VHC_CostMandatory;
		VHC_ServiceTimeFactor = model.VHC_ServiceTimeFactor;
		VHC_DrivingTimeFactor = model.VHC_DrivingTimeFactor;
		VHC_Active = model.IsActive;
		VHC_Changed = model.VHC_Changed;
		VHC_SkipApproval = model.VHC_SkipApproval;
	}
    #endregion Implementations

    #region Methods

    /// <summary>
    /// Looks the supplier up again on every read and stores nothing on this object; the type is
    /// nullable, and SupplierName and ResourcePriceSetting both check for null.
    /// </summary>
    public Supplier? Supplier { get => _cache.Suppliers.GetSingle(OFF_Id, VHC_SUP_Id, loadIfNotExists: true); }
    /// <summary>
    /// Resolved on each read from OFF_Id and VHC_VHT_Id, in the same way as Supplier.
    /// </summary>
    public VehicleType VehicleType { get => _cache.VehicleTypes.GetSingle(OFF_Id, VHC_VHT_Id, loadIfNotExists: true); }
    /// <summary>
    /// Picks the pricing setting in two steps. With VHC_RPS_Id = 3, setting 3 comes from the cache.
    /// With VHC_RPS_Id = 0 and VHC_SUP_Id = 7, supplier 7's ResourcePriceSetting is returned. On
    /// that path the Supplier getter runs twice, once for the null check and once for the value.
    /// </summary>
    public ResourcePricingSetting ResourcePriceSetting
    {
        get
        {
            // First check the one selected for the specific vehicle:
            if (VHC_RPS_Id != 0) return _cache.ResourcePricingSettings.GetSingle(OFF_Id, VHC_RPS_Id, loadIfNotExists: true);

            // Second check the one selected in the selected supplier for the vehicle:
            if (Supplier != null) return Supplier.ResourcePriceSetting;

            // Reached only when VHC_RPS_Id is 0 and no supplier is found, so callers must handle
            // null.
            return null;
        }
    }

    /// <summary>
    /// Gets a list of vehicle delivery options (f.ex. "static time", "DriversNormPerTrip" etc.)
    /// </summary>
    public List<VehicleDeliveryOption> VehicleDeliveryOptions { get => _cache.VehicleDeliveryOptions.GetAll(OFF_Id, VHC_Id); }

    /// <summary>
    /// Gets a list of vehicle capacities
    /// </summary>
    public List<VehicleCapacity> VehicleCapacities { get => _cache.VehicleCapacities.GetAll(OFF_Id, VHC_Id); }

    /// <summary>
    /// Gets the region of the vehicle
    /// </summary>
    public Region Region { get => _cache.Regions.GetSingle(OFF_Id, VHC_REG_Id, loadIfNotExists: true); }
    #endregion Methods
}

/// <summary>
/// The primary constructor captures cache, and every Vehicle created here receives that same ICache
/// instance for its lookups.
/// </summary>
public class VehicleFactory(ICache cache) : IVehicleFactory
{
	public Vehicle Create()
	{
		return new Vehicle(cache);
	}
	/// <summary>
	/// The model goes to the base through the second Vehicle constructor; Load is not called here,
	/// so no per-property notifications are raised.
	/// </summary>
	public Vehicle Create(Cyritia.Main.Model.Cache.Vehicle model)
	{
		return new Vehicle(cache, model);
	}
}
