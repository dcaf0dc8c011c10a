using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Invoice number series entry for one office, backed by the cached invoice number series model, which its column
/// properties read and write through.
/// </summary>
public class InvoiceNumberSeries : CacheItem<Model.Cache.InvoiceNumberSeries>
{
    public int INS_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("INS_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached invoice number series rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetInvoiceNumberSeriess(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.InvoiceNumberSeries model)
    {
        OFF_Id = model.OFF_Id;
        INS_Id = model.Id;
    }
}
