using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Color type entry for one office, backed by the cached color type model, which its column
/// properties read and write through.
/// </summary>
public class ColorType : CacheItem<Model.Cache.ColorType>
{
    public int SWU_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("SWU_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached color type rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetColorTypes(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.ColorType model)
    {
        OFF_Id = model.OFF_Id;
        SWU_Id = model.Id;
    }
}
