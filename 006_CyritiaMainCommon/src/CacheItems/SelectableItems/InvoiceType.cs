using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Invoice type entry for one office, backed by the cached invoice type model, which its column
/// properties read and write through.
/// </summary>
public class InvoiceType : CacheItem<Model.Cache.InvoiceType>
{
    public int INT_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("INT_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached invoice type rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetInvoiceTypes(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.InvoiceType model)
    {
        OFF_Id = model.OFF_Id;
        INT_Id = model.Id;
    }
}
