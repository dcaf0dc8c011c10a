using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Invoice template scheme entry for one office, backed by the cached invoice template scheme model, which its column
/// properties read and write through.
/// </summary>
public class InvoiceTemplateScheme : CacheItem<Model.Cache.InvoiceTemplateScheme>
{
    public int ITS_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("ITS_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached invoice template scheme rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetInvoiceTemplateSchemes(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.InvoiceTemplateScheme model)
    {
        OFF_Id = model.OFF_Id;
        ITS_Id = model.Id;
    }
}
