using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Customer invoice interval entry for one office, backed by the cached customer invoice interval model, which its column
/// properties read and write through.
/// </summary>
public class CustomerInvoiceInterval : CacheItem<Model.Cache.CustomerInvoiceInterval>
{
    public int CII_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CII_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached customer invoice interval rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCustomerInvoiceIntervals(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.CustomerInvoiceInterval model)
    {
        OFF_Id = model.OFF_Id;
        CII_Id = model.Id;
    }
}
