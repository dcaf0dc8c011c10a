using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Rural district entry for one office, backed by the cached rural district model, which its column
/// properties read and write through.
/// </summary>
public class RuralDistrict : CacheItem<Model.Cache.RuralDistrict>
{
    protected readonly ICache _cache;

    public int RDI_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("RDI_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached rural district rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetRuralDistricts(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.RuralDistrict model)
    {
        OFF_Id = model.OFF_Id;
        RDI_Id = model.Id;
    }

    public RuralDistrict()
    {
    }

    public RuralDistrict(ICache cache) : base()
    {
        _cache = cache;
    }
}
