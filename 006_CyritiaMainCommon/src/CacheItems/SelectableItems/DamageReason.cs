/*
 * Wraps a cached damage reason model. GetData fetches damage reasons for an OFF_Id through the
 * cache source, and Load copies one model into the wrapper. Id, name, order and active state are
 * kept in CacheItem base members, whereas the description, the mobile-device and terminal-app
 * flags and the change time are read from and written to _model. Setters compare before assigning,
 * so only real changes raise notifications.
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
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class DamageReason : CacheItem<Model.Cache.DamageReason>
{
    public int DAR_Id
    {
        get { return Id; }
        private set { if (Id != value) { Id = value; OnPropertyChanged("DAR_Id"); } }
    }

    public string DAR_Name
    {
        get { return Name; }
        private set { if (Name != value) { Name = value; OnPropertyChanged("DAR_Name"); } }
    }

    public string DAR_Descr
    {
        get { return _model.DAR_Descr; }
        private set { if (_model.DAR_Descr != value) { _model.DAR_Descr = value; OnPropertyChanged("DAR_Descr"); } }
    }

    public int DAR_Order
    {
        get { return Order; }
        private set { if (Order != value) { Order = value; OnPropertyChanged("DAR_Order"); } }
    }

    public bool DAR_Active
    {
        get { return Active; }
        private set { if (Active != value) { Active = value; OnPropertyChanged("DAR_Active"); } }
    }

    /// <summary>
    /// These two flags name their notifications with nameof, unlike the literal strings of the
    /// other setters.
    /// </summary>
    public bool DAR_AvailableInMobileDevice
    {
        get => _model.DAR_AvailableInMobileDevice;
        private set { if (_model.DAR_AvailableInMobileDevice != value) { _model.DAR_AvailableInMobileDevice = value; OnPropertyChanged(nameof(DAR_AvailableInMobileDevice)); } }
    }

    public bool DAR_AvailableInTerminalApp
    {
        get => _model.DAR_AvailableInTerminalApp;
        private set { if (_model.DAR_AvailableInTerminalApp != value) { _model.DAR_AvailableInTerminalApp = value; OnPropertyChanged(nameof(DAR_AvailableInTerminalApp)); } }
    }

    public DateTime DAR_Changed
    {
        get { return _model.DAR_Changed; }
        private set { if (_model.DAR_Changed != value) { _model.DAR_Changed = value; OnPropertyChanged("DAR_Changed"); } }
    }

	public DamageReason() : base() { }

    public DamageReason(Model.Cache.DamageReason model) : base(model) { }

    /// <summary>
    /// parentIds is ignored; the ids list goes to GetDamageReasons as given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int>? ids)
    {
        return cacheDataSource.GetDamageReasons(OFF_Id, ids);
    }

    public override void Load(Model.Cache.DamageReason model)
    {
        // OFF_Id is set directly on the base and the rest go through setters. The order of
        // assignments differs from DamageEvent.Load, which only changes the order in which
        // notifications fire.
        this.OFF_Id = model.OFF_Id;
        DAR_Id = model.Id;
        DAR_Name = model.Name;
        DAR_Descr = model.DAR_Descr;
        DAR_Order = model.Order;
        DAR_AvailableInMobileDevice = model.DAR_AvailableInMobileDevice;
        DAR_AvailableInTerminalApp = model.DAR_AvailableInTerminalApp;
        DAR_Active = model.IsActive;
        DAR_Changed = model.DAR_Changed;

    }
}
