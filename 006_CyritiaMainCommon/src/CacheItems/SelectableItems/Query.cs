/*
 * Wraps a cached query record as an item whose public values can only change through Load, raising
 * a change notification for each value that actually differs. Id, name and active state live in
 * inherited members, while the question text, answer flag, four ask-on flags and change time are
 * read from and written into the wrapped _model object. GetData fetches the matching records from
 * the cache source, and Load copies one record's fields into this item.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class Query : CacheItem<Model.Cache.Query>
{
    #region Properties

    /// <summary>
    /// The private setter means only Load can change the id, and the comparison keeps a reload with
    /// the same value from raising a notification.
    /// </summary>
    public int QUE_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(QUE_Id));
            }
        }
    }
    
    public string QUE_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged(nameof(QUE_Name));
            }
        }
    }

    /// <summary>
    /// Here the backing store is _model itself, so the item and its model cannot hold different
    /// question texts; _model must already exist before any setter runs.
    /// </summary>
    public string QUE_Question
    {
        get => _model.QUE_Question;
        private set
        {
            if (_model.QUE_Question != value)
            {
                _model.QUE_Question = value;
                OnPropertyChanged(nameof(QUE_Question));
            }
        }
    }
    
    public bool QUE_BooleanAnswer
    {
        get => _model.QUE_BooleanAnswer;
        private set
        {
            if (_model.QUE_BooleanAnswer != value)
            {
                _model.QUE_BooleanAnswer = value;
                OnPropertyChanged(nameof(QUE_BooleanAnswer));
            }
        }
    }

    public bool QUE_AskOnOrderPickup
    {
        get => _model.QUE_AskOnOrderPickup;
        private set
        {
            if (_model.QUE_AskOnOrderPickup != value)
            {
                _model.QUE_AskOnOrderPickup = value;
                OnPropertyChanged(nameof(QUE_AskOnOrderPickup));
            }
        }
    }

    public bool QUE_AskOnOrderDelivery
    {
        get => _model.QUE_AskOnOrderDelivery;
        private set
        {
            if (_model.QUE_AskOnOrderDelivery != value)
            {
                _model.QUE_AskOnOrderDelivery = value;
                OnPropertyChanged(nameof(QUE_AskOnOrderDelivery));
            }
        }
    }

    public bool QUE_AskOnShipmentPickup
    {
        get => _model.QUE_AskOnShipmentPickup;
        private set
        {
            if (_model.QUE_AskOnShipmentPickup != value)
            {
                _model.QUE_AskOnShipmentPickup = value;
                OnPropertyChanged(nameof(QUE_AskOnShipmentPickup));
            }
        }
    }

    public bool QUE_AskOnShipmentDelivery
    {
        get => _model.QUE_AskOnShipmentDelivery;
        private set
        {
            if (_model.QUE_AskOnShipmentDelivery != value)
            {
                _model.QUE_AskOnShipmentDelivery = value;
                OnPropertyChanged(nameof(QUE_AskOnShipmentDelivery));
            }
        }
    }

    /// <summary>
    /// DateTime equality compares ticks only, so a new value that differs just in Kind is not
    /// written and raises no notification.
    /// </summary>
    public DateTime QUE_Changed
    {
        get => _model.QUE_Changed;
        private set
        {
            if (_model.QUE_Changed != value)
            {
                _model.QUE_Changed = value;
                OnPropertyChanged(nameof(QUE_Changed));
            }
        }
    }
    
    /// <summary>
    /// Stored in the inherited Active member; Load feeds it from the record's IsActive.
    /// </summary>
    public bool QUE_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged(nameof(QUE_Active));
            }
        }
    }

    #endregion
    
    /// <summary>
    /// parentIds is not passed on; the records are selected only by OFF_Id and the requested ids.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetQueries(OFF_Id, ids);

    /// <summary>
    /// The fields are copied one by one into the existing item instead of replacing _model; OFF_Id
    /// is assigned directly and raises no notification of its own.
    /// </summary>
    public override void Load(Model.Cache.Query model)
    {
        OFF_Id = model.OFF_Id;
        QUE_Id = model.Id;

        QUE_Name = model.Name;
        QUE_Question = model.QUE_Question;
        QUE_BooleanAnswer = model.QUE_BooleanAnswer;
        QUE_AskOnOrderPickup = model.QUE_AskOnOrderPickup;
        QUE_AskOnOrderDelivery = model.QUE_AskOnOrderDelivery;
        QUE_AskOnShipmentPickup = model.QUE_AskOnShipmentPickup;
        QUE_AskOnShipmentDelivery = model.QUE_AskOnShipmentDelivery;
        
        QUE_Changed = model.QUE_Changed;
        QUE_Active = model.IsActive;
    }
}
