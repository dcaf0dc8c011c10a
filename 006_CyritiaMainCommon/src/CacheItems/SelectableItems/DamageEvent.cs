/*
 * Wraps a cached damage event model for data binding. GetData asks the cache source for the damage
 * events of one OFF_Id, and Load copies a returned model into the wrapper through the private
 * setters. Id, name, order and active state go to CacheItem base members, while the description,
 * the force-reason and availability flags and the change time read and write _model directly. Each
 * setter assigns and raises a notification only when the new value differs, so reloading identical
 * data stays silent.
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

public class DamageEvent : CacheItem<Model.Cache.DamageEvent>
{
    public int DAE_Id
    {
        get { return Id; }
        private set { if (Id != value) { Id = value; OnPropertyChanged("DAE_Id"); } }
    }

    public string DAE_Name
    {
        get { return Name; }
        private set { if (Name != value) { Name = value; OnPropertyChanged("DAE_Name"); } }
    }

    public string DAE_Descr
    {
        get { return _model.DAE_Descr; }
        private set { if (_model.DAE_Descr != value) { _model.DAE_Descr = value; OnPropertyChanged("DAE_Descr"); } }
    }

    public int DAE_Order
    {
        get { return Order; }
        private set { if (Order != value) { Order = value; OnPropertyChanged("DAE_Order"); } }
    }

    public bool DAE_Active
    {
        get { return Active; }
        private set { if (Active != value) { Active = value; OnPropertyChanged("DAE_Active"); } }
    }

    /// <summary>
    /// This setter and the two availability setters below name their notification with nameof, so a
    /// rename keeps the string in step; the setters above use literal strings that must be edited
    /// by hand.
    /// </summary>
    public bool DAE_ForceReason { 
        get => _model.DAE_ForceReason; 
        private set { if (_model.DAE_ForceReason != value) { _model.DAE_ForceReason = value; OnPropertyChanged(nameof(DAE_ForceReason)); } }
    }

    public bool DAE_AvailableInMobileDevice
    {
        get => _model.DAE_AvailableInMobileDevice;
        private set { if (_model.DAE_AvailableInMobileDevice != value) { _model.DAE_AvailableInMobileDevice = value; OnPropertyChanged(nameof(DAE_AvailableInMobileDevice)); } }
    }

    public bool DAE_AvailableInTerminalApp
    {
        get => _model.DAE_AvailableInTerminalApp;
        private set { if (_model.DAE_AvailableInTerminalApp != value) { _model.DAE_AvailableInTerminalApp = value; OnPropertyChanged(nameof(DAE_AvailableInTerminalApp)); } }
    }

    public DateTime DAE_Changed
    {
        get { return _model.DAE_Changed; }
        private set { if (_model.DAE_Changed != value) { _model.DAE_Changed = value; OnPropertyChanged("DAE_Changed"); } }
    }

	public DamageEvent() : base() { }

    public DamageEvent(Model.Cache.DamageEvent model) : base(model) { }
        
    /// <summary>
    /// parentIds is not forwarded; only OFF_Id and the optional ids list reach GetDamageEvents, and
    /// its result list is returned as is.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int>? ids)
    {
        return cacheDataSource.GetDamageEvents(OFF_Id, ids);
    }

    public override void Load(Model.Cache.DamageEvent model)
    {
        // OFF_Id is assigned directly on the base; every other field goes through its private
        // setter, so each changed value raises its own notification.
        this.OFF_Id = model.OFF_Id;
        DAE_Id = model.Id;
        DAE_Name = model.Name;
        DAE_Descr = model.DAE_Descr;
        DAE_Order = model.Order;
        // The model's IsActive feeds DAE_Active, which stores into the base Active member.
        DAE_Active = model.IsActive;
        DAE_Changed = model.DAE_Changed;
        DAE_ForceReason = model.DAE_ForceReason;
        DAE_AvailableInMobileDevice = model.DAE_AvailableInMobileDevice;
        DAE_AvailableInTerminalApp = model.DAE_AvailableInTerminalApp;
    }
}
