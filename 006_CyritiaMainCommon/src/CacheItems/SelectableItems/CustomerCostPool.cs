using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Customer cost pool entry for one office, backed by the cached customer cost pool model, which its column
/// properties read and write through.
/// </summary>
public class CustomerCostPool : CacheItem<Model.Cache.CustomerCostPool>
{
    public int CCP_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CCP_Id");
            }
        }
    }

    public string CCP_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("CCP_Name");
            }
        }
    }

    public string? CCP_Descr
    {
        get => _model.CCP_Descr;
        private set
        {
            if (_model.CCP_Descr != value)
            {
                _model.CCP_Descr = value;
                OnPropertyChanged("CCP_Descr");
            }
        }
    }

    /// <summary>
    /// Fetches the cached customer cost pool rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCustomerCostPools(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.CustomerCostPool model)
    {
        OFF_Id = model.OFF_Id;
        CCP_Id = model.Id;
        CCP_Name = model.Name;
        CCP_Descr = model.CCP_Descr;
    }
}
