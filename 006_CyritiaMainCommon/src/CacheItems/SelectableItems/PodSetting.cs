using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Pod setting entry for one office, backed by the cached pod setting model, which its column
/// properties read and write through.
/// </summary>
public class PodSetting : CacheItem<Model.Cache.PodSetting>
{
    protected readonly ICache _cache;

    public int POS_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("POS_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached pod setting rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetPodSettings(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PodSetting model)
    {
        OFF_Id = model.OFF_Id;
        POS_Id = model.Id;
    }

    public PodSetting()
    {
    }

    public PodSetting(ICache cache) : base()
    {
        _cache = cache;
    }
}
