/*
 * Wraps one cached price collection calculation record and exposes its columns as properties that
 * notify listeners when they change; outside code can read them but not set them. Related cached
 * data is fetched on demand through the shared ICache: the owning price list, price conditions,
 * sub-items and the calculation possibility. Load copies a model's values in through the private
 * setters. Each setter writes to the base class's Id, ParentId, Code, Name or Active, or to the
 * wrapped _model, and raises OnPropertyChanged only when the stored value actually differs.
 * GetData pulls raw rows from a cache data source for given parent and item ids. The factory at
 * the end hands out instances bound to one ICache.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using PriceCollectionCalculationSubItem = Cyritia.Main.Common.CacheItems.DataItems.PriceCollectionCalculationSubItem;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Cache item for one price collection calculation row. Identity, parent, code, name and active
/// state live in base-class members. Every other column lives in the inherited _model.
/// </summary>
public class PriceCollectionCalculation : CacheItem<Model.Cache.PriceCollectionCalculation>
{
    /// <summary>
    /// Shared cache used by every lookup property below. It is assigned once in either constructor
    /// and never replaced.
    /// </summary>
    protected readonly ICache _cache;


    /// <summary>
    /// Backed by the base Id rather than _model. The inequality check means that reloading an
    /// identical id raises no PropertyChanged.
    /// </summary>
    public int PCC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(PCC_Id));
            }
        }
    }

    /// <summary>
    /// Stored in the base ParentId. PLI_Id, PLI_ResourcePriceList and FullName all resolve the
    /// owning price list through this value.
    /// </summary>
    public int PCC_PLI_Id
    {
        get => ParentId;
        private set
        {
            if (ParentId != value)
            {
                ParentId = value;
                OnPropertyChanged(nameof(PCC_PLI_Id));
            }
        }
    }

    /// <summary>
    /// The model keeps the enum as an int, so the getter casts to the enum and the setter casts
    /// back. An int that matches no named member still round-trips unchanged.
    /// </summary>
    public PIY_PriceItemType PCC_PIY_Id
    {
        get => (PIY_PriceItemType)_model.PCC_PIY_Id;
        private set
        {
            if (_model.PCC_PIY_Id != (int)value)
            {
                _model.PCC_PIY_Id = (int)value;
                OnPropertyChanged(nameof(PCC_PIY_Id));
            }
        }
    }

    /// <summary>
    /// Plain int copied from the model. This class never resolves it to another calculation.
    /// </summary>
    public int PCC_PCC_Id_Override
    {
        get => _model.PCC_PCC_Id_Override;
        private set
        {
            if (_model.PCC_PCC_Id_Override != value)
            {
                _model.PCC_PCC_Id_Override = value;
                OnPropertyChanged(nameof(PCC_PCC_Id_Override));
            }
        }
    }


    /// <summary>
    /// Key that PriceCalculationPossibility uses for its cache lookup. Changing it changes what
    /// PCP_PMO_Id and PCP_PPT_Id return on the next read.
    /// </summary>
    public int PCC_PCP_Id
    {
        get => _model.PCC_PCP_Id;
        private set
        {
            if (_model.PCC_PCP_Id != value)
            {
                _model.PCC_PCP_Id = value;
                OnPropertyChanged(nameof(PCC_PCP_Id));
            }
        }
    }

    /// <summary>
    /// Same int-backed enum pattern as PCC_PIY_Id. The comparison is made on the int form, so only
    /// a real value change notifies.
    /// </summary>
    public RPC_ResourcePriceCopyMode PCC_RPC_Id
    {
        get => (RPC_ResourcePriceCopyMode)_model.PCC_RPC_Id;
        private set
        {
            if (_model.PCC_RPC_Id != (int)value)
            {
                _model.PCC_RPC_Id = (int)value;
                OnPropertyChanged(nameof(PCC_RPC_Id));
            }
        }
    }

    /// <summary>
    /// Int-backed enum, stored and compared as an int in the model.
    /// </summary>
    public STY_ShipmentType PCC_STY_Id
    {
        get => (STY_ShipmentType)_model.PCC_STY_Id;
        private set
        {
            if (_model.PCC_STY_Id != (int)value)
            {
                _model.PCC_STY_Id = (int)value;
                OnPropertyChanged(nameof(PCC_STY_Id));
            }
        }
    }

    /// <summary>
    /// Int-backed enum, stored and compared as an int in the model.
    /// </summary>
    public PWD_PriceWeightDimension PCC_PWD_Id
    {
        get => (PWD_PriceWeightDimension)_model.PCC_PWD_Id;
        private set
        {
            if (_model.PCC_PWD_Id != (int)value)
            {
                _model.PCC_PWD_Id = (int)value;
                OnPropertyChanged(nameof(PCC_PWD_Id));
            }
        }
    }

    /// <summary>
    /// Plain int id column. Like the ones after it, it is only stored and notified here and never
    /// looked up.
    /// </summary>
    public int PCC_WCA_Id
    {
        get => _model.PCC_WCA_Id;
        private set
        {
            if (_model.PCC_WCA_Id != value)
            {
                _model.PCC_WCA_Id = value;
                OnPropertyChanged(nameof(PCC_WCA_Id));
            }
        }
    }

    public int PCC_PZC_Id
    {
        get => _model.PCC_PZC_Id;
        private set
        {
            if (_model.PCC_PZC_Id != value)
            {
                _model.PCC_PZC_Id = value;
                OnPropertyChanged(nameof(PCC_PZC_Id));
            }
        }
    }

    public int PCC_TAX_Id
    {
        get => _model.PCC_TAX_Id;
        private set
        {
            if (_model.PCC_TAX_Id != value)
            {
                _model.PCC_TAX_Id = value;
                OnPropertyChanged(nameof(PCC_TAX_Id));
            }
        }
    }

    public int PCC_PAE_Id
    {
        get => _model.PCC_PAE_Id;
        private set
        {
            if (_model.PCC_PAE_Id != value)
            {
                _model.PCC_PAE_Id = value;
                OnPropertyChanged(nameof(PCC_PAE_Id));
            }
        }
    }

    public int PCC_RPS_Id
    {
        get => _model.PCC_RPS_Id;
        private set
        {
            if (_model.PCC_RPS_Id != value)
            {
                _model.PCC_RPS_Id = value;
                OnPropertyChanged(nameof(PCC_RPS_Id));
            }
        }
    }

    public int PCC_PRG_Id
    {
        get => _model.PCC_PRG_Id;
        private set
        {
            if (_model.PCC_PRG_Id != value)
            {
                _model.PCC_PRG_Id = value;
                OnPropertyChanged(nameof(PCC_PRG_Id));
            }
        }
    }

    public int PCC_CUR_Id
    {
        get => _model.PCC_CUR_Id;
        private set
        {
            if (_model.PCC_CUR_Id != value)
            {
                _model.PCC_CUR_Id = value;
                OnPropertyChanged(nameof(PCC_CUR_Id));
            }
        }
    }

    /// <summary>
    /// Stored in the base Code. PCC_CodeAndName reads it to decide whether to prefix the name.
    /// </summary>
    public string PCC_Code
    {
        get => Code;
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged(nameof(PCC_Code));
            }
        }
    }

    /// <summary>
    /// Stored in the base Name. FullName and PCC_CodeAndName build their text from it.
    /// </summary>
    public string PCC_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged(nameof(PCC_Name));
            }
        }
    }

    /// <summary>
    /// String inequality compares content. A change from null to an empty string therefore counts
    /// as a change and raises a notification.
    /// </summary>
    public string? PCC_Descr
    {
        get => _model.PCC_Descr;
        private set
        {
            if (_model.PCC_Descr != value)
            {
                _model.PCC_Descr = value;
                OnPropertyChanged(nameof(PCC_Descr));
            }
        }
    }

    /// <summary>
    /// Nullable string copied verbatim from the model. No format check is made here.
    /// </summary>
    public string? PCC_ForceZipFrom
    {
        get => _model.PCC_ForceZipFrom;
        private set
        {
            if (_model.PCC_ForceZipFrom != value)
            {
                _model.PCC_ForceZipFrom = value;
                OnPropertyChanged(nameof(PCC_ForceZipFrom));
            }
        }
    }

    public string? PCC_ForceZipTo
    {
        get => _model.PCC_ForceZipTo;
        private set
        {
            if (_model.PCC_ForceZipTo != value)
            {
                _model.PCC_ForceZipTo = value;
                OnPropertyChanged(nameof(PCC_ForceZipTo));
            }
        }
    }

    /// <summary>
    /// Lifted decimal? comparison: null and 0 are treated as different, so a switch between them
    /// notifies. Nothing here checks it against PCC_MaximumPrice.
    /// </summary>
    public decimal? PCC_MinimumPrice
    {
        get => _model.PCC_MinimumPrice;
        private set
        {
            if (_model.PCC_MinimumPrice != value)
            {
                _model.PCC_MinimumPrice = value;
                OnPropertyChanged(nameof(PCC_MinimumPrice));
            }
        }
    }

    public decimal? PCC_MaximumPrice
    {
        get => _model.PCC_MaximumPrice;
        private set
        {
            if (_model.PCC_MaximumPrice != value)
            {
                _model.PCC_MaximumPrice = value;
                OnPropertyChanged(nameof(PCC_MaximumPrice));
            }
        }
    }

    /// <summary>
    /// Not the same value as DefaultQuantity_Unit1/Unit2, which come from the price conditions
    /// rather than this column.
    /// </summary>
    public decimal? PCC_DefaultQuantity
    {
        get => _model.PCC_DefaultQuantity;
        private set
        {
            if (_model.PCC_DefaultQuantity != value)
            {
                _model.PCC_DefaultQuantity = value;
                OnPropertyChanged(nameof(PCC_DefaultQuantity));
            }
        }
    }

    /// <summary>
    /// Boolean flag columns from here on follow one pattern. Each writes through to _model and
    /// notifies only on a real flip.
    /// </summary>
    public bool PCC_UseTotalDistance
    {
        get => _model.PCC_UseTotalDistance;
        private set
        {
            if (_model.PCC_UseTotalDistance != value)
            {
                _model.PCC_UseTotalDistance = value;
                OnPropertyChanged(nameof(PCC_UseTotalDistance));
            }
        }
    }

    public bool PCC_UseTotalTime
    {
        get => _model.PCC_UseTotalTime;
        private set
        {
            if (_model.PCC_UseTotalTime != value)
            {
                _model.PCC_UseTotalTime = value;
                OnPropertyChanged(nameof(PCC_UseTotalTime));
            }
        }
    }

    public bool PCC_AcceptFailure
    {
        get => _model.PCC_AcceptFailure;
        private set
        {
            if (_model.PCC_AcceptFailure != value)
            {
                _model.PCC_AcceptFailure = value;
                OnPropertyChanged(nameof(PCC_AcceptFailure));
            }
        }
    }

    public bool PCC_NoFuelExtra
    {
        get => _model.PCC_NoFuelExtra;
        private set
        {
            if (_model.PCC_NoFuelExtra != value)
            {
                _model.PCC_NoFuelExtra = value;
                OnPropertyChanged(nameof(PCC_NoFuelExtra));
            }
        }
    }

    public bool PCC_NoFuelExtraResource
    {
        get => _model.PCC_NoFuelExtraResource;
        private set
        {
            if (_model.PCC_NoFuelExtraResource != value)
            {
                _model.PCC_NoFuelExtraResource = value;
                OnPropertyChanged(nameof(PCC_NoFuelExtraResource));
            }
        }
    }

    public bool PCC_NoFuelExtraOnResourceCopy
    {
        get => _model.PCC_NoFuelExtraOnResourceCopy;
        private set
        {
            if (_model.PCC_NoFuelExtraOnResourceCopy != value)
            {
                _model.PCC_NoFuelExtraOnResourceCopy = value;
                OnPropertyChanged(nameof(PCC_NoFuelExtraOnResourceCopy));
            }
        }
    }


    public bool PCC_NoCurrencyExtra
    {
        get => _model.PCC_NoCurrencyExtra;
        private set
        {
            if (_model.PCC_NoCurrencyExtra != value)
            {
                _model.PCC_NoCurrencyExtra = value;
                OnPropertyChanged(nameof(PCC_NoCurrencyExtra));
            }
        }
    }

    public bool PCC_NoCurrencyExtraOnResourceCopy
    {
        get => _model.PCC_NoCurrencyExtraOnResourceCopy;
        private set
        {
            if (_model.PCC_NoCurrencyExtraOnResourceCopy != value)
            {
                _model.PCC_NoCurrencyExtraOnResourceCopy = value;
                OnPropertyChanged(nameof(PCC_NoCurrencyExtraOnResourceCopy));
            }
        }
    }

    public bool PCC_ConstructionServiceItem
    {
        get => _model.PCC_ConstructionServiceItem;
        private set
        {
            if (_model.PCC_ConstructionServiceItem != value)
            {
                _model.PCC_ConstructionServiceItem = value;
                OnPropertyChanged(nameof(PCC_ConstructionServiceItem));
            }
        }
    }

    public bool PCC_NotResourceConstructionService
    {
        get => _model.PCC_NotResourceConstructionService;
        private set
        {
            if (_model.PCC_NotResourceConstructionService != value)
            {
                _model.PCC_NotResourceConstructionService = value;
                OnPropertyChanged(nameof(PCC_NotResourceConstructionService));
            }
        }
    }

    public bool PCC_ExemptFromDiscount
    {
        get => _model.PCC_ExemptFromDiscount;
        private set
        {
            if (_model.PCC_ExemptFromDiscount != value)
            {
                _model.PCC_ExemptFromDiscount = value;
                OnPropertyChanged(nameof(PCC_ExemptFromDiscount));
            }
        }
    }

    public bool PCC_ExemptFromDiscountResource
    {
        get => _model.PCC_ExemptFromDiscountResource;
        private set
        {
            if (_model.PCC_ExemptFromDiscountResource != value)
            {
                _model.PCC_ExemptFromDiscountResource = value;
                OnPropertyChanged(nameof(PCC_ExemptFromDiscountResource));
            }
        }
    }

    public bool PCC_ResourceMandatory
    {
        get => _model.PCC_ResourceMandatory;
        private set
        {
            if (_model.PCC_ResourceMandatory != value)
            {
                _model.PCC_ResourceMandatory = value;
                OnPropertyChanged(nameof(PCC_ResourceMandatory));
            }
        }
    }

    /// <summary>
    /// Stored independently of PCC_UseWorstPrice. Nothing in this class stops both flags being true
    /// together.
    /// </summary>
    public bool PCC_UseBestPrice
    {
        get => _model.PCC_UseBestPrice;
        private set
        {
            if (_model.PCC_UseBestPrice != value)
            {
                _model.PCC_UseBestPrice = value;
                OnPropertyChanged(nameof(PCC_UseBestPrice));
            }
        }
    }

    public bool PCC_UseWorstPrice
    {
        get => _model.PCC_UseWorstPrice;
        private set
        {
            if (_model.PCC_UseWorstPrice != value)
            {
                _model.PCC_UseWorstPrice = value;
                OnPropertyChanged(nameof(PCC_UseWorstPrice));
            }
        }
    }

    public bool PCC_UseStepPrice
    {
        get => _model.PCC_UseStepPrice;
        private set
        {
            if (_model.PCC_UseStepPrice != value)
            {
                _model.PCC_UseStepPrice = value;
                OnPropertyChanged(nameof(PCC_UseStepPrice));
            }
        }
    }

    public bool PCC_StepBestScaleUnit2
    {
        get => _model.PCC_StepBestScaleUnit2;
        private set
        {
            if (_model.PCC_StepBestScaleUnit2 != value)
            {
                _model.PCC_StepBestScaleUnit2 = value;
                OnPropertyChanged(nameof(PCC_StepBestScaleUnit2));
            }
        }
    }

    public bool PCC_UseMainPrice
    {
        get => _model.PCC_UseMainPrice;
        private set
        {
            if (_model.PCC_UseMainPrice != value)
            {
                _model.PCC_UseMainPrice = value;
                OnPropertyChanged(nameof(PCC_UseMainPrice));
            }
        }
    }

    public bool PCC_UseMainPriceQuantity
    {
        get => _model.PCC_UseMainPriceQuantity;
        private set
        {
            if (_model.PCC_UseMainPriceQuantity != value)
            {
                _model.PCC_UseMainPriceQuantity = value;
                OnPropertyChanged(nameof(PCC_UseMainPriceQuantity));
            }
        }
    }

    public bool PCC_ForceMaterialSite
    {
        get => _model.PCC_ForceMaterialSite;
        private set
        {
            if (_model.PCC_ForceMaterialSite != value)
            {
                _model.PCC_ForceMaterialSite = value;
                OnPropertyChanged(nameof(PCC_ForceMaterialSite));
            }
        }
    }

    public bool PCC_Credit
    {
        get => _model.PCC_Credit;
        private set
        {
            if (_model.PCC_Credit != value)
            {
                _model.PCC_Credit = value;
                OnPropertyChanged(nameof(PCC_Credit));
            }
        }
    }

    public bool PCC_Invoice
    {
        get => _model.PCC_Invoice;
        private set
        {
            if (_model.PCC_Invoice != value)
            {
                _model.PCC_Invoice = value;
                OnPropertyChanged(nameof(PCC_Invoice));
            }
        }
    }

    public bool PCC_AvailInternet
    {
        get => _model.PCC_AvailInternet;
        private set
        {
            if (_model.PCC_AvailInternet != value)
            {
                _model.PCC_AvailInternet = value;
                OnPropertyChanged(nameof(PCC_AvailInternet));
            }
        }
    }

    public bool PCC_AvailableInMobileDevice
    {
        get => _model.PCC_AvailableInMobileDevice;
        private set
        {
            if (_model.PCC_AvailableInMobileDevice != value)
            {
                _model.PCC_AvailableInMobileDevice = value;
                OnPropertyChanged(nameof(PCC_AvailableInMobileDevice));
            }
        }
    }

    public bool PCC_UsePriceFactor
    {
        get => _model.PCC_UsePriceFactor;
        private set
        {
            if (_model.PCC_UsePriceFactor != value)
            {
                _model.PCC_UsePriceFactor = value;
                OnPropertyChanged(nameof(PCC_UsePriceFactor));
            }
        }
    }


    public bool PCC_IndividualPresentation
    {
        get => _model.PCC_IndividualPresentation;
        private set
        {
            if (_model.PCC_IndividualPresentation != value)
            {
                _model.PCC_IndividualPresentation = value;
                OnPropertyChanged(nameof(PCC_IndividualPresentation));
            }
        }
    }

    public bool PCC_IndividualPresentationOnSupplierBill
    {
        get => _model.PCC_IndividualPresentationOnSupplierBill;
        private set
        {
            if (_model.PCC_IndividualPresentationOnSupplierBill != value)
            {
                _model.PCC_IndividualPresentationOnSupplierBill = value;
                OnPropertyChanged(nameof(PCC_IndividualPresentationOnSupplierBill));
            }
        }
    }

    public bool PCC_ManualSelection
    {
        get => _model.PCC_ManualSelection;
        private set
        {
            if (_model.PCC_ManualSelection != value)
            {
                _model.PCC_ManualSelection = value;
                OnPropertyChanged(nameof(PCC_ManualSelection));
            }
        }
    }

    public bool PCC_TollFee
    {
        get => _model.PCC_TollFee;
        private set
        {
            if (_model.PCC_TollFee != value)
            {
                _model.PCC_TollFee = value;
                OnPropertyChanged(nameof(PCC_TollFee));
            }
        }
    }

    public bool PCC_AutomaticCost
    {
        get => _model.PCC_AutomaticCost;
        private set
        {
            if (_model.PCC_AutomaticCost != value)
            {
                _model.PCC_AutomaticCost = value;
                OnPropertyChanged(nameof(PCC_AutomaticCost));
            }
        }
    }



    /// <summary>
    /// Stored in the base Active. Load fills it from the model's IsActive.
    /// </summary>
    public bool PCC_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged(nameof(PCC_Active));
            }
        }
    }

    /// <summary>
    /// DateTime equality compares ticks only, so a value that differs only in DateTimeKind does not
    /// count as a change.
    /// </summary>
    public DateTime PCC_Changed
    {
        get => _model.PCC_Changed;
        private set
        {
            if (_model.PCC_Changed != value)
            {
                _model.PCC_Changed = value;
                OnPropertyChanged(nameof(PCC_Changed));
            }
        }
    }

    /// <summary>
    /// Nullable seconds. Null and 0 compare unequal, so moving between them notifies.
    /// </summary>
    public int? PCC_ServiceTimeFirstStopSeconds
    {
        get => _model.PCC_ServiceTimeFirstStopSeconds;
        private set
        {
            if (_model.PCC_ServiceTimeFirstStopSeconds != value)
            {
                _model.PCC_ServiceTimeFirstStopSeconds = value;
                OnPropertyChanged(nameof(PCC_ServiceTimeFirstStopSeconds));
            }
        }
    }

    public int? PCC_ServiceTimeAdditionalStopSeconds
    {
        get => _model.PCC_ServiceTimeAdditionalStopSeconds;
        private set
        {
            if (_model.PCC_ServiceTimeAdditionalStopSeconds != value)
            {
                _model.PCC_ServiceTimeAdditionalStopSeconds = value;
                OnPropertyChanged(nameof(PCC_ServiceTimeAdditionalStopSeconds));
            }
        }
    }

    /// <summary>
    /// Per-instance concurrent map from a string key to interval pairs. Load empties it, so
    /// anything built for earlier values does not outlive a reload. This class only clears it and
    /// never adds entries.
    /// </summary>
    public ConcurrentDictionary<string, List<IMatrixPriceIntervalPair>> MatrixPriceLookup { get; } = new ConcurrentDictionary<string, List<IMatrixPriceIntervalPair>>();


    /// <summary>
    /// Alias of the parent id, kept so that price-list lookups read naturally.
    /// </summary>
    public int PLI_Id => PCC_PLI_Id;

    /// <summary>
    /// Each read performs a fresh price-list lookup by OFF_Id and the parent id. The result is not
    /// cached in this object.
    /// </summary>
    public bool PLI_ResourcePriceList => _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true).PLI_ResourcePriceList;

    /// <summary>
    /// Resolved on every read from the price conditions. It yields an empty string when no
    /// condition carries the Unit1 generic condition.
    /// </summary>
    public string UnitName1 => GetUnitNamePriceCondition(GPC_GenericPriceCondition.PriceCondition_Unit1);

    public string UnitName2 => GetUnitNamePriceCondition(GPC_GenericPriceCondition.PriceCondition_Unit2);

    /// <summary>
    /// Returns 0 when no price condition matches Unit1, so callers cannot tell a missing condition
    /// from a unit id of 0.
    /// </summary>
    public int PCU_Id_Unit1 => GetUnitIdPriceCondition(GPC_GenericPriceCondition.PriceCondition_Unit1);

    public int PCU_Id_Unit2 => GetUnitIdPriceCondition(GPC_GenericPriceCondition.PriceCondition_Unit2);

    /// <summary>
    /// Returns decimal zero when no Unit1 condition exists. It is independent of
    /// PCC_DefaultQuantity.
    /// </summary>
    public decimal DefaultQuantity_Unit1 => GetDefaultQuantityPriceCondition(GPC_GenericPriceCondition.PriceCondition_Unit1);

    public decimal DefaultQuantity_Unit2 => GetDefaultQuantityPriceCondition(GPC_GenericPriceCondition.PriceCondition_Unit2);

    /// <summary>
    /// Concatenates the parent price list's name and this item's name. For example, a list named
    /// "Standard" and an item named "Express" give "Standard/Express".
    /// </summary>
    public string FullName => _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true).Name + "/" + Name;

    /// <summary>
    /// A fresh list from the cache, scoped by OFF_Id and this item's id, on every read.
    /// </summary>
    public List<PriceCondition> PriceConditions => _cache.PriceConditions.GetAll(OFF_Id, PCC_Id);

    /// <summary>
    /// Sub-items come from the cache, keyed by this calculation's id within OFF_Id, on every read.
    /// </summary>
    public List<PriceCollectionCalculationSubItem> SubItems => _cache.PriceCollectionCalculationSubItems.GetAll(OFF_Id, PCC_Id);


    /// <summary>
    /// Only binds the cache. The object's values are meant to be filled afterwards through Load.
    /// </summary>
    public PriceCollectionCalculation(ICache cache)
    {
        _cache = cache;
    }

    /// <summary>
    /// Hands the model to the base class, which the properties then read through _model, and binds
    /// the cache.
    /// </summary>
    public PriceCollectionCalculation(ICache cache, Model.Cache.PriceCollectionCalculation model)
        : base(model)
    {
        _cache = cache;
    }

    /// <summary>
    /// Uses the cacheDataSource argument rather than _cache and reads no instance state. The OFF_Id
    /// parameter shadows the inherited property inside this method.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetPriceCollectionCalculations(OFF_Id, parentIds, ids);
    }

    /// <summary>
    /// Copies each column through its private setter, so PropertyChanged fires only for values that
    /// differ from what is already held.
    /// </summary>
    public override void Load(Model.Cache.PriceCollectionCalculation model)
    {

        // Set first so that the cache lookups keyed by OFF_Id match the record being loaded.
        OFF_Id = model.OFF_Id;
        // Identity and parent come from the model's generic Id and ParentId rather than
        // PCC_-prefixed columns.
        PCC_Id = model.Id;
        PCC_PLI_Id = model.ParentId;
        // The enum columns are cast from int here and converted back to int inside the setters.
        PCC_PIY_Id = (PIY_PriceItemType)model.PCC_PIY_Id;
        PCC_PCC_Id_Override = model.PCC_PCC_Id_Override;
        PCC_PCP_Id = model.PCC_PCP_Id;
        PCC_RPC_Id = (RPC_ResourcePriceCopyMode)model.PCC_RPC_Id;
        PCC_STY_Id = (STY_ShipmentType)model.PCC_STY_Id;
        PCC_PWD_Id = (PWD_PriceWeightDimension)model.PCC_PWD_Id;
        PCC_WCA_Id = model.PCC_WCA_Id;
        PCC_PZC_Id = model.PCC_PZC_Id;
        PCC_TAX_Id = model.PCC_TAX_Id;
        PCC_PAE_Id = model.PCC_PAE_Id;
        PCC_RPS_Id = model.PCC_RPS_Id;
        PCC_PRG_Id = model.PCC_PRG_Id;
        PCC_CUR_Id = model.PCC_CUR_Id;
        PCC_Code = model.Code;
        PCC_Name = model.Name;
        PCC_Descr = model.PCC_Descr;
        PCC_ForceZipFrom = model.PCC_ForceZipFrom;
        PCC_ForceZipTo = model.PCC_ForceZipTo;
        PCC_MinimumPrice = model.PCC_MinimumPrice;
        PCC_MaximumPrice = model.PCC_MaximumPrice;
        PCC_DefaultQuantity = model.PCC_DefaultQuantity;
        PCC_UseTotalDistance = model.PCC_UseTotalDistance;
        PCC_UseTotalTime = model.PCC_UseTotalTime;
        PCC_AcceptFailure = model.PCC_AcceptFailure;
        PCC_NoFuelExtra = model.PCC_NoFuelExtra;
        PCC_NoFuelExtraResource = model.PCC_NoFuelExtraResource;
        PCC_NoFuelExtraOnResourceCopy = model.PCC_NoFuelExtraOnResourceCopy;
        PCC_NoCurrencyExtra = model.PCC_NoCurrencyExtra;
        PCC_NoCurrencyExtraOnResourceCopy = model.PCC_NoCurrencyExtraOnResourceCopy;
        PCC_ConstructionServiceItem = model.PCC_ConstructionServiceItem;
        PCC_NotResourceConstructionService = model.PCC_NotResourceConstructionService;
        PCC_ExemptFromDiscount = model.PCC_ExemptFromDiscount;
        PCC_ExemptFromDiscountResource = model.PCC_ExemptFromDiscountResource;
        PCC_ResourceMandatory = model.PCC_ResourceMandatory;
        PCC_UseBestPrice = model.PCC_UseBestPrice;
        PCC_UseWorstPrice = model.PCC_UseWorstPrice;
        PCC_UseStepPrice = model.PCC_UseStepPrice;
        PCC_StepBestScaleUnit2 = model.PCC_StepBestScaleUnit2;
        PCC_UseMainPrice = model.PCC_UseMainPrice;
        PCC_UseMainPriceQuantity = model.PCC_UseMainPriceQuantity;
        PCC_ForceMaterialSite = model.PCC_ForceMaterialSite;
        PCC_Credit = model.PCC_Credit;
        PCC_Invoice = model.PCC_Invoice;
        PCC_AvailInternet = model.PCC_AvailInternet;
        PCC_AvailableInMobileDevice = model.PCC_AvailableInMobileDevice;
        PCC_UsePriceFactor = model.PCC_UsePriceFactor;
        PCC_IndividualPresentation = model.PCC_IndividualPresentation;
        PCC_IndividualPresentationOnSupplierBill = model.PCC_IndividualPresentationOnSupplierBill;
        PCC_ManualSelection = model.PCC_ManualSelection;
        PCC_TollFee = model.PCC_TollFee;
        PCC_AutomaticCost = model.PCC_AutomaticCost;
        // Seconds may be null and are copied as is.
        PCC_ServiceTimeFirstStopSeconds = model.PCC_ServiceTimeFirstStopSeconds;
        PCC_ServiceTimeAdditionalStopSeconds = model.PCC_ServiceTimeAdditionalStopSeconds;
        // The active flag comes from the model's IsActive, not from a PCC_-prefixed column.
        PCC_Active = model.IsActive;
        PCC_Changed = model.PCC_Changed;
        // Cleared after all values change, so lookups keyed on earlier values are dropped.
        MatrixPriceLookup.Clear();
    }








    /// <summary>
    /// Linear scan over this calculation's price conditions, where the first match wins if several
    /// share the GPC value. With no match, or no conditions at all, it falls back to an empty
    /// string.
    /// </summary>
    private string GetUnitNamePriceCondition(GPC_GenericPriceCondition GPC_Id)
    {
        foreach (PriceCondition priceCondition in _cache.PriceConditions.GetAll(OFF_Id, PCC_Id))
        {
            if (priceCondition.GPC_Id == GPC_Id)
                return priceCondition.UnitName;
        }

        return string.Empty;
    }

    /// <summary>
    /// Same scan as the name helper, but it returns the first matching condition's unit id, or 0
    /// when none match.
    /// </summary>
    private int GetUnitIdPriceCondition(GPC_GenericPriceCondition GPC_Id)
    {
        foreach (PriceCondition priceCondition in _cache.PriceConditions.GetAll(OFF_Id, PCC_Id))
        {
            if (priceCondition.GPC_Id == GPC_Id)
                return priceCondition.PCU_Id;
        }

        return 0;
    }

    /// <summary>
    /// Same scan, returning the matching condition's default quantity, or decimal zero when nothing
    /// matches.
    /// </summary>
    private decimal GetDefaultQuantityPriceCondition(GPC_GenericPriceCondition GPC_Id)
    {
        foreach (PriceCondition priceCondition in _cache.PriceConditions.GetAll(OFF_Id, PCC_Id))
        {
            if (priceCondition.GPC_Id == GPC_Id)
                return priceCondition.UnitDefaultQuantity;
        }

        return decimal.Zero;
    }


    /// <summary>
    /// Combines the code and name for display. Code "A1" with name "Box" gives "A1-Box", while a
    /// null or empty code gives just "Box".
    /// </summary>
    public string PCC_CodeAndName
    {
        get
        {
            if (string.IsNullOrEmpty(PCC_Code))
                return PCC_Name;
            else
                return PCC_Code + "-" + PCC_Name;
        }
    }

    /// <summary>
    /// Resolved from the cache on each read using PCC_PCP_Id and OFF_Id. The two properties below
    /// repeat this lookup every time they are read.
    /// </summary>
    public PriceCalculationPossibility PriceCalculationPossibility => _cache.PriceCalculationPossibilities.GetSingle(OFF_Id, PCC_PCP_Id, true);

    /// <summary>
    /// Casts the possibility's int mode column to the enum. Each read triggers a new
    /// PriceCalculationPossibility lookup.
    /// </summary>
    public PMO_PriceMode PCP_PMO_Id => (PMO_PriceMode)PriceCalculationPossibility.PCP_PMO_Id;

    /// <summary>
    /// Casts the possibility's int price-type column to the enum, again through a fresh lookup.
    /// </summary>
    public PPT_PricePriceType PCP_PPT_Id => (PPT_PricePriceType)PriceCalculationPossibility.PCP_PPT_Id;

}

/// <summary>
/// Produces PriceCollectionCalculation instances that all share the cache given to this factory.
/// </summary>
public class PriceCollectionCalculationFactory : IPriceCollectionCalculationFactory
{
    /// <summary>
    /// Passed into every instance this factory creates.
    /// </summary>
    private readonly ICache _cache;

    public PriceCollectionCalculationFactory(ICache cache)
    {
        _cache = cache;
    }

    /// <summary>
    /// Creates an empty item bound to the cache; call Load to fill it.
    /// </summary>
    public PriceCollectionCalculation Create() => new(_cache);
    /// <summary>
    /// Creates an item wrapping the given model, bound to the same cache.
    /// </summary>
    public PriceCollectionCalculation Create(Model.Cache.PriceCollectionCalculation model) => new(_cache, model);
}
