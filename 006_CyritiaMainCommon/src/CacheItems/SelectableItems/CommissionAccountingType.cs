using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Commission accounting type entry for one office, backed by the cached commission accounting type model, which its column
/// properties read and write through.
/// </summary>
public class CommissionAccountingType : CacheItem<Model.Cache.CommissionAccountingType>
{
    public int CAC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CAC_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached commission accounting type rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCommissionAccountingTypes(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.CommissionAccountingType model)
    {
        OFF_Id = model.OFF_Id;
        CAC_Id = model.Id;
    }
}
