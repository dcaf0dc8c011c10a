/*
 * Wraps one ferry departure record for binding. Each model-backed property reads and writes
 * straight through to the wrapped model object, and raises a property-changed notification and
 * sets DataChanged only when the value really differs. Hub and subcontractor objects are looked up
 * in the shared cache by office id and stored ids on every read. The object schedule is built once
 * on first access and then kept. UpdateData refreshes the wrapper from a newer copy of the record
 * through the same setters, so only fields that differ notify, and after Clear no model-backed
 * property may be read.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.ScheduledObjects;
using FerryDeparture = Cyritia.Main.Model.Dispatch.FerryDeparture;
using ObjectSchedule = Cyritia.Main.Order.ScheduledObjects.ObjectSchedule;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class FerryDepartureViewModel : SyncChangesViewModel
{
    protected readonly IObjectScheduleFactory _objectScheduleFactory;
    protected readonly ICache _cache;

    /// <summary>
    /// Reference to the caller's record, so setters write into that same object. Only Clear sets it
    /// to null.
    /// </summary>
    private FerryDeparture _model;
    private ObjectSchedule _schedule;

    /// <summary>
    /// Not stored here: every read asks the cache again with the current office and hub ids, so a
    /// changed FDE_HUB_Id_From takes effect on the next read.
    /// </summary>
    public ISelectableHub HubFrom => _cache.Hubs.GetSingle(OFF_Id, FDE_HUB_Id_From, true);
    public ISelectableHub HubTo => _cache.Hubs.GetSingle(OFF_Id, FDE_HUB_Id_To, true);
    public Subcontractor Subcontractor => _cache.Subcontractors.GetSingle(OFF_Id, FDE_SCO_Id, true);

    public ObjectSchedule Schedule
    {
        get
        {
            // Built on first read with the office and schedule ids current at that moment. Later
            // changes to OFF_Id or FDE_OSC_Id do not reload it, because the kept instance is
            // returned from then on.
            if (_schedule == null)
            {
                _schedule = _objectScheduleFactory.Create();
                _schedule.Load(OFF_Id, FDE_OSC_Id);
            }

            return _schedule;
        }
    }

    public FerryDepartureViewModel(IObjectScheduleFactory objectScheduleFactory, ICache cache, FerryDeparture model)
    {
        _objectScheduleFactory = objectScheduleFactory;
        _cache = cache;
        _model = model;
    }

    /// <summary>
    /// The setters below share one pattern: compare with the model value and, only on a real
    /// change, write it, notify and set DataChanged. Assigning the same value does nothing, and
    /// string properties compare by value.
    /// </summary>
    public int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Name and Id are aliases that go through FDE_Name and FDE_Id, so writes to them get the same
    /// change tracking.
    /// </summary>
    public string Name
    {
        get => FDE_Name;
        set => FDE_Name = value;
    }
    public int Id
    {
        get => FDE_Id;
        set => FDE_Id = value;
    }

    public int FDE_Id
    {
        get => _model.FDE_Id;
        set
        {
            if (_model.FDE_Id != value)
            {
                _model.FDE_Id = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public int FDE_HUB_Id_From
    {
        get => _model.FDE_HUB_Id_From;
        set
        {
            if (_model.FDE_HUB_Id_From != value)
            {
                _model.FDE_HUB_Id_From = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public int FDE_HUB_Id_To
    {
        get => _model.FDE_HUB_Id_To;
        set
        {
            if (_model.FDE_HUB_Id_To != value)
            {
                _model.FDE_HUB_Id_To = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public bool FDE_SplitOnTerminals
    {
        get => _model.FDE_SplitOnTerminals;
        set
        {
            if (_model.FDE_SplitOnTerminals != value)
            {
                _model.FDE_SplitOnTerminals = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public bool FDE_SetResourceOnSplit
    {
        get => _model.FDE_SetResourceOnSplit;
        set
        {
            if (_model.FDE_SetResourceOnSplit != value)
            {
                _model.FDE_SetResourceOnSplit = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public int FDE_OSC_Id
    {
        get => _model.FDE_OSC_Id;
        set
        {
            if (_model.FDE_OSC_Id != value)
            {
                _model.FDE_OSC_Id = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public int FDE_SCO_Id
    {
        get => _model.FDE_SCO_Id;
        set
        {
            if (_model.FDE_SCO_Id != value)
            {
                _model.FDE_SCO_Id = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public LocalTime FDE_DepartureTime
    {
        get => _model.FDE_DepartureTime;
        set
        {
            if (_model.FDE_DepartureTime != value)
            {
                _model.FDE_DepartureTime = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public LocalTime FDE_ArrivalTime
    {
        get => _model.FDE_ArrivalTime;
        set
        {
            if (_model.FDE_ArrivalTime != value)
            {
                _model.FDE_ArrivalTime = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public int FDE_PlusDays
    {
        get => _model.FDE_PlusDays;
        set
        {
            if (_model.FDE_PlusDays != value)
            {
                _model.FDE_PlusDays = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string FDE_Name
    {
        get => _model.FDE_Name;
        set
        {
            if (_model.FDE_Name != value)
            {
                _model.FDE_Name = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string FDE_Descr
    {
        get => _model.FDE_Descr;
        set
        {
            if (_model.FDE_Descr != value)
            {
                _model.FDE_Descr = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Exposed under the FDE_ prefix but stored in the model's IsActive field.
    /// </summary>
    public bool FDE_Active
    {
        get => _model.IsActive;
        set
        {
            if (_model.IsActive != value)
            {
                _model.IsActive = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Copies every field of another record into the wrapped model through the setters, so
    /// DataChanged is set only if at least one field differed. For example, a refresh where only
    /// FDE_PlusDays went from 0 to 1 raises a single notification. The passed object is read, not
    /// kept, and a schedule built earlier is not rebuilt even if FDE_OSC_Id changes.
    /// </summary>
    public void UpdateData(FerryDeparture model)
    {
        OFF_Id = model.OFF_Id;

        FDE_Id = model.FDE_Id;
        FDE_HUB_Id_From = model.FDE_HUB_Id_From;
        FDE_HUB_Id_To = model.FDE_HUB_Id_To;
        FDE_OSC_Id = model.FDE_OSC_Id;
        FDE_SCO_Id = model.FDE_SCO_Id;
        FDE_ArrivalTime = model.FDE_ArrivalTime;
        FDE_DepartureTime = model.FDE_DepartureTime;
        FDE_SplitOnTerminals = model.FDE_SplitOnTerminals;
        FDE_SetResourceOnSplit = model.FDE_SetResourceOnSplit;
        FDE_PlusDays = model.FDE_PlusDays;
        FDE_Name = model.FDE_Name;
        FDE_Descr = model.FDE_Descr;
        FDE_Active = model.IsActive;
    }

    /// <summary>
    /// Drops the model reference, so any later read or write of a model-backed property throws
    /// NullReferenceException, and so do HubFrom, HubTo and Subcontractor, which read model ids.
    /// </summary>
    public void Clear()
    {
        _model = null;
    }
}
