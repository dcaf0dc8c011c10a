using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Pod time limit entry for one office, backed by the cached pod time limit model, which its column
/// properties read and write through.
/// </summary>
public class PodTimeLimit : CacheItem<Model.Cache.PodTimeLimit>
{
    public int PTL_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PTL_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached pod time limit rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetProofOfDeliveryTimeLimits(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PodTimeLimit model)
    {
        OFF_Id = model.OFF_Id;
        PTL_Id = model.Id;
    }
}
