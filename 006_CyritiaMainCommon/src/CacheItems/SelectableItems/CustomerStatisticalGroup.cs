/*
 * Wraps a cached customer statistical group in an item that raises a change notification when a
 * value changes. CSG_Id, CSG_Name, CSG_Order, CSG_Active and CSG_Default map onto inherited base
 * fields, and only CSG_Descr lives on _model. Each private setter raises OnPropertyChanged only
 * when the value differs. GetData fetches groups by office and ids, and Load copies one model in.
 * Unlike the project and reference items, it holds no cache and has no navigation members.
 */
using AsyncAwaitBestPractices;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class CustomerStatisticalGroup : CacheItem<Model.Cache.CustomerStatisticalGroup>
{
    public int CSG_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(CSG_Id));
            }
        }
    }

    public string CSG_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged(nameof(CSG_Name));
            }
        }
    }

    public string CSG_Descr
    {
        get => _model.CSG_Descr;
        private set
        {
            if (_model.CSG_Descr != value)
            {
                _model.CSG_Descr = value;
                OnPropertyChanged(nameof(CSG_Descr));
            }
        }
    }

    /// <summary>
    /// The sort position is kept in the inherited Order field and filled from model.Order.
    /// </summary>
    public int CSG_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged(nameof(CSG_Order));
            }
        }
    }

    public bool CSG_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged(nameof(CSG_Active));
            }
        }
    }

    public bool CSG_Default
    {
        get => Default;
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged(nameof(CSG_Default));
            }
        }
    }

    /// <summary>
    /// Only OFF_Id and ids reach the data source. Groups are not scoped by parent, and Load sets no
    /// ParentId.
    /// </summary>
    public override List<ResultContainer>? GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCustomerStatisticalGroups(OFF_Id, ids);
    }

    /// <summary>
    /// OFF_Id is set before the properties, so handlers of their notifications see the new office.
    /// Here Active is loaded before Default.
    /// </summary>
    public override void Load(Model.Cache.CustomerStatisticalGroup model)
    {
        OFF_Id = model.OFF_Id;
        CSG_Id = model.Id;
        CSG_Name = model.Name;
        CSG_Descr = model.CSG_Descr;
        CSG_Order = model.Order;
        CSG_Active = model.IsActive;
        CSG_Default = model.IsDefault;
    }
}
