/*
 * Holds one product of an office as a bindable item. Its id, name and code sit on the base class,
 * and its other columns read and write through the base _model. GetData asks the server cache for
 * product results filtered by office and the optional id list, and Load copies a
 * Model.Cache.Product into the properties one by one. Every setter is private and compares against
 * the current value first, raising OnPropertyChanged with the column's name only when it changes,
 * so a load notifies just the columns that differ. Two constructors exist, one with an ICache and
 * one without.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Product entry for one office, backed by the cached product model, which its column
/// properties read and write through.
/// </summary>
public class Product : CacheItem<Model.Cache.Product>
{
    /// <summary>
    /// Set only by the ICache constructor; an instance built with the parameterless one keeps it
    /// null.
    /// </summary>
    protected readonly ICache _cache;

    public int PRO_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PRO_Id");
            }
        }
    }

    /// <summary>
    /// Backed by the base Name. String != compares by value, so a null name and an empty one count
    /// as different, and switching between them raises a notification.
    /// </summary>
    public string PRO_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PRO_Name");
            }
        }
    }

    /// <summary>
    /// Backed by the base Code, with the same change rule as the name.
    /// </summary>
    public string PRO_Code
    {
        get => Code;
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged("PRO_Code");
            }
        }
    }

    /// <summary>
    /// From here on the properties keep no field of their own; getter and setter both go to the
    /// base _model, so the item and the model hold the same value.
    /// </summary>
    public string PRO_Descr
    {
        get => _model.PRO_Descr;
        private set
        {
            if (_model.PRO_Descr != value)
            {
                _model.PRO_Descr = value;
                OnPropertyChanged("PRO_Descr");
            }
        }
    }

    /// <summary>
    /// This is a nullable comparison: null and 0 are unequal, so going from no package quantity to
    /// 0 notifies, while null to null does not.
    /// </summary>
    public int? PRO_PackageQuantity
    {
        get => _model.PRO_PackageQuantity;
        private set
        {
            if (_model.PRO_PackageQuantity != value)
            {
                _model.PRO_PackageQuantity = value;
                OnPropertyChanged("PRO_PackageQuantity");
            }
        }
    }

    /// <summary>
    /// Decimal equality is by value, so replacing 1.0 with 1.00 counts as no change: the stored 1.0
    /// stays and nothing is raised.
    /// </summary>
    public decimal? PRO_Weight
    {
        get => _model.PRO_Weight;
        private set
        {
            if (_model.PRO_Weight != value)
            {
                _model.PRO_Weight = value;
                OnPropertyChanged("PRO_Weight");
            }
        }
    }

    public decimal? PRO_Volume
    {
        get => _model.PRO_Volume;
        private set
        {
            if (_model.PRO_Volume != value)
            {
                _model.PRO_Volume = value;
                OnPropertyChanged("PRO_Volume");
            }
        }
    }

    public decimal? PRO_Area
    {
        get => _model.PRO_Area;
        private set
        {
            if (_model.PRO_Area != value)
            {
                _model.PRO_Area = value;
                OnPropertyChanged("PRO_Area");
            }
        }
    }

    public decimal? PRO_LoadMeter
    {
        get => _model.PRO_LoadMeter;
        private set
        {
            if (_model.PRO_LoadMeter != value)
            {
                _model.PRO_LoadMeter = value;
                OnPropertyChanged("PRO_LoadMeter");
            }
        }
    }

    public decimal? PRO_Width
    {
        get => _model.PRO_Width;
        private set
        {
            if (_model.PRO_Width != value)
            {
                _model.PRO_Width = value;
                OnPropertyChanged("PRO_Width");
            }
        }
    }

    public decimal? PRO_Height
    {
        get => _model.PRO_Height;
        private set
        {
            if (_model.PRO_Height != value)
            {
                _model.PRO_Height = value;
                OnPropertyChanged("PRO_Height");
            }
        }
    }

    public decimal? PRO_Depth
    {
        get => _model.PRO_Depth;
        private set
        {
            if (_model.PRO_Depth != value)
            {
                _model.PRO_Depth = value;
                OnPropertyChanged("PRO_Depth");
            }
        }
    }

    /// <summary>
    /// The five extra dimensions follow the same nullable decimal rule as weight and the other
    /// measures.
    /// </summary>
    public decimal? PRO_ExtraDimension1
    {
        get => _model.PRO_ExtraDimension1;
        private set
        {
            if (_model.PRO_ExtraDimension1 != value)
            {
                _model.PRO_ExtraDimension1 = value;
                OnPropertyChanged("PRO_ExtraDimension1");
            }
        }
    }

    public decimal? PRO_ExtraDimension2
    {
        get => _model.PRO_ExtraDimension2;
        private set
        {
            if (_model.PRO_ExtraDimension2 != value)
            {
                _model.PRO_ExtraDimension2 = value;
                OnPropertyChanged("PRO_ExtraDimension2");
            }
        }
    }

    public decimal? PRO_ExtraDimension3
    {
        get => _model.PRO_ExtraDimension3;
        private set
        {
            if (_model.PRO_ExtraDimension3 != value)
            {
                _model.PRO_ExtraDimension3 = value;
                OnPropertyChanged("PRO_ExtraDimension3");
            }
        }
    }

    public decimal? PRO_ExtraDimension4
    {
        get => _model.PRO_ExtraDimension4;
        private set
        {
            if (_model.PRO_ExtraDimension4 != value)
            {
                _model.PRO_ExtraDimension4 = value;
                OnPropertyChanged("PRO_ExtraDimension4");
            }
        }
    }

    public decimal? PRO_ExtraDimension5
    {
        get => _model.PRO_ExtraDimension5;
        private set
        {
            if (_model.PRO_ExtraDimension5 != value)
            {
                _model.PRO_ExtraDimension5 = value;
                OnPropertyChanged("PRO_ExtraDimension5");
            }
        }
    }

    /// <summary>
    /// Goods type and text are strings on the model, compared by value like the name.
    /// </summary>
    public string PRO_GoodsType
    {
        get => _model.PRO_GoodsType;
        private set
        {
            if (_model.PRO_GoodsType != value)
            {
                _model.PRO_GoodsType = value;
                OnPropertyChanged("PRO_GoodsType");
            }
        }
    }

    public string PRO_Text
    {
        get => _model.PRO_Text;
        private set
        {
            if (_model.PRO_Text != value)
            {
                _model.PRO_Text = value;
                OnPropertyChanged("PRO_Text");
            }
        }
    }

    /// <summary>
    /// A plain bool with no unset state; loading false over false raises nothing.
    /// </summary>
    public bool PRO_DontOverrideSavedDimensions
    {
        get => _model.PRO_DontOverrideSavedDimensions;
        private set
        {
            if (_model.PRO_DontOverrideSavedDimensions != value)
            {
                _model.PRO_DontOverrideSavedDimensions = value;
                OnPropertyChanged("PRO_DontOverrideSavedDimensions");
            }
        }
    }

    /// <summary>
    /// Fetches the cached product rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // The result list is returned as the server cache gives it; nothing is filtered or sorted
        // here.
        return cacheDataSource.GetProducts(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.Product model)
    {
        // The order of assignment sets the order of notifications: office first, then id, name and
        // code on the base, then the model-backed columns. Each setter notifies only if its value
        // differs from what the item already holds.
        OFF_Id = model.OFF_Id;
        PRO_Id = model.Id;
        PRO_Name = model.Name;
        PRO_Code = model.Code;
        PRO_Descr = model.PRO_Descr;
        PRO_PackageQuantity = model.PRO_PackageQuantity;
        PRO_Weight = model.PRO_Weight;
        PRO_Volume = model.PRO_Volume;
        PRO_Area = model.PRO_Area;
        PRO_LoadMeter = model.PRO_LoadMeter;
        PRO_Width = model.PRO_Width;
        PRO_Height = model.PRO_Height;
        PRO_Depth = model.PRO_Depth;
        PRO_ExtraDimension1 = model.PRO_ExtraDimension1;
        PRO_ExtraDimension2 = model.PRO_ExtraDimension2;
        PRO_ExtraDimension3 = model.PRO_ExtraDimension3;
        PRO_ExtraDimension4 = model.PRO_ExtraDimension4;
        PRO_ExtraDimension5 = model.PRO_ExtraDimension5;
        PRO_GoodsType = model.PRO_GoodsType;
        PRO_Text = model.PRO_Text;
        PRO_DontOverrideSavedDimensions = model.PRO_DontOverrideSavedDimensions;
    }

    /// <summary>
    /// Builds an item without a cache, leaving _cache at its default null.
    /// </summary>
    public Product()
    {
    }

    /// <summary>
    /// The explicit base() call runs the same base constructor as the parameterless form, and the
    /// constructor then stores the cache.
    /// </summary>
    public Product(ICache cache) : base()
    {
        _cache = cache;
    }
}
