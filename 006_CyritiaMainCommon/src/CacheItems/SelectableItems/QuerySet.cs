using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Query set entry for one office, backed by the cached query set model, which its column
/// properties read and write through.
/// </summary>
public class QuerySet : CacheItem<Model.Cache.QuerySet>
{
    public int QUS_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("QUS_Id");
            }
        }
    }

    public string QUS_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("QUS_Name");
            }
        }
    }

    public int QUS_REP_Id_FreightBill
    {
        get => _model.QUS_REP_Id_FreightBill;
        private set
        {
            if (_model.QUS_REP_Id_FreightBill != value)
            {
                _model.QUS_REP_Id_FreightBill = value;
                OnPropertyChanged("QUS_REP_Id_FreightBill");
            }
        }
    }

    public string QUS_NotifyEmailOnComplete
    {
        get => _model.QUS_NotifyEmailOnComplete;
        private set
        {
            if (_model.QUS_NotifyEmailOnComplete != value)
            {
                _model.QUS_NotifyEmailOnComplete = value;
                OnPropertyChanged("QUS_NotifyEmailOnComplete");
            }
        }
    }

    /// <summary>
    /// Fetches the cached query set rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetQuerySets(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.QuerySet model)
    {
        OFF_Id = model.OFF_Id;
        QUS_Id = model.Id;
        QUS_Name = model.Name;
        QUS_REP_Id_FreightBill = model.QUS_REP_Id_FreightBill;
        QUS_NotifyEmailOnComplete = model.QUS_NotifyEmailOnComplete;
    }
}
