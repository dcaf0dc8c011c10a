using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Invoice payment condition entry for one office, backed by the cached invoice payment condition model, which its column
/// properties read and write through.
/// </summary>
public class InvoicePaymentCondition : CacheItem<Model.Cache.InvoicePaymentCondition>
{
    public int IPC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("IPC_Id");
            }
        }
    }

    public int IPC_Days
    {
        get => _model.IPC_Days;
        private set
        {
            if (_model.IPC_Days != value)
            {
                _model.IPC_Days = value;
                OnPropertyChanged("IPC_Days");
            }
        }
    }

    /// <summary>
    /// Fetches the cached invoice payment condition rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetInvoicePaymentConditions(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.InvoicePaymentCondition model)
    {
        OFF_Id = model.OFF_Id;
        IPC_Id = model.Id;
        IPC_Days = model.IPC_Days;
    }
}
