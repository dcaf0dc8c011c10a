using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Country entry for one office, backed by the cached country model, which its column
/// properties read and write through.
/// </summary>
public class Country : CacheItem<Model.Cache.Country>
{
    protected readonly ICache _cache;

    public int COU_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("COU_Id");
            }
        }
    }

    public string COU_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("COU_Name");
            }
        }
    }

    public string COU_Code
    {
        get => Code;
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged("COU_Code");
            }
        }
    }

    public Model.Tables.ADF_AddressFormat COU_ADF_Id
    {
        get => (Model.Tables.ADF_AddressFormat)_model.COU_ADF_Id;
        private set
        {
            if (_model.COU_ADF_Id != (int)value)
            {
                _model.COU_ADF_Id = (int)value;
                OnPropertyChanged("COU_ADF_Id");
            }
        }
    }

    public int COU_TAX_Id
    {
        get => _model.COU_TAX_Id;
        private set
        {
            if (_model.COU_TAX_Id != value)
            {
                _model.COU_TAX_Id = value;
                OnPropertyChanged("COU_TAX_Id");
            }
        }
    }

    public string COU_Alpha3
    {
        get => _model.COU_Alpha3;
        private set
        {
            if (_model.COU_Alpha3 != value)
            {
                _model.COU_Alpha3 = value;
                OnPropertyChanged("COU_Alpha3");
            }
        }
    }

    /// <summary>
    /// Fetches the cached country rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCountries(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.Country model)
    {
        OFF_Id = model.OFF_Id;
        COU_Id = model.Id;
        COU_Name = model.Name;
        COU_Code = model.Code;
        COU_ADF_Id = (Model.Tables.ADF_AddressFormat)model.COU_ADF_Id;
        COU_TAX_Id = model.COU_TAX_Id;
        COU_Alpha3 = model.COU_Alpha3;
    }

    /// <summary>
    /// The office's road toll groupings set for this country.
    /// </summary>
    public List<DataItems.RoadTollGrouping> RoadTollGroupings => _cache.RoadTollGropings.GetAll(OFF_Id, COU_Id);

    public Country()
    {
    }

    public Country(ICache cache) : base()
    {
        _cache = cache;
    }
}
