using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// External data transfer entry for one office, backed by the cached external data transfer model, which its column
/// properties read and write through.
/// </summary>
public class ExternalDataTransfer : CacheItem<Model.Cache.ExternalDataTransfer>
{
    protected readonly ICache _cache;

    public int EDT_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("EDT_Id");
            }
        }
    }

    public int? EDT_AllowUpdateOfTrashedOrderSec
    {
        get => _model.EDT_AllowUpdateOfTrashedOrderSec;
        private set
        {
            if (_model.EDT_AllowUpdateOfTrashedOrderSec != value)
            {
                _model.EDT_AllowUpdateOfTrashedOrderSec = value;
                OnPropertyChanged("EDT_AllowUpdateOfTrashedOrderSec");
            }
        }
    }

    public int EDT_DuplicateUpdateDays
    {
        get => _model.EDT_DuplicateUpdateDays;
        private set
        {
            if (_model.EDT_DuplicateUpdateDays != value)
            {
                _model.EDT_DuplicateUpdateDays = value;
                OnPropertyChanged("EDT_DuplicateUpdateDays");
            }
        }
    }

    /// <summary>
    /// Fetches the cached external data transfer rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetExternalDataTransfers(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.ExternalDataTransfer model)
    {
        OFF_Id = model.OFF_Id;
        EDT_Id = model.Id;
        EDT_AllowUpdateOfTrashedOrderSec = model.EDT_AllowUpdateOfTrashedOrderSec;
        EDT_DuplicateUpdateDays = model.EDT_DuplicateUpdateDays;
    }

    public ExternalDataTransfer()
    {
    }

    public ExternalDataTransfer(ICache cache) : base()
    {
        _cache = cache;
    }
}
