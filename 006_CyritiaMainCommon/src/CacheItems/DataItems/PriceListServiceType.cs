using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems;

/// <summary>
/// Price list service type entry for one office, backed by the cached price list service type model, which its column
/// properties read and write through.
/// </summary>
public class PriceListServiceType : CacheItem<Model.Cache.PriceListServiceType>
{
    protected readonly ICache _cache;

    public int PLT_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PLT_Id");
            }
        }
    }

    public int PLT_PLI_Id
    {
        get => ParentId;
        private set
        {
            if (ParentId != value)
            {
                ParentId = value;
                OnPropertyChanged("PLT_PLI_Id");
            }
        }
    }

    public bool PLT_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("PLT_Active");
            }
        }
    }

    public int PLT_PST_Id
    {
        get => _model.PLT_PST_Id;
        private set
        {
            if (_model.PLT_PST_Id != value)
            {
                _model.PLT_PST_Id = value;
                OnPropertyChanged("PLT_PST_Id");
            }
        }
    }

    public int PLT_PZC_Id
    {
        get => _model.PLT_PZC_Id;
        private set
        {
            if (_model.PLT_PZC_Id != value)
            {
                _model.PLT_PZC_Id = value;
                OnPropertyChanged("PLT_PZC_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached price list service type rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetPriceListServiceTypes(OFF_Id, parentIds, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PriceListServiceType model)
    {
        OFF_Id = model.OFF_Id;
        PLT_Id = model.Id;
        PLT_PLI_Id = model.ParentId;
        PLT_Active = model.IsActive;
        PLT_PST_Id = model.PLT_PST_Id;
        PLT_PZC_Id = model.PLT_PZC_Id;
    }

    /// <summary>
    /// The price list of PLT_PLI_Id, looked up in the cache on each read.
    /// </summary>
    public SelectableItems.PriceList PriceList => _cache.PriceLists.GetSingle(OFF_Id, PLT_PLI_Id, true);

    public PriceListServiceType()
    {
    }

    public PriceListServiceType(ICache cache) : base()
    {
        _cache = cache;
    }
}
