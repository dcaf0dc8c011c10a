/*
 * Wraps one cached route optimizer column definition for binding. It holds the column's ids, name,
 * control name, format, terminology, width, order and several flags. GetData requests these
 * columns from the cache data source by office and id list. Load copies a
 * Model.Cache.RouteOptimizerColumnControl through private setters that raise PropertyChanged only
 * on a real change. Id, name, order and active flag are kept in base fields, and everything else
 * is kept in _model. The class holds no cache reference of its own, so it does no lookups to
 * related items. RouteOptimizerColumnControlSetting resolves this class through its Column
 * property.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class RouteOptimizerColumnControl : CacheItem<Model.Cache.RouteOptimizerColumnControl>
{
    /// <summary>
    /// Stored in the base Id. Change notification uses the name ROC_Id.
    /// </summary>
    public int ROC_Id
    {
        get => this.Id;
        private set
        {
            if (this.Id != value)
            {
                this.Id = value;
                this.OnPropertyChanged(nameof(this.ROC_Id));
            }
        }
    }

    public int ROC_GCC_Id
    {
        get => this._model.ROC_GCC_Id;
        private set
        {
            if (this._model.ROC_GCC_Id != value)
            {
                this._model.ROC_GCC_Id = value;
                this.OnPropertyChanged(nameof(this.ROC_GCC_Id));
            }
        }
    }

    public int ROC_GAL_Id
    {
        get => this._model.ROC_GAL_Id;
        private set
        {
            if (this._model.ROC_GAL_Id != value)
            {
                this._model.ROC_GAL_Id = value;
                this.OnPropertyChanged(nameof(this.ROC_GAL_Id));
            }
        }
    }

    /// <summary>
    /// Backed by the base Name, which Load fills from model.Name.
    /// </summary>
    public string ROC_Name
    {
        get => this.Name;
        private set
        {
            if (this.Name != value)
            {
                this.Name = value;
                this.OnPropertyChanged(nameof(this.ROC_Name));
            }
        }
    }

    /// <summary>
    /// For each string property, != compares contents, so a switch between null and an empty string
    /// raises PropertyChanged.
    /// </summary>
    public string ROC_ControlName
    {
        get => this._model.ROC_ControlName;
        private set
        {
            if (this._model.ROC_ControlName != value)
            {
                this._model.ROC_ControlName = value;
                this.OnPropertyChanged(nameof(this.ROC_ControlName));
            }
        }
    }

    public string ROC_Format
    {
        get => this._model.ROC_Format;
        private set
        {
            if (this._model.ROC_Format != value)
            {
                this._model.ROC_Format = value;
                this.OnPropertyChanged(nameof(this.ROC_Format));
            }
        }
    }

    public string ROC_Terminology
    {
        get => this._model.ROC_Terminology;
        private set
        {
            if (this._model.ROC_Terminology != value)
            {
                this._model.ROC_Terminology = value;
                this.OnPropertyChanged(nameof(this.ROC_Terminology));
            }
        }
    }

    public bool ROC_ReadOnly
    {
        get => this._model.ROC_ReadOnly;
        private set
        {
            if (this._model.ROC_ReadOnly != value)
            {
                this._model.ROC_ReadOnly = value;
                this.OnPropertyChanged(nameof(this.ROC_ReadOnly));
            }
        }
    }

    /// <summary>
    /// Kept in the base Order field, not in _model. Load fills it from model.Order.
    /// </summary>
    public int ROC_Order
    {
        get => this.Order;
        private set
        {
            if (this.Order != value)
            {
                this.Order = value;
                this.OnPropertyChanged(nameof(this.ROC_Order));
            }
        }
    }

    /// <summary>
    /// Copied from the model. RouteOptimizerColumnControlSetting carries its own ROO_Width and
    /// ROO_Order alongside the ROC_Width and ROC_Order here.
    /// </summary>
    public int ROC_Width
    {
        get => this._model.ROC_Width;
        private set
        {
            if (this._model.ROC_Width != value)
            {
                this._model.ROC_Width = value;
                this.OnPropertyChanged(nameof(this.ROC_Width));
            }
        }
    }

    /// <summary>
    /// Backed by the base Active flag, which Load fills from model.IsActive.
    /// </summary>
    public bool ROC_Active
    {
        get => this.Active;
        private set
        {
            if (this.Active != value)
            {
                this.Active = value;
                this.OnPropertyChanged(nameof(this.ROC_Active));
            }
        }
    }

    /// <summary>
    /// Independent of ROC_Active. Both flags are copied separately from the model, and this class
    /// never combines them.
    /// </summary>
    public bool ROC_Visible
    {
        get => this._model.ROC_Visible;
        private set
        {
            if (this._model.ROC_Visible != value)
            {
                this._model.ROC_Visible = value;
                this.OnPropertyChanged(nameof(this.ROC_Visible));
            }
        }
    }

    /// <summary>
    /// This flag and ROC_IsShipmentColumn are set independently from the model, and nothing here
    /// stops both from being true.
    /// </summary>
    public bool ROC_IsResourceColumn
    {
        get => this._model.ROC_IsResourceColumn;
        private set
        {
            if (this._model.ROC_IsResourceColumn != value)
            {
                this._model.ROC_IsResourceColumn = value;
                this.OnPropertyChanged(nameof(this.ROC_IsResourceColumn));
            }
        }
    }

    public bool ROC_IsShipmentColumn
    {
        get => this._model.ROC_IsShipmentColumn;
        private set
        {
            if (this._model.ROC_IsShipmentColumn != value)
            {
                this._model.ROC_IsShipmentColumn = value;
                this.OnPropertyChanged(nameof(this.ROC_IsShipmentColumn));
            }
        }
    }

    /// <summary>
    /// Results depend only on the office and the ids. parentIds is not passed on.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetRouteOptimizerColumnControls(OFF_Id, ids);
    }

    /// <summary>
    /// OFF_Id is assigned first. Id, Name, Order and IsActive map onto the base-backed properties,
    /// and the rest write into _model.
    /// </summary>
    public override void Load(Model.Cache.RouteOptimizerColumnControl model)
    {
        this.OFF_Id = model.OFF_Id;
        this.ROC_Id = model.Id;
        this.ROC_GCC_Id = model.ROC_GCC_Id;
        this.ROC_GAL_Id = model.ROC_GAL_Id;
        this.ROC_Name = model.Name;
        this.ROC_ControlName = model.ROC_ControlName;
        this.ROC_Format = model.ROC_Format;
        this.ROC_Terminology = model.ROC_Terminology;
        this.ROC_ReadOnly = model.ROC_ReadOnly;
        this.ROC_Order = model.Order;
        this.ROC_Width = model.ROC_Width;
        this.ROC_Active = model.IsActive;
        this.ROC_Visible = model.ROC_Visible;
        this.ROC_IsResourceColumn = model.ROC_IsResourceColumn;
        this.ROC_IsShipmentColumn = model.ROC_IsShipmentColumn;
    }
}
