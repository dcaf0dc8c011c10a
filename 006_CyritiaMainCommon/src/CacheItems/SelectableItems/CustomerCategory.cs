using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Customer category entry for one office, backed by the cached customer category model, which its column
/// properties read and write through.
/// </summary>
public class CustomerCategory : CacheItem<Model.Cache.CustomerCategory>
{
    public int CUC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CUC_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached customer category rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCustomerCategories(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.CustomerCategory model)
    {
        OFF_Id = model.OFF_Id;
        CUC_Id = model.Id;
    }
}
