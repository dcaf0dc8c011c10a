/*
 * Wraps a cached damage type model with its description, the DAT_EmailAlert string, the comment,
 * event and picture Force flags, availability flags, order, default, active and change time.
 * GetData fetches damage types for an OFF_Id from the cache source, and Load copies one model into
 * the wrapper through private setters. Id, name, order, default and active live in CacheItem base
 * members, and every other field reads and writes _model directly. Each setter notifies only when
 * its value changes, so repeated loads with the same data raise nothing.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// No constructor is declared, so instances come from the implicit parameterless one and there is
/// no overload taking a model; values are filled in by Load.
/// </summary>
public class DamageType : CacheItem<Model.Cache.DamageType>
{
    public int DAT_Id
    {
        get { return Id; }
        private set { if (Id != value) { Id = value; OnPropertyChanged("DAT_Id"); } }
    }

    public string DAT_Name
    {
        get { return Name; }
        private set { if (Name != value) { Name = value; OnPropertyChanged("DAT_Name"); } }
    }

    public string DAT_Descr
    {
        get { return _model.DAT_Descr; }
        private set { if (_model.DAT_Descr != value) { _model.DAT_Descr = value; OnPropertyChanged("DAT_Descr"); } }
    }

    public string DAT_EmailAlert
    {
        get { return _model.DAT_EmailAlert; }
        private set { if (_model.DAT_EmailAlert != value) { _model.DAT_EmailAlert = value; OnPropertyChanged("DAT_EmailAlert"); } }
    }

    /// <summary>
    /// The three Force flags and the two availability flags are plain model fields; the wrapper
    /// adds only change detection and notification.
    /// </summary>
    public bool DAT_ForceComment
    {
        get { return _model.DAT_ForceComment; }
        private set { if (_model.DAT_ForceComment != value) { _model.DAT_ForceComment = value; OnPropertyChanged("DAT_ForceComment"); } }
    }

    public bool DAT_ForceEvent
    {
        get { return _model.DAT_ForceEvent; }
        private set { if (_model.DAT_ForceEvent != value) { _model.DAT_ForceEvent = value; OnPropertyChanged("DAT_ForceEvent"); } }
    }

    public bool DAT_ForcePicture
    {
        get { return _model.DAT_ForcePicture; }
        private set { if (_model.DAT_ForcePicture != value) { _model.DAT_ForcePicture = value; OnPropertyChanged("DAT_ForcePicture"); } }
    }

    public bool DAT_AvailableInMobileDevice
    {
        get => _model.DAT_AvailableInMobileDevice;
        private set { if (_model.DAT_AvailableInMobileDevice != value) { _model.DAT_AvailableInMobileDevice = value; OnPropertyChanged(nameof(DAT_AvailableInMobileDevice)); } }
    }

    public bool DAT_AvailableInTerminalApp
    {
        get => _model.DAT_AvailableInTerminalApp;
        private set { if (_model.DAT_AvailableInTerminalApp != value) { _model.DAT_AvailableInTerminalApp = value; OnPropertyChanged(nameof(DAT_AvailableInTerminalApp)); } }
    }

    public int DAT_Order
    {
        get { return Order; }
        private set { if (Order != value) { Order = value; OnPropertyChanged("DAT_Order"); } }
    }

    /// <summary>
    /// DAT_Default maps to the base Default member, which model.IsDefault feeds in Load.
    /// </summary>
    public bool DAT_Default
    {
        get { return Default; }
        private set { if (Default != value) { Default = value; OnPropertyChanged("DAT_Default"); } }
    }

    public bool DAT_Active
    {
        get { return Active; }
        private set { if (Active != value) { Active = value; OnPropertyChanged("DAT_Active"); } }
    }

    public DateTime DAT_Changed
    {
        get { return _model.DAT_Changed; }
        private set { if (_model.DAT_Changed != value) { _model.DAT_Changed = value; OnPropertyChanged("DAT_Changed"); } }
    }

    /// <summary>
    /// parentIds goes unused; OFF_Id and ids go straight to GetDamageTypes.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int>? ids)
    {
        return cacheDataSource.GetDamageTypes(OFF_Id, ids);
    }

    public override void Load(Model.Cache.DamageType model)
    {
        // Assignment order decides the order of notifications when several fields differ; OFF_Id
        // goes straight to the base.
        this.OFF_Id = model.OFF_Id;
        DAT_Id = model.Id;
        DAT_Name = model.Name;
        DAT_Descr = model.DAT_Descr;
        DAT_EmailAlert = model.DAT_EmailAlert;
        DAT_ForceComment = model.DAT_ForceComment;
        DAT_ForceEvent = model.DAT_ForceEvent;
        DAT_ForcePicture = model.DAT_ForcePicture;
        DAT_AvailableInMobileDevice = model.DAT_AvailableInMobileDevice;
        DAT_AvailableInTerminalApp = model.DAT_AvailableInTerminalApp;
        DAT_Order = model.Order;
        DAT_Default = model.IsDefault;
        DAT_Active = model.IsActive;
        DAT_Changed = model.DAT_Changed;

    }
}
