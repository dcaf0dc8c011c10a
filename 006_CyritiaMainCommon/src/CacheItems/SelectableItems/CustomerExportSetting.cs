using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Customer export setting entry for one office, backed by the cached customer export setting model, which its column
/// properties read and write through.
/// </summary>
public class CustomerExportSetting : CacheItem<Model.Cache.CustomerExportSetting>
{
    public int CES_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CES_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached customer export setting rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCustomerExportSettings(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.CustomerExportSetting model)
    {
        OFF_Id = model.OFF_Id;
        CES_Id = model.Id;
    }
}
