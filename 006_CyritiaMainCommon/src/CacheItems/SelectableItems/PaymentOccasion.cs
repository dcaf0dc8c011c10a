using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Payment occasion entry for one office, backed by the cached payment occasion model, which its column
/// properties read and write through.
/// </summary>
public class PaymentOccasion : CacheItem<Model.Cache.PaymentOccasion>
{
    public int POC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("POC_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached payment occasion rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetPaymentOccasions(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PaymentOccasion model)
    {
        OFF_Id = model.OFF_Id;
        POC_Id = model.Id;
    }
}
