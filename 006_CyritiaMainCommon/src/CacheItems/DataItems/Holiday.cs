using NodaTime;
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems;

/// <summary>
/// Holiday entry for one office, backed by the cached holiday model, which its column
/// properties read and write through.
/// </summary>
public class Holiday : CacheItem<Model.Cache.Holiday>
{
    public int HOL_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("HOL_Id");
            }
        }
    }

    public string HOL_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("HOL_Name");
            }
        }
    }

    public bool HOL_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("HOL_Active");
            }
        }
    }

    public LocalDate HOL_Date
    {
        get => _model.HOL_Date;
        private set
        {
            if (_model.HOL_Date != value)
            {
                _model.HOL_Date = value;
                OnPropertyChanged("HOL_Date");
            }
        }
    }

    /// <summary>
    /// Fetches the cached holiday rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetHolidaies(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.Holiday model)
    {
        OFF_Id = model.OFF_Id;
        HOL_Id = model.Id;
        HOL_Name = model.Name;
        HOL_Active = model.IsActive;
        HOL_Date = model.HOL_Date;
    }
}
