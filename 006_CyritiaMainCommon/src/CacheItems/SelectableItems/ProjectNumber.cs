using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Project number entry for one office, backed by the cached project number model, which its column
/// properties read and write through.
/// </summary>
public class ProjectNumber : CacheItem<Model.Cache.ProjectNumber>
{
    public int CPN_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CPN_Id");
            }
        }
    }

    public int CPN_CPR_Id
    {
        get => _model.CPN_CPR_Id;
        private set
        {
            if (_model.CPN_CPR_Id != value)
            {
                _model.CPN_CPR_Id = value;
                OnPropertyChanged("CPN_CPR_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached project number rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCustomerProjectNumbers(OFF_Id, parentIds, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.ProjectNumber model)
    {
        OFF_Id = model.OFF_Id;
        CPN_Id = model.Id;
        CPN_CPR_Id = model.CPN_CPR_Id;
    }
}
