using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Sales ledger export transform entry for one office, backed by the cached sales ledger export transform model, which its column
/// properties read and write through.
/// </summary>
public class SalesLedgerExportTransform : CacheItem<Model.Cache.SalesLedgerExportTransform>
{
    public int STR_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("STR_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached sales ledger export transform rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetSalesLedgerExportTransforms(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.SalesLedgerExportTransform model)
    {
        OFF_Id = model.OFF_Id;
        STR_Id = model.Id;
    }
}
