/*
 * Cache-backed view of one object schedule record. Load copies a model's fields into privately set
 * properties, which raise change notifications only when a value differs. GetData fetches the raw
 * records for an OFF_Id and a list of ids. Derived members build on that: Days parses OSC_Options
 * into integers, while Breaks and Holidays query the shared cache on each read, using the OFF_Id
 * and OSC_Id set by Load.
 */
using static Cyritia.Main.Model.Orders.ObjectSchedule;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using NodaTime;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Channels;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;
public class ObjectSchedule : CacheItem<Cyritia.Main.Model.Cache.ObjectSchedule>
{
    /// <summary>
    /// Used only for the Breaks and Holidays lookups; Load does not touch it.
    /// </summary>
    protected readonly ICache _cache;

    /// <summary>
    /// Stored in the base Id rather than the model, so the change check and notification work on
    /// that shared field.
    /// </summary>
    public int OSC_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(OSC_Id));
            }
        }
    }

    public LocalDate OSC_ValidFromDate
    {
        get => _model.OSC_ValidFromDate;
        private set
        {
            if (_model.OSC_ValidFromDate != value)
            {
                _model.OSC_ValidFromDate = value;
                OnPropertyChanged(nameof(OSC_ValidFromDate));
            }
        }
    }

    public LocalDate? OSC_ValidUntilDate
    {
        get => _model.OSC_ValidUntilDate;
        private set
        {
            if (_model.OSC_ValidUntilDate != value)
            {
                _model.OSC_ValidUntilDate = value;
                OnPropertyChanged(nameof(OSC_ValidUntilDate));
            }
        }
    }

    public string OSC_Options
    {
        get => _model.OSC_Options;
        private set
        {
            if (_model.OSC_Options != value)
            {
                _model.OSC_Options = value;
                OnPropertyChanged(nameof(OSC_Options));
            }
        }
    }

    public ObjectScheduleTypes OSC_Type
    {
        // The stored int is cast straight to the enum. A value with no matching member passes
        // through and is not rejected.
        get => (ObjectScheduleTypes)_model.OSC_Type;
        private set
        {
            if (_model.OSC_Type != (int)value)
            {
                _model.OSC_Type = (int)value;
                OnPropertyChanged(nameof(OSC_Type));
            }
        }
    }

    public int OSC_Interval
    {
        get => _model.OSC_Interval;
        private set
        {
            if (_model.OSC_Interval != value)
            {
                _model.OSC_Interval = value;
                OnPropertyChanged(nameof(OSC_Interval));
            }
        }
    }

    public bool OSC_Weekdays
    {
        get => _model.OSC_Weekdays;
        private set
        {
            if (_model.OSC_Weekdays != value)
            {
                _model.OSC_Weekdays = value;
                OnPropertyChanged(nameof(OSC_Weekdays));
            }
        }
    }

    public bool OSC_Holidays
    {
        get => _model.OSC_Holidays;
        private set
        {
            if (_model.OSC_Holidays != value)
            {
                _model.OSC_Holidays = value;
                OnPropertyChanged(nameof(OSC_Holidays));
            }
        }
    }

    public bool OSC_DaysBeforeHolidays
    {
        get => _model.OSC_DaysBeforeHolidays;
        private set
        {
            if (_model.OSC_DaysBeforeHolidays != value)
            {
                _model.OSC_DaysBeforeHolidays = value;
                OnPropertyChanged(nameof(OSC_DaysBeforeHolidays));
            }
        }
    }

    public bool OSC_AutoGenerate
    {
        get => _model.OSC_AutoGenerate;
        private set
        {
            if (_model.OSC_AutoGenerate != value)
            {
                _model.OSC_AutoGenerate = value;
                OnPropertyChanged(nameof(OSC_AutoGenerate));
            }
        }
    }

    /// <summary>
    /// Backed by the base Active flag, which Load fills from the model's IsActive.
    /// </summary>
    public bool OSC_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged(nameof(OSC_Active));
            }
        }
    }

    public LocalTime? OSC_GenerateTime
    {
        get => _model.OSC_GenerateTime;
        private set
        {
            if (_model.OSC_GenerateTime != value)
            {
                _model.OSC_GenerateTime = value;
                OnPropertyChanged(nameof(OSC_GenerateTime));
            }
        }
    }

    public int OSC_GenerateFutureDays
    {
        get => _model.OSC_GenerateFutureDays;
        private set
        {
            if (_model.OSC_GenerateFutureDays != value)
            {
                _model.OSC_GenerateFutureDays = value;
                OnPropertyChanged(nameof(OSC_GenerateFutureDays));
            }
        }
    }

    public int OSC_InstanceInMonth
    {
        get => _model.OSC_InstanceInMonth;
        private set
        {
            if (_model.OSC_InstanceInMonth != value)
            {
                _model.OSC_InstanceInMonth = value;
                OnPropertyChanged(nameof(OSC_InstanceInMonth));
            }
        }
    }

    /// <summary>
    /// Only OFF_Id and ids reach the data source. parentIds is not used here, unlike
    /// ObjectScheduleBreak, which forwards it.
    /// </summary>
    public override List<Cyritia.Main.Model.Cache.ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) => cacheDataSource.GetObjectSchedules(OFF_Id, ids);
    public override void Load(Cyritia.Main.Model.Cache.ObjectSchedule model)
    {
        // Each assignment goes through its property setter, so only fields that differ from the
        // current values raise a change notification. Reloading a model with equal values raises
        // none.
        OFF_Id = model.OFF_Id;
        OSC_Id = model.Id;
        OSC_ValidFromDate = model.OSC_ValidFromDate;
        OSC_ValidUntilDate = model.OSC_ValidUntilDate;
        OSC_Options = model.OSC_Options;
        OSC_Type = (ObjectScheduleTypes)model.OSC_Type;
        OSC_Interval = model.OSC_Interval;
        OSC_Weekdays = model.OSC_Weekdays;
        OSC_Holidays = model.OSC_Holidays;
        OSC_DaysBeforeHolidays = model.OSC_DaysBeforeHolidays;
        OSC_GenerateTime = model.OSC_GenerateTime;
        OSC_GenerateFutureDays = model.OSC_GenerateFutureDays;
        OSC_InstanceInMonth = model.OSC_InstanceInMonth;
        OSC_AutoGenerate = model.OSC_AutoGenerate;
        OSC_Active = model.IsActive;
    }

    /// <summary>
    /// Non-Daily schedules list their days as comma-separated integers in OSC_Options; for example,
    /// "1,3,5" yields [1, 3, 5]. A Daily schedule or empty options yields an empty list. A new list
    /// is built on every read. A token that is not an integer, such as the empty one in "1,,5",
    /// makes Convert.ToInt32 throw FormatException.
    /// </summary>
    public List<int> Days
    {
        get
        {
            List<int> res = new();
            if (OSC_Type != Cyritia.Main.Model.Orders.ObjectSchedule.ObjectScheduleTypes.Daily && !string.IsNullOrEmpty(OSC_Options))
            {
                string[] options = OSC_Options.Split(',');
                foreach (string option in options)
                    res.Add(Convert.ToInt32(option));
            }
            return res;
        }
    }

    /// <summary>
    /// Queries the cache on every read for the breaks stored under this OFF_Id and OSC_Id.
    /// </summary>
    public List<ObjectScheduleBreak> Breaks
    {
        get
        {
            return _cache.ObjectScheduleBreaks.GetAll(OFF_Id, OSC_Id);
        }
    }

    /// <summary>
    /// Reads holidays for the same OFF_Id on every access; the schedule itself holds no holiday
    /// data.
    /// </summary>
    public List<Cyritia.Main.Common.CacheItems.DataItems.Holiday> Holidays
    {
        get => _cache.Holidays.GetAll(OFF_Id, false);
    }
    
    /// <summary>
    /// The cache is only stored here; the properties get their values from Load.
    /// </summary>
    public ObjectSchedule(ICache cache) : base()
    {
        _cache = cache;
    }
}
