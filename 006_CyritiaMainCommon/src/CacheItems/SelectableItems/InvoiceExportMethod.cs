using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Invoice export method entry for one office, backed by the cached invoice export method model, which its column
/// properties read and write through.
/// </summary>
public class InvoiceExportMethod : CacheItem<Model.Cache.InvoiceExportMethod>
{
    public int IEM_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("IEM_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached invoice export method rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetInvoiceExportMethods(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.InvoiceExportMethod model)
    {
        OFF_Id = model.OFF_Id;
        IEM_Id = model.Id;
    }
}
