/*
 * Holds one price discount of an office as a CacheItem over the cached price discount model. Load
 * copies a model field by field through the private setters: the id and order go to the base Id
 * and Order, and every other column goes to the base class's _model. Each setter raises
 * PropertyChanged under its column name only when the value changes. GetData asks the server cache
 * for the office's discounts, and PriceList resolves PDI_PLI_Id through the injected cache each
 * time it is read.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems;

/// <summary>
/// Price discount entry for one office, backed by the cached price discount model, which its column
/// properties read and write through.
/// </summary>
public class PriceDiscount : CacheItem<Model.Cache.PriceDiscount>
{
    /// <summary>
    /// Only the cache-taking constructor sets this. With the parameterless constructor it stays
    /// null, and reading PriceList then throws a NullReferenceException.
    /// </summary>
    protected readonly ICache _cache;

    /// <summary>
    /// Kept in the base Id rather than in the model, so code working with the base item sees the
    /// discount's key; notifications go out under PDI_Id.
    /// </summary>
    public int PDI_Id
    {
        get => Id;
        private set
        {
            // Comparing first means a reload with the same value stays silent: Load setting 7 over
            // 7 raises nothing, while 7 over 0 raises PDI_Id.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PDI_Id");
            }
        }
    }

    /// <summary>
    /// Kept in the base Order rather than in the model, with the same compare-then-notify rule as
    /// PDI_Id.
    /// </summary>
    public int PDI_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("PDI_Order");
            }
        }
    }

    /// <summary>
    /// This is the key PriceList looks up. A change raises only PDI_PLI_Id, not PriceList, so
    /// bindings on PriceList get no notice of it.
    /// </summary>
    public int PDI_PLI_Id
    {
        get => _model.PDI_PLI_Id;
        private set
        {
            if (_model.PDI_PLI_Id != value)
            {
                _model.PDI_PLI_Id = value;
                OnPropertyChanged("PDI_PLI_Id");
            }
        }
    }

    /// <summary>
    /// From here to PDI_TAR_Id every int column follows one pattern: get and set go to the model
    /// field of the same name. The string passed to OnPropertyChanged must match the property name,
    /// or bindings miss the update.
    /// </summary>
    public int PDI_PPT_Id
    {
        get => _model.PDI_PPT_Id;
        private set
        {
            if (_model.PDI_PPT_Id != value)
            {
                _model.PDI_PPT_Id = value;
                OnPropertyChanged("PDI_PPT_Id");
            }
        }
    }

    public int PDI_PCO_Id
    {
        get => _model.PDI_PCO_Id;
        private set
        {
            if (_model.PDI_PCO_Id != value)
            {
                _model.PDI_PCO_Id = value;
                OnPropertyChanged("PDI_PCO_Id");
            }
        }
    }

    public int PDI_PCC_Id
    {
        get => _model.PDI_PCC_Id;
        private set
        {
            if (_model.PDI_PCC_Id != value)
            {
                _model.PDI_PCC_Id = value;
                OnPropertyChanged("PDI_PCC_Id");
            }
        }
    }

    public int PDI_CUS_Id
    {
        get => _model.PDI_CUS_Id;
        private set
        {
            if (_model.PDI_CUS_Id != value)
            {
                _model.PDI_CUS_Id = value;
                OnPropertyChanged("PDI_CUS_Id");
            }
        }
    }

    public int PDI_CUC_Id
    {
        get => _model.PDI_CUC_Id;
        private set
        {
            if (_model.PDI_CUC_Id != value)
            {
                _model.PDI_CUC_Id = value;
                OnPropertyChanged("PDI_CUC_Id");
            }
        }
    }

    public int PDI_DCT_Id
    {
        get => _model.PDI_DCT_Id;
        private set
        {
            if (_model.PDI_DCT_Id != value)
            {
                _model.PDI_DCT_Id = value;
                OnPropertyChanged("PDI_DCT_Id");
            }
        }
    }

    public int PDI_PST_Id
    {
        get => _model.PDI_PST_Id;
        private set
        {
            if (_model.PDI_PST_Id != value)
            {
                _model.PDI_PST_Id = value;
                OnPropertyChanged("PDI_PST_Id");
            }
        }
    }

    public int PDI_PVT_Id
    {
        get => _model.PDI_PVT_Id;
        private set
        {
            if (_model.PDI_PVT_Id != value)
            {
                _model.PDI_PVT_Id = value;
                OnPropertyChanged("PDI_PVT_Id");
            }
        }
    }

    public int PDI_STY_Id
    {
        get => _model.PDI_STY_Id;
        private set
        {
            if (_model.PDI_STY_Id != value)
            {
                _model.PDI_STY_Id = value;
                OnPropertyChanged("PDI_STY_Id");
            }
        }
    }

    public int PDI_PAT_Id
    {
        get => _model.PDI_PAT_Id;
        private set
        {
            if (_model.PDI_PAT_Id != value)
            {
                _model.PDI_PAT_Id = value;
                OnPropertyChanged("PDI_PAT_Id");
            }
        }
    }

    public int PDI_PET_Id
    {
        get => _model.PDI_PET_Id;
        private set
        {
            if (_model.PDI_PET_Id != value)
            {
                _model.PDI_PET_Id = value;
                OnPropertyChanged("PDI_PET_Id");
            }
        }
    }

    /// <summary>
    /// The two ends of this pair are set and notified on their own, so loading a new range raises
    /// PDI_PZO_Id_From and PDI_PZO_Id_To separately, in Load's order.
    /// </summary>
    public int PDI_PZO_Id_From
    {
        get => _model.PDI_PZO_Id_From;
        private set
        {
            if (_model.PDI_PZO_Id_From != value)
            {
                _model.PDI_PZO_Id_From = value;
                OnPropertyChanged("PDI_PZO_Id_From");
            }
        }
    }

    public int PDI_PZO_Id_To
    {
        get => _model.PDI_PZO_Id_To;
        private set
        {
            if (_model.PDI_PZO_Id_To != value)
            {
                _model.PDI_PZO_Id_To = value;
                OnPropertyChanged("PDI_PZO_Id_To");
            }
        }
    }

    /// <summary>
    /// Like the zone pair, each end raises its own notification; a new value at only one end raises
    /// only that end's name.
    /// </summary>
    public int PDI_CUS_Id_From
    {
        get => _model.PDI_CUS_Id_From;
        private set
        {
            if (_model.PDI_CUS_Id_From != value)
            {
                _model.PDI_CUS_Id_From = value;
                OnPropertyChanged("PDI_CUS_Id_From");
            }
        }
    }

    public int PDI_CUS_Id_To
    {
        get => _model.PDI_CUS_Id_To;
        private set
        {
            if (_model.PDI_CUS_Id_To != value)
            {
                _model.PDI_CUS_Id_To = value;
                OnPropertyChanged("PDI_CUS_Id_To");
            }
        }
    }

    public int PDI_TAR_Id
    {
        get => _model.PDI_TAR_Id;
        private set
        {
            if (_model.PDI_TAR_Id != value)
            {
                _model.PDI_TAR_Id = value;
                OnPropertyChanged("PDI_TAR_Id");
            }
        }
    }

    /// <summary>
    /// The nullable columns compare with lifted != : null over null counts as equal and raises
    /// nothing, while 2.5 over null or null over 2.5 counts as a change.
    /// </summary>
    public decimal? PDI_MinimumWeight
    {
        get => _model.PDI_MinimumWeight;
        private set
        {
            // Decimal equality ignores trailing zeros, so 2.50 over 2.5 is no change, and the
            // model keeps its earlier 2.5.
            if (_model.PDI_MinimumWeight != value)
            {
                _model.PDI_MinimumWeight = value;
                OnPropertyChanged("PDI_MinimumWeight");
            }
        }
    }

    public decimal? PDI_MaximumWeight
    {
        get => _model.PDI_MaximumWeight;
        private set
        {
            if (_model.PDI_MaximumWeight != value)
            {
                _model.PDI_MaximumWeight = value;
                OnPropertyChanged("PDI_MaximumWeight");
            }
        }
    }

    public decimal? PDI_MinimumDistance
    {
        get => _model.PDI_MinimumDistance;
        private set
        {
            if (_model.PDI_MinimumDistance != value)
            {
                _model.PDI_MinimumDistance = value;
                OnPropertyChanged("PDI_MinimumDistance");
            }
        }
    }

    public decimal? PDI_MaximumDistance
    {
        get => _model.PDI_MaximumDistance;
        private set
        {
            if (_model.PDI_MaximumDistance != value)
            {
                _model.PDI_MaximumDistance = value;
                OnPropertyChanged("PDI_MaximumDistance");
            }
        }
    }

    /// <summary>
    /// The three factor columns and the three fixed columns below use the same nullable
    /// compare-then-notify setter as the weight and distance limits.
    /// </summary>
    public decimal? PDI_PFactorPrice
    {
        get => _model.PDI_PFactorPrice;
        private set
        {
            if (_model.PDI_PFactorPrice != value)
            {
                _model.PDI_PFactorPrice = value;
                OnPropertyChanged("PDI_PFactorPrice");
            }
        }
    }

    public decimal? PDI_PFactorKickBack
    {
        get => _model.PDI_PFactorKickBack;
        private set
        {
            if (_model.PDI_PFactorKickBack != value)
            {
                _model.PDI_PFactorKickBack = value;
                OnPropertyChanged("PDI_PFactorKickBack");
            }
        }
    }

    public decimal? PDI_PFactorDriverExtra
    {
        get => _model.PDI_PFactorDriverExtra;
        private set
        {
            if (_model.PDI_PFactorDriverExtra != value)
            {
                _model.PDI_PFactorDriverExtra = value;
                OnPropertyChanged("PDI_PFactorDriverExtra");
            }
        }
    }

    public decimal? PDI_FixedPrice
    {
        get => _model.PDI_FixedPrice;
        private set
        {
            if (_model.PDI_FixedPrice != value)
            {
                _model.PDI_FixedPrice = value;
                OnPropertyChanged("PDI_FixedPrice");
            }
        }
    }

    public decimal? PDI_FixedKickBack
    {
        get => _model.PDI_FixedKickBack;
        private set
        {
            if (_model.PDI_FixedKickBack != value)
            {
                _model.PDI_FixedKickBack = value;
                OnPropertyChanged("PDI_FixedKickBack");
            }
        }
    }

    public decimal? PDI_FixedDriverExtra
    {
        get => _model.PDI_FixedDriverExtra;
        private set
        {
            if (_model.PDI_FixedDriverExtra != value)
            {
                _model.PDI_FixedDriverExtra = value;
                OnPropertyChanged("PDI_FixedDriverExtra");
            }
        }
    }

    /// <summary>
    /// This is the last model-backed column; Load assigns it last as well.
    /// </summary>
    public decimal? PDI_AdjustPrice
    {
        get => _model.PDI_AdjustPrice;
        private set
        {
            if (_model.PDI_AdjustPrice != value)
            {
                _model.PDI_AdjustPrice = value;
                OnPropertyChanged("PDI_AdjustPrice");
            }
        }
    }

    /// <summary>
    /// Fetches the cached price discount rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // Only the office and the ids reach GetPriceDiscounts; the parent list has no place in
        // this call.
        return cacheDataSource.GetPriceDiscounts(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PriceDiscount model)
    {
        // The model must not be null, since this first read would throw. OFF_Id is assigned
        // directly, while every later column goes through its private setter and raises its own
        // PropertyChanged, in this order, only when it differs.
        OFF_Id = model.OFF_Id;
        // The model's Id and Order feed the base fields through PDI_Id and PDI_Order; the rest
        // come from the model's PDI_ fields of the same name.
        PDI_Id = model.Id;
        PDI_Order = model.Order;
        PDI_PLI_Id = model.PDI_PLI_Id;
        PDI_PPT_Id = model.PDI_PPT_Id;
        PDI_PCO_Id = model.PDI_PCO_Id;
        PDI_PCC_Id = model.PDI_PCC_Id;
        PDI_CUS_Id = model.PDI_CUS_Id;
        PDI_CUC_Id = model.PDI_CUC_Id;
        PDI_DCT_Id = model.PDI_DCT_Id;
        PDI_PST_Id = model.PDI_PST_Id;
        PDI_PVT_Id = model.PDI_PVT_Id;
        PDI_STY_Id = model.PDI_STY_Id;
        PDI_PAT_Id = model.PDI_PAT_Id;
        PDI_PET_Id = model.PDI_PET_Id;
        PDI_PZO_Id_From = model.PDI_PZO_Id_From;
        PDI_PZO_Id_To = model.PDI_PZO_Id_To;
        PDI_CUS_Id_From = model.PDI_CUS_Id_From;
        PDI_CUS_Id_To = model.PDI_CUS_Id_To;
        PDI_TAR_Id = model.PDI_TAR_Id;
        // The nullable columns are copied as they are, null included, so a limit the model leaves
        // empty stays empty here.
        PDI_MinimumWeight = model.PDI_MinimumWeight;
        PDI_MaximumWeight = model.PDI_MaximumWeight;
        PDI_MinimumDistance = model.PDI_MinimumDistance;
        PDI_MaximumDistance = model.PDI_MaximumDistance;
        PDI_PFactorPrice = model.PDI_PFactorPrice;
        PDI_PFactorKickBack = model.PDI_PFactorKickBack;
        PDI_PFactorDriverExtra = model.PDI_PFactorDriverExtra;
        PDI_FixedPrice = model.PDI_FixedPrice;
        PDI_FixedKickBack = model.PDI_FixedKickBack;
        PDI_FixedDriverExtra = model.PDI_FixedDriverExtra;
        PDI_AdjustPrice = model.PDI_AdjustPrice;
    }

    /// <summary>
    /// The price list of PDI_PLI_Id, looked up in the cache on each read.
    /// </summary>
    public SelectableItems.PriceList PriceList => _cache.PriceLists.GetSingle(OFF_Id, PDI_PLI_Id, true);

    /// <summary>
    /// Leaves _cache null. That is enough for loading and reading the columns, but not for
    /// PriceList.
    /// </summary>
    public PriceDiscount()
    {
    }

    /// <summary>
    /// PriceList needs this constructor; the cache passed in is kept for the life of the item.
    /// </summary>
    public PriceDiscount(ICache cache) : base()
    {
        _cache = cache;
    }
}
