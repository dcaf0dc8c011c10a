using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Consignment cost split entry for one office, backed by the cached consignment cost split model, which its column
/// properties read and write through.
/// </summary>
public class ConsignmentCostSplit : CacheItem<Model.Cache.ConsignmentCostSplit>
{
    public int CCS_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CCS_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached consignment cost split rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetConsignmentCostSplits(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.ConsignmentCostSplit model)
    {
        OFF_Id = model.OFF_Id;
        CCS_Id = model.Id;
    }
}
