using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Invoice item entry for one office, backed by the cached invoice item model, which its column
/// properties read and write through.
/// </summary>
public class InvoiceItem : CacheItem<Model.Cache.InvoiceItem>
{
    public int INI_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("INI_Id");
            }
        }
    }

    public string INI_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("INI_Name");
            }
        }
    }

    public string INI_Descr
    {
        get => _model.INI_Descr;
        private set
        {
            if (_model.INI_Descr != value)
            {
                _model.INI_Descr = value;
                OnPropertyChanged("INI_Descr");
            }
        }
    }

    /// <summary>
    /// Fetches the cached invoice item rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetInvoiceItems(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.InvoiceItem model)
    {
        OFF_Id = model.OFF_Id;
        INI_Id = model.Id;
        INI_Name = model.Name;
        INI_Descr = model.INI_Descr;
    }
}
