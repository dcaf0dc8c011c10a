using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems;

/// <summary>
/// Package grid column definition for one office, backed by the cached package column control
/// model, which its column properties read and write through.
/// </summary>
public class PackageColumnControl : CacheItem<Model.Cache.PackageColumnControl>
{
    public int PGC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PGC_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached package column controls of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetPackageColumnControls(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PackageColumnControl model)
    {
        OFF_Id = model.OFF_Id;
        PGC_Id = model.Id;
    }
}
