/*
 * Wraps a cached link between a damage type and a damage event. DTE_DAT_Id and DTE_DAE_Id hold the
 * two ids and DTE_Changed the change time, all stored in _model, while DTE_Id uses the base Id.
 * GetData fetches the links for an OFF_Id from the cache source, and Load copies one model in,
 * with each setter notifying only on change.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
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
/// As in DamageType, no constructor is declared, so instances start from the implicit parameterless
/// one.
/// </summary>
public class DamageTypeEvent : CacheItem<Model.Cache.DamageTypeEvent>
{
    public int DTE_Id
    {
        get { return Id; }
        private set { if (Id != value) { Id = value; OnPropertyChanged("DTE_Id"); } }
    }

    public int DTE_DAT_Id
    {
        get => _model.DTE_DAT_Id;
        private set { if (_model.DTE_DAT_Id != value) { _model.DTE_DAT_Id = value; OnPropertyChanged(nameof(DTE_DAT_Id)); } }
    }

    public int DTE_DAE_Id
    {
        get => _model.DTE_DAE_Id;
        private set { if (_model.DTE_DAE_Id != value) { _model.DTE_DAE_Id = value; OnPropertyChanged(nameof(DTE_DAE_Id)); } }
    }

    public DateTime DTE_Changed
    {
        get => _model.DTE_Changed;
        private set { if (_model.DTE_Changed != value) { _model.DTE_Changed = value; OnPropertyChanged(nameof(DTE_Changed)); } }
    }

    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int>? ids)
    {
        return cacheDataSource.GetDamageTypeEvents(OFF_Id, ids);
    }

    public override void Load(Model.Cache.DamageTypeEvent model)
    {
        this.OFF_Id = model.OFF_Id;
        DTE_Id = model.Id;
        DTE_DAT_Id = model.DTE_DAT_Id;
        DTE_DAE_Id = model.DTE_DAE_Id;
        DTE_Changed = model.DTE_Changed;
    }
}
