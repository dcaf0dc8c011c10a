/*
 * Wraps a cached column-control model for dangerous goods: a column's control type, DCC_GAL_Id,
 * name, control name, read-only flag, order, width, active and visible state. GetData fetches
 * these for an OFF_Id from the cache source, and Load copies one model in through private setters
 * that notify only when a value changes. Id, name, order and active state sit in CacheItem base
 * members, and the rest live in _model. Every setter names its notification with nameof.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class DangerousGoodsColumnControl : CacheItem<Model.Cache.DangerousGoodsColumnControl>
{
    public int DCC_Id
    {
        get => Id;
        private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(DCC_Id)); } }
    }

    /// <summary>
    /// The model keeps the control type as an int and the property exposes it as
    /// GCC_GeneralColumnControlType. Both casts are unchecked, so an int with no matching enum
    /// member passes through as an undefined enum value rather than failing.
    /// </summary>
    public GCC_GeneralColumnControlType DCC_GCC_Id
    {
        get => (GCC_GeneralColumnControlType)_model.DCC_GCC_Id;
        private set { if (_model.DCC_GCC_Id != (int)value) { _model.DCC_GCC_Id = (int)value; OnPropertyChanged(nameof(DCC_GCC_Id)); } }
    }

    public int DCC_GAL_Id
    {
        get => _model.DCC_GAL_Id;
        private set { if (_model.DCC_GAL_Id != value) { _model.DCC_GAL_Id = value; OnPropertyChanged(nameof(DCC_GAL_Id)); } }
    }

    public string DCC_Name
    {
        get => Name;
        private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(DCC_Name)); } }
    }

    public string DCC_ControlName
    {
        get => _model.DCC_ControlName;
        private set { if (_model.DCC_ControlName != value) { _model.DCC_ControlName = value; OnPropertyChanged(nameof(DCC_ControlName)); } }
    }

    public bool DCC_ReadOnly
    {
        get => _model.DCC_ReadOnly;
        private set { if (_model.DCC_ReadOnly != value) { _model.DCC_ReadOnly = value; OnPropertyChanged(nameof(DCC_ReadOnly)); } }
    }

    public int DCC_Order
    {
        get => Order;
        private set { if (Order != value) { Order = value; OnPropertyChanged(nameof(DCC_Order)); } }
    }

    public int DCC_Width
    {
        get => _model.DCC_Width;
        private set { if (_model.DCC_Width != value) { _model.DCC_Width = value; OnPropertyChanged(nameof(DCC_Width)); } }
    }

    public bool DCC_Active
    {
        get => Active;
        private set { if (Active != value) { Active = value; OnPropertyChanged(nameof(DCC_Active)); } }
    }

    public bool DCC_Visible
    {
        get => _model.DCC_Visible;
        private set { if (_model.DCC_Visible != value) { _model.DCC_Visible = value; OnPropertyChanged(nameof(DCC_Visible)); } }
    }

    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int>? ids)
    {
        return cacheDataSource.GetDangerousGoodsColumnControls(OFF_Id, ids);
    }

    public override void Load(Model.Cache.DangerousGoodsColumnControl model)
    {
        this.OFF_Id = model.OFF_Id;
        DCC_Id = model.Id;
        // The model int is cast to the enum here and back to int inside the setter, so the stored
        // number is unchanged: for example, 3 becomes (GCC_GeneralColumnControlType)3 and is
        // written back as 3.
        DCC_GCC_Id = (GCC_GeneralColumnControlType)model.DCC_GCC_Id;
        DCC_GAL_Id = model.DCC_GAL_Id;
        DCC_Name = model.Name;
        DCC_ControlName = model.DCC_ControlName;
        DCC_ReadOnly = model.DCC_ReadOnly;
        DCC_Order = model.Order;
        DCC_Width = model.DCC_Width;
        DCC_Active = model.IsActive;
        DCC_Visible = model.DCC_Visible;

    }
}
