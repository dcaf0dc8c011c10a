using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Invoicing mode entry for one office, backed by the cached invoicing mode model, which its column
/// properties read and write through.
/// </summary>
public class InvoicingMode : CacheItem<Model.Cache.InvoicingMode>
{
    public int IMO_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("IMO_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached invoicing mode rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetInvoicingModes(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.InvoicingMode model)
    {
        OFF_Id = model.OFF_Id;
        IMO_Id = model.Id;
    }
}
