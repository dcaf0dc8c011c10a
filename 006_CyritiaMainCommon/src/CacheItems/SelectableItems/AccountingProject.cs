using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Accounting project entry for one office, backed by the cached accounting project model, which its column
/// properties read and write through.
/// </summary>
public class AccountingProject : CacheItem<Model.Cache.AccountingProject>
{
    public int APR_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("APR_Id");
            }
        }
    }

    public string APR_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("APR_Name");
            }
        }
    }

    /// <summary>
    /// Fetches the cached accounting project rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetAccountingProjects(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.AccountingProject model)
    {
        OFF_Id = model.OFF_Id;
        APR_Id = model.Id;
        APR_Name = model.Name;
    }
}
