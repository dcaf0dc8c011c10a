/*
 * Wraps a cached price vehicle type model as a bindable item whose properties raise change
 * notifications, and resolves its service list through the shared cache. GetData fetches the raw
 * models for an office from the server-side cache source. Load copies one model into the item
 * through each private setter, so a notification fires only for values that actually changed.
 * Identity fields (Id, ParentId, Order, Code, Name, Default, Active) live in base members, while
 * the rest are read and written directly on the wrapped _model. The service list link is not
 * stored: each read of ServiceList, SEL_Order or SEL_Code_PVT_Name asks the cache again using
 * OFF_Id and PVT_SEL_Id, so those must be loaded first.
 */
using System.Text;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceVehicleType : CacheItem<Model.Cache.PriceVehicleType>
{
    /// <summary>
    /// Client-side cache used in this class only for the service list lookup; it is set once in the
    /// constructor and never replaced.
    /// </summary>
    protected readonly ICache _cache;

    #region Properties

    /// <summary>
    /// Alias of the base Id; like every setter in this class it returns early when the value is
    /// unchanged, so loading an identical model raises no notification for this field.
    /// </summary>
    public int PVT_Id
    {
        get => Id;
        private set
        {
            if (Id == value)
                return;

            Id = value;
            OnPropertyChanged(nameof(PVT_Id));
        }
    }

    /// <summary>
    /// Stored on the wrapped model rather than in a base member, so the getter always reflects
    /// whatever _model currently holds.
    /// </summary>
    public int PVT_EMC_Id
    {
        get => _model.PVT_EMC_Id;
        private set
        {
            if (_model.PVT_EMC_Id == value)
                return;

            _model.PVT_EMC_Id = value;
            OnPropertyChanged(nameof(PVT_EMC_Id));
        }
    }

    public int PVT_TEV_Id
    {
        get => _model.PVT_TEV_Id;
        private set
        {
            if (_model.PVT_TEV_Id == value)
                return;

            _model.PVT_TEV_Id = value;
            OnPropertyChanged(nameof(PVT_TEV_Id));
        }
    }

    /// <summary>
    /// Alias of the base ParentId, which Load fills from the model's ParentId; ServiceList uses it
    /// as the service list id, so changing it changes which service list the item resolves to.
    /// </summary>
    public int PVT_SEL_Id
    {
        get => ParentId;
        private set
        {
            if (ParentId == value)
                return;

            ParentId = value;
            OnPropertyChanged(nameof(PVT_SEL_Id));
        }
    }

    public int PVT_FUE_Id
    {
        get => _model.PVT_FUE_Id;
        private set
        {
            if (_model.PVT_FUE_Id == value)
                return;

            _model.PVT_FUE_Id = value;
            OnPropertyChanged(nameof(PVT_FUE_Id));
        }
    }

    public int PVT_Co2EmissionClassEU
    {
        get => _model.PVT_Co2EmissionClassEU;
        private set
        {
            if (_model.PVT_Co2EmissionClassEU == value)
                return;

            _model.PVT_Co2EmissionClassEU = value;
            OnPropertyChanged(nameof(PVT_Co2EmissionClassEU));
        }
    }

    /// <summary>
    /// Nullable, and the lifted equality treats null as equal only to null, so going from a number
    /// to null (or back) still counts as a change and raises a notification.
    /// </summary>
    public int? PVT_TotalWeight
    {
        get => _model.PVT_TotalWeight;
        private set
        {
            if (_model.PVT_TotalWeight == value)
                return;

            _model.PVT_TotalWeight = value;
            OnPropertyChanged(nameof(PVT_TotalWeight));
        }
    }

    public int? PVT_AxleWeight
    {
        get => _model.PVT_AxleWeight;
        private set
        {
            if (_model.PVT_AxleWeight == value)
                return;

            _model.PVT_AxleWeight = value;
            OnPropertyChanged(nameof(PVT_AxleWeight));
        }
    }

    public int? PVT_NumberOfAxles
    {
        get => _model.PVT_NumberOfAxles;
        private set
        {
            if (_model.PVT_NumberOfAxles == value)
                return;

            _model.PVT_NumberOfAxles = value;
            OnPropertyChanged(nameof(PVT_NumberOfAxles));
        }
    }

    public int? PVT_Height
    {
        get => _model.PVT_Height;
        private set
        {
            if (_model.PVT_Height == value)
                return;

            _model.PVT_Height = value;
            OnPropertyChanged(nameof(PVT_Height));
        }
    }

    public int? PVT_Length
    {
        get => _model.PVT_Length;
        private set
        {
            if (_model.PVT_Length == value)
                return;

            _model.PVT_Length = value;
            OnPropertyChanged(nameof(PVT_Length));
        }
    }

    public int? PVT_Width
    {
        get => _model.PVT_Width;
        private set
        {
            if (_model.PVT_Width == value)
                return;

            _model.PVT_Width = value;
            OnPropertyChanged(nameof(PVT_Width));
        }
    }

    public int? PVT_CylinderCapacity
    {
        get => _model.PVT_CylinderCapacity;
        private set
        {
            if (_model.PVT_CylinderCapacity == value)
                return;

            _model.PVT_CylinderCapacity = value;
            OnPropertyChanged(nameof(PVT_CylinderCapacity));
        }
    }

    public int? PVT_HeightAboveFrontAxle
    {
        get => _model.PVT_HeightAboveFrontAxle;
        private set
        {
            if (_model.PVT_HeightAboveFrontAxle == value)
                return;

            _model.PVT_HeightAboveFrontAxle = value;
            OnPropertyChanged(nameof(PVT_HeightAboveFrontAxle));
        }
    }

    public bool PVT_ParticleFilterInstalled
    {
        get => _model.PVT_ParticleFilterInstalled;
        private set
        {
            if (_model.PVT_ParticleFilterInstalled == value)
                return;

            _model.PVT_ParticleFilterInstalled = value;
            OnPropertyChanged(nameof(PVT_ParticleFilterInstalled));
        }
    }

    /// <summary>
    /// Decimal equality compares by value, so a stored 1.0 and an incoming 1.00 count as equal and
    /// raise no notification.
    /// </summary>
    public decimal? PVT_EmissionGramPerKM
    {
        get => _model.PVT_EmissionGramPerKM;
        private set
        {
            if (_model.PVT_EmissionGramPerKM == value)
                return;

            _model.PVT_EmissionGramPerKM = value;
            OnPropertyChanged(nameof(PVT_EmissionGramPerKM));
        }
    }

    public decimal? PVT_FuelConsumption
    {
        get => _model.PVT_FuelConsumption;
        private set
        {
            if (_model.PVT_FuelConsumption == value)
                return;

            _model.PVT_FuelConsumption = value;
            OnPropertyChanged(nameof(PVT_FuelConsumption));
        }
    }

    public decimal? PVT_EmissionPricingWeightCapacity
    {
        get => _model.PVT_EmissionPricingWeightCapacity;
        private set
        {
            if (_model.PVT_EmissionPricingWeightCapacity == value)
                return;

            _model.PVT_EmissionPricingWeightCapacity = value;
            OnPropertyChanged(nameof(PVT_EmissionPricingWeightCapacity));
        }
    }

    /// <summary>
    /// Alias of the base Order, filled from the model's Order in Load.
    /// </summary>
    public int PVT_Order
    {
        get => Order;
        private set
        {
            if (Order == value)
                return;

            Order = value;
            OnPropertyChanged(nameof(PVT_Order));
        }
    }

    public int PVT_PreferredRoutesPenalty
    {
        get => _model.PVT_PreferredRoutesPenalty;
        private set
        {
            if (_model.PVT_PreferredRoutesPenalty == value)
                return;

            _model.PVT_PreferredRoutesPenalty = value;
            OnPropertyChanged(nameof(PVT_PreferredRoutesPenalty));
        }
    }

    /// <summary>
    /// String equality compares content, so assigning a different instance with the same text is
    /// treated as no change.
    /// </summary>
    public string PVT_Code
    {
        get => Code;
        private set
        {
            if (Code == value)
                return;

            Code = value;
            OnPropertyChanged(nameof(PVT_Code));
        }
    }

    public string PVT_Name
    {
        get => Name;
        private set
        {
            if (Name == value)
                return;

            Name = value;
            OnPropertyChanged(nameof(PVT_Name));
        }
    }

    /// <summary>
    /// Reference-type text stored on the model; null and an empty string compare as different, so
    /// switching between them raises a notification.
    /// </summary>
    public string PVT_Descr
    {
        get => _model.PVT_Descr;
        private set
        {
            if (_model.PVT_Descr == value)
                return;

            _model.PVT_Descr = value;
            OnPropertyChanged(nameof(PVT_Descr));
        }
    }

    public string PVT_VehicleProfile
    {
        get => _model.PVT_VehicleProfile;
        private set
        {
            if (_model.PVT_VehicleProfile == value)
                return;

            _model.PVT_VehicleProfile = value;
            OnPropertyChanged(nameof(PVT_VehicleProfile));
        }
    }

    public string PVT_VehicleTollSubscriptions
    {
        get => _model.PVT_VehicleTollSubscriptions;
        private set
        {
            if (_model.PVT_VehicleTollSubscriptions == value)
                return;

            _model.PVT_VehicleTollSubscriptions = value;
            OnPropertyChanged(nameof(PVT_VehicleTollSubscriptions));
        }
    }

    public string PVT_PreferredRoutes
    {
        get => _model.PVT_PreferredRoutes;
        private set
        {
            if (_model.PVT_PreferredRoutes == value)
                return;

            _model.PVT_PreferredRoutes = value;
            OnPropertyChanged(nameof(PVT_PreferredRoutes));
        }
    }

    /// <summary>
    /// Unlike the other setters this compares by reference, so a new Color instance with the same
    /// components still counts as a change, is stored and raises a notification; only assigning the
    /// very same instance is skipped.
    /// </summary>
    public Color PVT_Color
    {
        get => _model.PVT_Color;
        private set
        {
            if (ReferenceEquals(_model.PVT_Color, value))
                return;

            _model.PVT_Color = value;
            OnPropertyChanged(nameof(PVT_Color));
        }
    }

    /// <summary>
    /// Uses the same reference comparison as PVT_Color.
    /// </summary>
    public Color PVT_BackgroundColor
    {
        get => _model.PVT_BackgroundColor;
        private set
        {
            if (ReferenceEquals(_model.PVT_BackgroundColor, value))
                return;

            _model.PVT_BackgroundColor = value;
            OnPropertyChanged(nameof(PVT_BackgroundColor));
        }
    }

    /// <summary>
    /// Alias of the base Default, filled from the model's IsDefault in Load.
    /// </summary>
    public bool PVT_Default
    {
        get => Default;
        private set
        {
            if (Default == value)
                return;

            Default = value;

            OnPropertyChanged(nameof(PVT_Default));
        }
    }

    public bool PVT_AvailInternet
    {
        get => _model.PVT_AvailInternet;
        private set
        {
            if (_model.PVT_AvailInternet == value)
                return;

            _model.PVT_AvailInternet = value;
            OnPropertyChanged(nameof(PVT_AvailInternet));
        }
    }

    /// <summary>
    /// If true, causes the extra polyline layer "TruckAttributesMapLayer" to be used when searching for third party maps.
    /// </summary>
    public bool PVT_UseTruckAttributesMapLayer
    {
        get => _model.PVT_UseTruckAttributesMapLayer;
        private set
        {
            if (_model.PVT_UseTruckAttributesMapLayer == value)
                return;

            _model.PVT_UseTruckAttributesMapLayer = value;
            OnPropertyChanged(nameof(PVT_UseTruckAttributesMapLayer));
        }
    }

    /// <summary>
    /// The intended service time at the visit when a vehicle first time arrives at a physical location.
    /// </summary>
    public int? PVT_ServiceTimeFirstStopSeconds
    {
        // Nullable seconds; null and 0 compare as different, so changing between them raises a
        // notification.
        get => _model.PVT_ServiceTimeFirstStopSeconds;
        private set
        {
            if (_model.PVT_ServiceTimeFirstStopSeconds == value)
                return;

            _model.PVT_ServiceTimeFirstStopSeconds = value;
            OnPropertyChanged(nameof(PVT_ServiceTimeFirstStopSeconds));
        }
    }

    /// <summary>
    /// The intended service time at the visit when a vehicle arrives again at a physical location.
    /// </summary>
    public int? PVT_ServiceTimeAdditionalStopSeconds
    {
        get => _model.PVT_ServiceTimeAdditionalStopSeconds;
        private set
        {
            if (_model.PVT_ServiceTimeAdditionalStopSeconds == value)
                return;

            _model.PVT_ServiceTimeAdditionalStopSeconds = value;
            OnPropertyChanged(nameof(PVT_ServiceTimeAdditionalStopSeconds));
        }
    }

    /// <summary>
    /// Alias of the base Active, filled from the model's IsActive in Load.
    /// </summary>
    public bool PVT_Active
    {
        get => Active;
        private set
        {
            if (Active == value)
                return;

            Active = value;
            OnPropertyChanged(nameof(PVT_Active));
        }
    }

    /// <summary>
    /// Not cached: every read calls the cache with the current OFF_Id and PVT_SEL_Id, so a caller
    /// needing it more than once should keep the result, as SEL_Code_PVT_Name does; null when the
    /// cache finds no match.
    /// </summary>
    public ServiceList? ServiceList => _cache.ServiceLists.GetSingle(OFF_Id, PVT_SEL_Id, true);
    /// <summary>
    /// Falls back to 0 when no service list is found, so such items sort as if their service list
    /// order were 0.
    /// </summary>
    public int SEL_Order => ServiceList?.SEL_Order ?? 0;

    /// <summary>
    /// Prefixes the name with the service list code in parentheses, e.g. code "A1" and name "Van"
    /// give "(A1) Van"; with no service list it returns the bare name.
    /// </summary>
    public string SEL_Code_PVT_Name
    {
        get
        {
            // Read once into a local because each ServiceList access is a fresh cache lookup.
            var service = ServiceList;

            if (service is not null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append('(');
                sb.Append(service.Code);
                sb.Append(") ");
                sb.Append(PVT_Name);
                return sb.ToString();
            }

            return PVT_Name;
        }
    }

    #endregion

    /// <summary>
    /// Only takes the cache; the item's values arrive later through Load.
    /// </summary>
    public PriceVehicleType(ICache cache) => _cache = cache;

    /// <summary>
    /// Queries by office and item ids only; parentIds is accepted from the caller but not
    /// forwarded, unlike PriceZone.GetData which also passes it on.
    /// </summary>
    public override List<ResultContainer>? GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetPriceVehicleTypes(OFF_Id, ids);

    /// <summary>
    /// Assigns every field through its setter so each changed value raises its own notification;
    /// OFF_Id is written directly, and the base-backed aliases map differently named model members
    /// (ParentId to PVT_SEL_Id, IsDefault to PVT_Default, IsActive to PVT_Active).
    /// </summary>
    public override void Load(Model.Cache.PriceVehicleType model)
    {
        // OFF_Id is set first, so any handler reacting to the notifications that follow already
        // sees the new office when it reads ServiceList.
        OFF_Id = model.OFF_Id;
        PVT_Id = model.Id;
        PVT_EMC_Id = model.PVT_EMC_Id;
        PVT_TEV_Id = model.PVT_TEV_Id;
        PVT_SEL_Id = model.ParentId;
        PVT_FUE_Id = model.PVT_FUE_Id;
        PVT_Co2EmissionClassEU = model.PVT_Co2EmissionClassEU;
        PVT_TotalWeight = model.PVT_TotalWeight;
        PVT_AxleWeight = model.PVT_AxleWeight;
        PVT_NumberOfAxles = model.PVT_NumberOfAxles;
        PVT_Height = model.PVT_Height;
        PVT_Length = model.PVT_Length;
        PVT_Width = model.PVT_Width;
        PVT_CylinderCapacity = model.PVT_CylinderCapacity;
        PVT_HeightAboveFrontAxle = model.PVT_HeightAboveFrontAxle;
        PVT_ParticleFilterInstalled = model.PVT_ParticleFilterInstalled;
        PVT_EmissionGramPerKM = model.PVT_EmissionGramPerKM;
        PVT_FuelConsumption = model.PVT_FuelConsumption;
        PVT_EmissionPricingWeightCapacity = model.PVT_EmissionPricingWeightCapacity;
        PVT_Order = model.Order;
        PVT_PreferredRoutesPenalty = model.PVT_PreferredRoutesPenalty;
        PVT_Code = model.Code;
        PVT_Name = model.Name;
        PVT_Descr = model.PVT_Descr;
        PVT_VehicleProfile = model.PVT_VehicleProfile;
        PVT_VehicleTollSubscriptions = model.PVT_VehicleTollSubscriptions;
        PVT_PreferredRoutes = model.PVT_PreferredRoutes;
        PVT_Color = model.PVT_Color;
        PVT_BackgroundColor = model.PVT_BackgroundColor;
        PVT_Default = model.IsDefault;
        PVT_AvailInternet = model.PVT_AvailInternet;
        PVT_UseTruckAttributesMapLayer = model.PVT_UseTruckAttributesMapLayer;
        PVT_ServiceTimeFirstStopSeconds = model.PVT_ServiceTimeFirstStopSeconds;
        PVT_ServiceTimeAdditionalStopSeconds = model.PVT_ServiceTimeAdditionalStopSeconds;
        PVT_Active = model.IsActive;
    }
}
