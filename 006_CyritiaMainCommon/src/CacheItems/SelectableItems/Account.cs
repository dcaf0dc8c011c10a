using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Account entry for one office, backed by the cached account model, which its column
/// properties read and write through.
/// </summary>
public class Account : CacheItem<Model.Cache.Account>
{
    public int ACC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("ACC_Id");
            }
        }
    }

    public string ACC_Name
    {
        get => Code;
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged("ACC_Name");
            }
        }
    }

    /// <summary>
    /// Fetches the cached account rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetAccounts(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.Account model)
    {
        OFF_Id = model.OFF_Id;
        ACC_Id = model.Id;
        ACC_Name = model.Code;
    }
}
