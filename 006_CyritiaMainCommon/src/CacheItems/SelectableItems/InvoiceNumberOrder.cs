using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Invoice number order entry for one office, backed by the cached invoice number order model, which its column
/// properties read and write through.
/// </summary>
public class InvoiceNumberOrder : CacheItem<Model.Cache.InvoiceNumberOrder>
{
    public int INU_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("INU_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached invoice number order rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetInvoiceNumberOrders(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.InvoiceNumberOrder model)
    {
        OFF_Id = model.OFF_Id;
        INU_Id = model.Id;
    }
}
