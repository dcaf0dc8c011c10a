using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems;

/// <summary>
/// Price item column control entry for one office, backed by the cached price item column control model, which its column
/// properties read and write through.
/// </summary>
public class PriceItemColumnControl : CacheItem<Model.Cache.PriceItemColumnControl>
{
    public int PIC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PIC_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached price item column control rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetPriceItemColumnControls(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PriceItemColumnControl model)
    {
        OFF_Id = model.OFF_Id;
        PIC_Id = model.Id;
    }
}
