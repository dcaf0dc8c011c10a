/*
 * Wraps a cached ferry booking model so its fields can be read and bound with change
 * notifications. Load copies a fetched model field by field through private setters, each of which
 * writes into the inherited _model or Id and raises OnPropertyChanged only when the value differs.
 * GetData fetches booking records for an OFF_Id and a list of ids from the data source passed to
 * it. Status and FerryDeparture resolve the booking's foreign keys against the injected cache on
 * every read.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server;
using System;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class FerryBooking : CacheItem<Model.Cache.FerryBooking>
{
    /// <summary>
    /// Lookup source for the Status and FerryDeparture properties; set once by the constructor and
    /// read on each access to them.
    /// </summary>
    protected readonly ICache _cache;

    public int FBO_Id
    {
        get => Id;
        private set
        {
            // Comparing first means reloading an unchanged model raises no notification for this
            // property.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(FBO_Id));
            }
        }
    }

    public int FBO_FDE_Id
    {
        get => _model.FBO_FDE_Id;
        private set
        {
            if (_model.FBO_FDE_Id != value)
            {
                _model.FBO_FDE_Id = value;
                OnPropertyChanged(nameof(FBO_FDE_Id));
            }
        }
    }

    public int FBO_FBT_Id
    {
        get => _model.FBO_FBT_Id;
        private set
        {
            if (_model.FBO_FBT_Id != value)
            {
                _model.FBO_FBT_Id = value;
                OnPropertyChanged(nameof(FBO_FBT_Id));
            }
        }
    }

    public decimal? FBO_Cost
    {
        get => _model.FBO_Cost;
        private set
        {
            decimal? oldCost = _model.FBO_Cost;
            decimal? newCost = value;
            // Lifted comparison of nullables: null against null counts as equal, while null
            // against 0 counts as a change and raises the notification.
            if (oldCost != newCost)
            {
                _model.FBO_Cost = value;
                OnPropertyChanged(nameof(FBO_Cost));
            }
        }
    }

    public string FBO_Descr
    {
        get => _model.FBO_Descr;
        private set
        {
            // String != compares contents, so an equal but distinct string instance is not treated
            // as a change.
            if (_model.FBO_Descr != value)
            {
                _model.FBO_Descr = value;
                OnPropertyChanged(nameof(FBO_Descr));
            }
        }
    }

    public DateTime FBO_DepartureDate
    {
        get => _model.FBO_DepartureDate;
        private set
        {
            if (_model.FBO_DepartureDate != value)
            {
                _model.FBO_DepartureDate = value;
                OnPropertyChanged(nameof(FBO_DepartureDate));
            }
        }
    }

    public DateTime? FBO_LastExport
    {
        get => _model.FBO_LastExport;
        private set
        {
            DateTime? oldval = _model.FBO_LastExport;
            DateTime? newval = value;
            if (oldval != newval)
            {
                _model.FBO_LastExport = value;
                OnPropertyChanged(nameof(FBO_LastExport));
            }
        }
    }

    public bool FBO_Dirty
    {
        get => _model.FBO_Dirty;
        private set
        {
            if (_model.FBO_Dirty != value)
            {
                _model.FBO_Dirty = value;
                OnPropertyChanged(nameof(FBO_Dirty));
            }
        }
    }

    /// <summary>
    /// Looked up anew on each read from OFF_Id and the FBO_FBT_Id key, so it reflects whatever the
    /// cache holds at that moment rather than a stored reference.
    /// </summary>
    public FerryBookingStatus Status => _cache.FerryBookingStatuses.GetSingle(OFF_Id, FBO_FBT_Id, true);

    public FerryDeparture FerryDeparture => _cache.FerryDepartures.GetSingle(OFF_Id, FBO_FDE_Id, true);

    public override System.Collections.Generic.List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, System.Collections.Generic.List<int> parentIds, System.Collections.Generic.List<int> ids)
    {
        // parentIds is not passed on, so bookings are fetched only by OFF_Id and ids, and through
        // the cacheDataSource argument rather than _cache.
        return cacheDataSource.GetFerryBookings(OFF_Id, ids);
    }

    public override void Load(Model.Cache.FerryBooking model)
    {
        // OFF_Id is set before the other fields, and the Status and FerryDeparture lookups both
        // key on it.
        OFF_Id = model.OFF_Id;
        // Going through the setters rather than assigning _model directly means each field raises
        // a notification only if the incoming value differs from the current one.
        FBO_Id = model.Id;
        FBO_FDE_Id = model.FBO_FDE_Id;
        FBO_FBT_Id = model.FBO_FBT_Id;
        FBO_Cost = model.FBO_Cost;
        FBO_Descr = model.FBO_Descr;
        FBO_DepartureDate = model.FBO_DepartureDate;
        FBO_LastExport = model.FBO_LastExport;
        FBO_Dirty = model.FBO_Dirty;
    }

    public FerryBooking(ICache cache)
    {
        _cache = cache;
    }
}
