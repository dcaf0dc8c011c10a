using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Container entry for one office, backed by the cached container model, which its column
/// properties read and write through.
/// </summary>
public class Container : CacheItem<Model.Cache.Container>
{
    public int CON_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CON_Id");
            }
        }
    }

    public string CON_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("CON_Name");
            }
        }
    }

    public string CON_Code
    {
        get => Code;
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged("CON_Code");
            }
        }
    }

    public int CON_COT_Id
    {
        get => _model.CON_COT_Id;
        private set
        {
            if (_model.CON_COT_Id != value)
            {
                _model.CON_COT_Id = value;
                OnPropertyChanged("CON_COT_Id");
            }
        }
    }

    public DateTime? CON_ServiceDate
    {
        get => _model.CON_ServiceDate;
        private set
        {
            if (_model.CON_ServiceDate != value)
            {
                _model.CON_ServiceDate = value;
                OnPropertyChanged("CON_ServiceDate");
            }
        }
    }

    /// <summary>
    /// Fetches the cached container rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetContainers(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.Container model)
    {
        OFF_Id = model.OFF_Id;
        CON_Id = model.Id;
        CON_Name = model.Name;
        CON_Code = model.Code;
        CON_COT_Id = model.CON_COT_Id;
        CON_ServiceDate = model.CON_ServiceDate;
    }
}
