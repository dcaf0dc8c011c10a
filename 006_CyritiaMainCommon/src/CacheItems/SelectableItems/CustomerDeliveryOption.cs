using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Customer delivery option entry for one office, backed by the cached customer delivery option model, which its column
/// properties read and write through.
/// </summary>
public class CustomerDeliveryOption : CacheItem<Model.Cache.CustomerDeliveryOption>
{
    public int CDO_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CDO_Id");
            }
        }
    }

    public int CDO_DEO_Id
    {
        get => _model.CDO_DEO_Id;
        private set
        {
            if (_model.CDO_DEO_Id != value)
            {
                _model.CDO_DEO_Id = value;
                OnPropertyChanged("CDO_DEO_Id");
            }
        }
    }

    public bool CDO_SelectedOrHidden
    {
        get => _model.CDO_SelectedOrHidden;
        private set
        {
            if (_model.CDO_SelectedOrHidden != value)
            {
                _model.CDO_SelectedOrHidden = value;
                OnPropertyChanged("CDO_SelectedOrHidden");
            }
        }
    }

    /// <summary>
    /// Fetches the cached customer delivery option rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCustomerDeliveryOptions(OFF_Id, parentIds, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.CustomerDeliveryOption model)
    {
        OFF_Id = model.OFF_Id;
        CDO_Id = model.Id;
        CDO_DEO_Id = model.CDO_DEO_Id;
        CDO_SelectedOrHidden = model.CDO_SelectedOrHidden;
    }
}
