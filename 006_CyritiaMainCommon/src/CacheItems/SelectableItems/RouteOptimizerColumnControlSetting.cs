/*
 * Wraps one cached per-setting column entry that links a parent setting to a column definition and
 * carries its own width and order. GetData passes the office, parent ids and ids through to the
 * cache data source. Load copies the model through change-checked setters. The Column property
 * resolves the linked RouteOptimizerColumnControl from the injected cache on every read.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class RouteOptimizerColumnControlSetting : CacheItem<Model.Cache.RouteOptimizerColumnControlSetting>
{
    /// <summary>
    /// Set by the constructor and read by Column.
    /// </summary>
    protected readonly ICache _cache;

    public int ROO_Id
    {
        get => this.Id;
        private set
        {
            if (this.Id != value)
            {
                this.Id = value;
                this.OnPropertyChanged(nameof(this.ROO_Id));
            }
        }
    }

    /// <summary>
    /// Read only
    /// </summary>
    public int ROO_ROC_Id
    {
        get => this._model.ROO_ROC_Id;
        private set
        {
            if (this._model.ROO_ROC_Id != value)
            {
                this._model.ROO_ROC_Id = value;
                this.OnPropertyChanged(nameof(this.ROO_ROC_Id));
            }
        }
    }

    /// <summary>
    /// Read only
    /// </summary>
    public int ROO_ROS_Id
    {
        // Stored in the base ParentId. Load fills it from model.ParentId.
        get => this.ParentId;
        private set
        {
            if (this.ParentId != value)
            {
                this.ParentId = value;
                this.OnPropertyChanged(nameof(this.ROO_ROS_Id));
            }
        }
    }

    public int ROO_Width
    {
        get => this._model.ROO_Width;
        private set
        {
            if (this._model.ROO_Width != value)
            {
                this._model.ROO_Width = value;
                this.OnPropertyChanged(nameof(this.ROO_Width));
            }
        }
    }

    public int ROO_Order
    {
        get => this.Order;
        private set
        {
            if (this.Order != value)
            {
                this.Order = value;
                this.OnPropertyChanged(nameof(this.ROO_Order));
            }
        }
    }

    /// <summary>
    /// Unlike most cache items here, this one passes parentIds through, so results can be narrowed
    /// by parent as well as by id.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetRouteOptimizerColumnControlSettings(OFF_Id, parentIds, ids);
    }

    /// <summary>
    /// The parent id is set before ROO_ROC_Id. Column needs both OFF_Id and ROO_ROC_Id to be loaded
    /// first.
    /// </summary>
    public override void Load(Model.Cache.RouteOptimizerColumnControlSetting model)
    {
        this.OFF_Id = model.OFF_Id;
        this.ROO_Id = model.Id;
        this.ROO_ROS_Id = model.ParentId;
        this.ROO_ROC_Id = model.ROO_ROC_Id;
        this.ROO_Width = model.ROO_Width;
        this.ROO_Order = model.Order;
    }

    /// <summary>
    /// Looked up anew on each read via GetSingle, using the current office and ROO_ROC_Id.
    /// </summary>
    public RouteOptimizerColumnControl Column
    {
        get => this._cache.RouteOptimizerColumnControls.GetSingle(this.OFF_Id, this.ROO_ROC_Id, true);
    }
    public RouteOptimizerColumnControlSetting(ICache cache)
    {
        this._cache = cache;
    }
}
