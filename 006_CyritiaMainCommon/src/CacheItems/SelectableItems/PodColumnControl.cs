using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Pod column control entry for one office, backed by the cached pod column control model, which its column
/// properties read and write through.
/// </summary>
public class PodColumnControl : CacheItem<Model.Cache.PodColumnControl>
{
    public int PDC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PDC_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached pod column control rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetPodColumnControls(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PodColumnControl model)
    {
        OFF_Id = model.OFF_Id;
        PDC_Id = model.Id;
    }
}
