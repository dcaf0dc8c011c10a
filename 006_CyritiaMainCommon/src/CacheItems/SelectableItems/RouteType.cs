/*
 * Wraps a cached route type model in an item that reports changes. Load copies the model's id,
 * order, code, name and active flag onto inherited members, and GetData fetches raw containers by
 * OFF_Id and ids.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class RouteType
    : CacheItem<Model.Cache.RouteType>
{
    public int ROT_Id
    {
        get => Id;
        private set
        {
            if (Id == value) return; Id = value; OnPropertyChanged();
        }
    }

    public int ROT_Order
    {
        get => Order;
        private set
        {
            if (Order == value) return; Order = value; OnPropertyChanged();
        }
    }

    public string ROT_Code
    {
        get => Code;
        private set
        {
            if (Code == value) return; Code = value; OnPropertyChanged();
        }
    }    

    public string ROT_Name
    {
        get => Name;
        private set
        {
            if (Name == value) return; Name = value; OnPropertyChanged();
        }
    }    

    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetRouteTypes(OFF_Id, ids);
    }

    /// <summary>
    /// Four values go through ROT_ setters that notify only on change. Active is assigned directly
    /// on the inherited member instead.
    /// </summary>
    public override void Load(Model.Cache.RouteType model)
    {
        OFF_Id = model.OFF_Id;
        ROT_Id = model.Id;
        ROT_Order = model.Order;
        ROT_Code = model.Code;
        ROT_Name = model.Name;
        Active = model.IsActive;
    }
}
