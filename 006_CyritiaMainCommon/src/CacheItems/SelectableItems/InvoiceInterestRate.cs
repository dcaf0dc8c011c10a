using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Invoice interest rate entry for one office, backed by the cached invoice interest rate model, which its column
/// properties read and write through.
/// </summary>
public class InvoiceInterestRate : CacheItem<Model.Cache.InvoiceInterestRate>
{
    public int IIR_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("IIR_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached invoice interest rate rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetInvoiceInterestRates(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.InvoiceInterestRate model)
    {
        OFF_Id = model.OFF_Id;
        IIR_Id = model.Id;
    }
}
