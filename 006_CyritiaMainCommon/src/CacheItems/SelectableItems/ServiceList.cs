using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Service list entry for one office, backed by the cached service list model, which its column
/// properties read and write through.
/// </summary>
public class ServiceList : CacheItem<Model.Cache.ServiceList>
{
    public int SEL_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("SEL_Id");
            }
        }
    }

    public int SEL_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("SEL_Order");
            }
        }
    }

    public string SEL_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("SEL_Name");
            }
        }
    }

    /// <summary>
    /// Fetches the cached service list rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetServiceLists(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.ServiceList model)
    {
        OFF_Id = model.OFF_Id;
        SEL_Id = model.Id;
        SEL_Order = model.Order;
        SEL_Name = model.Name;
    }
}
