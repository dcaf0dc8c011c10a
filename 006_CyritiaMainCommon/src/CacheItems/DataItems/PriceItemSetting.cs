using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems;

/// <summary>
/// Price item setting entry for one office, backed by the cached price item setting model, which its column
/// properties read and write through.
/// </summary>
public class PriceItemSetting : CacheItem<Model.Cache.PriceItemSetting>
{
    protected readonly ICache _cache;

    public int PIS_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PIS_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached price item setting rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetPriceItemSettings(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PriceItemSetting model)
    {
        OFF_Id = model.OFF_Id;
        PIS_Id = model.Id;
    }

    public PriceItemSetting()
    {
    }

    public PriceItemSetting(ICache cache) : base()
    {
        _cache = cache;
    }
}
