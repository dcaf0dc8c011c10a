/*
 * Wraps one cached route group record for binding. GetData fetches route group results by office
 * and id list. Load copies a Model.Cache.RouteGroup through change-checked setters that raise
 * PropertyChanged only on a real change. Id, order, code, name and active flag are kept in base
 * fields, and only ROG_ACM_Id and ROG_Descr are kept in _model.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class RouteGroup : CacheItem<Model.Cache.RouteGroup>
{
    /// <summary>
    /// Stored in the base Id. The notification is raised under the name ROG_Id.
    /// </summary>
    public int ROG_Id
    {
        get => this.Id;
        private set
        {
            if (this.Id != value)
            {
                this.Id = value;
                this.OnPropertyChanged(nameof(this.ROG_Id));
            }
        }
    }
    public int ROG_ACM_Id
    {
        get => this._model.ROG_ACM_Id;
        private set
        {
            if (this._model.ROG_ACM_Id != value)
            {
                this._model.ROG_ACM_Id = value;
                this.OnPropertyChanged(nameof(this.ROG_ACM_Id));
            }
        }
    }
    /// <summary>
    /// Backed by the base Order field, which Load fills from model.Order.
    /// </summary>
    public int ROG_Order
    {
        get => this.Order;
        private set
        {
            if (this.Order != value)
            {
                this.Order = value;
                this.OnPropertyChanged(nameof(this.ROG_Order));
            }
        }
    }
    public string ROG_Code
    {
        get => this.Code;
        private set
        {
            if (this.Code != value)
            {
                this.Code = value;
                this.OnPropertyChanged(nameof(this.ROG_Code));
            }
        }
    }
    public string ROG_Name
    {
        get => this.Name;
        private set
        {
            if (this.Name != value)
            {
                this.Name = value;
                this.OnPropertyChanged(nameof(this.ROG_Name));
            }
        }
    }
    public string ROG_Descr
    {
        get => this._model.ROG_Descr;
        private set
        {
            if (this._model.ROG_Descr != value)
            {
                this._model.ROG_Descr = value;
                this.OnPropertyChanged(nameof(this.ROG_Descr));
            }
        }
    }
    public bool ROG_Active
    {
        get => this.Active;
        private set
        {
            if (this.Active != value)
            {
                this.Active = value;
                this.OnPropertyChanged(nameof(this.ROG_Active));
            }
        }
    }

    /// <summary>
    /// Fetches by office and ids only. parentIds is not passed on.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetRouteGroups(OFF_Id, ids);
    }

    /// <summary>
    /// OFF_Id is set before the other fields. Because each assignment uses a setter, only fields
    /// whose values change raise events.
    /// </summary>
    public override void Load(Model.Cache.RouteGroup model)
    {
        this.OFF_Id = model.OFF_Id;
        this.ROG_Id = model.Id;
        this.ROG_ACM_Id = model.ROG_ACM_Id;
        this.ROG_Order = model.Order;
        this.ROG_Code = model.Code;
        this.ROG_Name = model.Name;
        this.ROG_Descr = model.ROG_Descr;
        this.ROG_Active = model.IsActive;
    }
}
