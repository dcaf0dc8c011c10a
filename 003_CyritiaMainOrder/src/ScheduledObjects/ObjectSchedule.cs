/*
 * Wraps a stored recurrence rule with change tracking, decides whether the rule fires on a given
 * date, and writes the rule back through the data source. Each OFF_Id and OSC_* setter writes into
 * the wrapped model and sets DataChanged only when the value differs. Changes to the Breaks list,
 * including date edits on a contained break, also set DataChanged through a ListChanged handler.
 * Load parses the comma-separated OSC_Options string into Days and rebuilds Breaks, Save turns
 * Days back into that string and rewrites the breaks after the main record, and Copy clones the
 * model into a new unsaved instance through the factory. ValidForDay combines the validity window,
 * breaks, a lazily loaded holiday list, day-category flags and a type-specific interval test, and
 * the weekday display properties reuse it.
 */
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Orders;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using ObjectScheduleTypes = Cyritia.Main.Model.Orders.ObjectSchedule.ObjectScheduleTypes;

namespace Cyritia.Main.Order.ScheduledObjects
{
    public class ObjectSchedule
    {
        /// <summary>
        /// Dates of active holidays only. The third constructor fills this from the cache item;
        /// otherwise EnsureHolidaysAreLoaded fills it on first use. ValidForDay searches it with
        /// IndexOf, which is a linear scan.
        /// </summary>
        public List<LocalDate> HolidayList { get; set; } = new List<LocalDate>();
        /// <summary>
        /// Date ranges, inclusive at both ends, on which ValidForDay returns false unless
        /// ignoreAllButWeekday is set. Because ObjectScheduleBreak raises PropertyChanged for its
        /// dates, BindingList also reports date edits on a contained break as ListChanged.
        /// </summary>
        public BindingList<ObjectScheduleBreak> Breaks { get; set; } = new BindingList<ObjectScheduleBreak>();

        protected readonly IObjectScheduleFactory _objectScheduleFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly ICache _cache;
        protected readonly IObjectSchedule _objectScheduleDataSource;
        /// <summary>
        /// When true, EnsureHolidaysAreLoaded leaves HolidayList alone and does not query the
        /// cache.
        /// </summary>
        public bool _isHolidaysLoaded = false;

        public int OFF_Id
        {
            get => _model.OFF_Id;
            set
            {
                // Comparing before assigning keeps DataChanged false when a caller writes back the
                // same value, so Save can skip the round trip for an unchanged saved record. The
                // OSC_* setters below follow the same pattern.
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                }
            }
        }

        public int OSC_Id
        {
            get => _model.OSC_Id;
            set
            {
                if (_model.OSC_Id != value)
                {
                    _model.OSC_Id = value;
                    DataChanged = true;
                }
            }
        }

        public LocalDate OSC_ValidFromDate
        {
            get => _model.OSC_ValidFromDate;
            set
            {
                if (!value.Equals(_model.OSC_ValidFromDate))
                {
                    _model.OSC_ValidFromDate = value;
                    DataChanged = true;
                }
            }
        }

        public LocalDate? OSC_ValidUntilDate
        {
            get => _model.OSC_ValidUntilDate;
            set
            {
                if (_model.OSC_ValidUntilDate != value)
                {
                    _model.OSC_ValidUntilDate = value;
                    DataChanged = true;
                }
            }
        }

        public LocalDate? OSC_LastGenerated
        {
            get => _model.OSC_LastGenerated;
            set
            {
                if (_model.OSC_LastGenerated != value)
                {
                    _model.OSC_LastGenerated = value;
                    DataChanged = true;
                }
            }
        }

        public string OSC_Options
        {
            get => _model.OSC_Options;
            set
            {
                if (_model.OSC_Options != value)
                {
                    _model.OSC_Options = value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// The model stores the type as an int. A stored value outside the enum falls to the
        /// default branch in ValidForDay, which returns false, and to the empty tag in GetTypeTag.
        /// </summary>
        public ObjectScheduleTypes OSC_Type
        {
            get
            {
                return (ObjectScheduleTypes)_model.OSC_Type;
            }
            set
            {
                if (_model.OSC_Type != (int)value)
                {
                    _model.OSC_Type = (int)value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// ValidForDay logs a warning and returns false for values of 0 or less, unless
        /// ignoreAllButWeekday forces the interval to 1.
        /// </summary>
        public int OSC_Interval
        {
            get => _model.OSC_Interval;
            set
            {
                if(value != _model.OSC_Interval)
                {
                    _model.OSC_Interval = value;
                    DataChanged = true;
                }
            }
        }

        public bool OSC_Weekdays
        {
            get => _model.OSC_Weekdays;
            set
            {
                if (_model.OSC_Weekdays != value)
                {
                    _model.OSC_Weekdays = value;
                    DataChanged = true;
                }
            }
        }

        public bool OSC_Holidays
        {
            get => _model.OSC_Holidays;
            set
            {
                if (_model.OSC_Holidays != value)
                {
                    _model.OSC_Holidays = value;
                    DataChanged = true;
                }
            }
        }

        public bool OSC_DaysBeforeHolidays
        {
            get => _model.OSC_DaysBeforeHolidays;
            set
            {
                if (_model.OSC_DaysBeforeHolidays != value)
                {
                    _model.OSC_DaysBeforeHolidays = value;
                    DataChanged = true;
                }
            }
        }

        public bool OSC_AutoGenerate
        {
            get => _model.OSC_AutoGenerate;
            set
            {
                if (_model.OSC_AutoGenerate != value)
                {
                    _model.OSC_AutoGenerate = value;
                    DataChanged = true;
                }
            }
        }

        public bool OSC_Active
        {
            get => _model.OSC_Active;
            set
            {
                if (_model.OSC_Active != value)
                {
                    _model.OSC_Active = value;
                    DataChanged = true;
                }
            }
        }

        public LocalTime? OSC_GenerateTime
        {
            get => _model.OSC_GenerateTime;
            set
            {
                if (_model.OSC_GenerateTime != value)
                {
                    _model.OSC_GenerateTime = value;
                    DataChanged = true;
                }
            }
        }

        public int OSC_GenerateFutureDays
        {
            get => _model.OSC_GenerateFutureDays;
            set
            {
                if (_model.OSC_GenerateFutureDays != value)
                {
                    _model.OSC_GenerateFutureDays = value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Used only by MonthlyInstance. It is a 1-based index into the matching days of the month,
        /// and -1 selects the last one. A value of 0, or a value larger than the number of matches,
        /// never fires.
        /// </summary>
        public int OSC_InstanceInMonth
        {
            get => _model.OSC_InstanceInMonth;
            set
            {
                if (_model.OSC_InstanceInMonth != value)
                {
                    _model.OSC_InstanceInMonth = value;
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Weekly schedules compare weekday numbers against this list and Monthly schedules compare
        /// day-of-month numbers. The setter treats null as an empty list and compares the joined
        /// strings, so a list with the same values in the same order does not set DataChanged,
        /// while the same values in another order do.
        /// </summary>
        public List<int> Days
        {
            get
            {
                return _days;
            }
            set
            {
                if (value is null)
                {
                    value = new List<int>();
                }
                if (GetOptionsString(_days) != GetOptionsString(value))
                {
                    _days = value;
                    DataChanged = true;
                }
            }
        }

        private string GetOptionsString()
        {
            return GetOptionsString(_days);
        }

        /// <summary>
        /// Produces the OSC_Options storage format that Load parses back: [1, 3, 5] becomes "1,3,5"
        /// and an empty list becomes "".
        /// </summary>
        private static string GetOptionsString(List<int> days)
        {
            return string.Join(",", days);
        }

        public bool DataChanged { get; set; } = false;
        /// <summary>
        /// Backing store for every OSC_* property. Load replaces it with the model it receives, so
        /// this wrapper writes straight into that caller's object.
        /// </summary>
        private Model.Order.ObjectSchedule _model = new Model.Order.ObjectSchedule();

        /// <summary>
        /// Kept separately from _model.OSC_Options. Save and Copy rebuild the options string from
        /// this list; the model's own string is not updated on edits.
        /// </summary>
        private List<int> _days = new List<int>();

        #region Logic

        /// <summary>
        /// Builds an empty schedule. No Load runs here, so the Breaks handler is attached directly.
        /// </summary>
        public ObjectSchedule(IObjectScheduleFactory objectScheduleFactory, IObjectSchedule objectScheduleDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _objectScheduleFactory = objectScheduleFactory;
            _objectScheduleDataSource = objectScheduleDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            Breaks.ListChanged += Breaks_ListChanged;
        }

        /// <summary>
        /// Fires on any add, remove, reset or item property change in Breaks and marks the schedule
        /// for saving.
        /// </summary>
        private void Breaks_ListChanged(object sender, ListChangedEventArgs e)
        {
            DataChanged = true;
        }

        /// <summary>
        /// Load also attaches the Breaks handler at its end.
        /// </summary>
        public ObjectSchedule(IObjectScheduleFactory objectScheduleFactory, IObjectSchedule objectScheduleDataSource, ICyritiaLogger cyritiaLogger, ICache cache, Model.Order.ObjectSchedule model)
        {
            _objectScheduleFactory = objectScheduleFactory;
            _objectScheduleDataSource = objectScheduleDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            Load(model);
        }

        /// <summary>
        /// Copies the cache item's fields and breaks into a new model, then hands it to Load.
        /// Active holidays from the item are added to HolidayList first, so ValidForDay can avoid
        /// the cache.
        /// </summary>
        public ObjectSchedule(IObjectScheduleFactory objectScheduleFactory, IObjectSchedule objectScheduleDataSource, ICyritiaLogger cyritiaLogger, ICache cache, Common.CacheItems.SelectableItems.ObjectSchedule data)
        {
            _objectScheduleFactory = objectScheduleFactory;
            _objectScheduleDataSource = objectScheduleDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;

            var objectScheduleModel = new Model.Order.ObjectSchedule
            {
                OFF_Id = data.OFF_Id,
                OSC_Id = data.OSC_Id, 
                OSC_ValidFromDate = data.OSC_ValidFromDate,
                OSC_ValidUntilDate = data.OSC_ValidUntilDate, 
                OSC_Options = data.OSC_Options, 
                OSC_Type = (int)data.OSC_Type, 
                OSC_Interval = data.OSC_Interval, 
                OSC_Weekdays = data.OSC_Weekdays, 
                OSC_Holidays = data.OSC_Holidays, 
                OSC_DaysBeforeHolidays = data.OSC_DaysBeforeHolidays,
                OSC_AutoGenerate = data.OSC_AutoGenerate, 
                OSC_Active = data.OSC_Active,
                OSC_GenerateTime = data.OSC_GenerateTime, 
                OSC_GenerateFutureDays = data.OSC_GenerateFutureDays,
                OSC_InstanceInMonth = data.OSC_InstanceInMonth
            };

            foreach (var objectScheduleBreak in data.Breaks)
            {
                objectScheduleModel.Breaks.Add(new Model.Order.ObjectScheduleBreak
                {
                    OSB_Id = objectScheduleBreak.OSB_Id,
                    OSB_OSC_Id = objectScheduleBreak.OSB_OSC_Id,
                    OSB_FromDate = objectScheduleBreak.OSB_FromDate,
                    OSB_UntilDate = objectScheduleBreak.OSB_UntilDate,
                });
            }
            foreach (var holiday in data.Holidays)
            {
                if (holiday.Active)
                {
                    HolidayList.Add(holiday.HOL_Date);
                }
            }
            // The list is marked loaded only when at least one active holiday came in. An item
            // with none still lets EnsureHolidaysAreLoaded query the cache once.
            if (HolidayList.Count > 0) 
            { 
                _isHolidaysLoaded = true;
            }

            Load(objectScheduleModel);
        }

        /// <summary>
        /// Returns false when the data source yields null, because Load rejects a null model.
        /// </summary>
        public virtual bool Load(int OFF_Id, int OSC_Id)
        {
            return Load(_objectScheduleDataSource.GetSingle(OFF_Id, OSC_Id));
        }

        private bool Load(Model.Order.ObjectSchedule model)
        {
            // A null model leaves the current state untouched.
            if(model is null)
            {
                return false;
            }
            try
            {
                _model = model;
                // A null options string throws here. The catch below turns that into a logged
                // false return, but _model has already been replaced by then.
                var options = (_model.OSC_Options).Trim();

                _days.Clear();

                // Daily schedules do not use Days, so their options are ignored. Otherwise "1,3,5"
                // yields [1, 3, 5], and a non-numeric entry such as an empty item in "1,,3" throws
                // a FormatException that is caught below.
                if (OSC_Type != ObjectScheduleTypes.Daily && options != "")
                {
                    foreach (string singleOption in options.Split(','))
                    {
                        _days.Add(Convert.ToInt32(singleOption));
                    }
                }

                // Detaching the handler keeps the rebuild from marking the schedule dirty.
                // Re-attaching afterwards leaves exactly one subscription, even when Load runs
                // again on the same instance.
                Breaks.ListChanged -= Breaks_ListChanged;
                Breaks.Clear();
                foreach (var breakModel in _model.Breaks)
                {
                    // Each wrapper shares the model break passed to it and starts as Active.
                    Breaks.Add(new ObjectScheduleBreak(breakModel));
                }
                Breaks.ListChanged += Breaks_ListChanged;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
            return true;
        }

        [MethodAccess(ACL_AccessLevel.Insert)]
        public virtual bool Save()
        {
            // An unchanged record is skipped only if it already has an id, so a new record (OSC_Id
            // 0) is always written even when untouched.
            if (!DataChanged && OSC_Id > 0)
            {
                return true;
            }

            string options = GetOptionsString();
            int newId = _objectScheduleDataSource.Save(
                OFF_Id,
                OSC_Id,
                OSC_ValidFromDate,
                OSC_ValidUntilDate,
                OSC_Type,
                OSC_Interval,
                OSC_Weekdays,
                OSC_Holidays,
                OSC_DaysBeforeHolidays,
                OSC_AutoGenerate,
                OSC_GenerateTime,
                OSC_GenerateFutureDays,
                OSC_InstanceInMonth,
                options
            );
            // The data source reports failure with 0. The method then returns false and leaves
            // DataChanged and OSC_Id as they were.
            if(newId == 0)
            {
                return false;
            }
            // Breaks are replaced as a whole. They are deleted under the current OSC_Id, which is
            // 0 for a new record, and re-inserted under newId. A one-day break (from equal to
            // until) is kept; one whose until date is before its from date, or an inactive one, is
            // dropped. When the delete returns false, no breaks are written.
            var success = _objectScheduleDataSource.DeleteBreaks(OFF_Id, OSC_Id);
            if (success)
            {
                foreach (var item in Breaks)
                {
                    if (item.Active && item.OSB_UntilDate >= item.OSB_FromDate)
                    {
                        _objectScheduleDataSource.SaveBreak(OFF_Id, newId, item.OSB_FromDate, item.OSB_UntilDate);
                    }
                }
            }

            // Setting the id can set DataChanged through its setter, so the reset must come after
            // it.
            OSC_Id = newId;
            DataChanged = false;
            return true;
        }

        /// <summary>
        /// Returns an unsaved duplicate: OSC_Id is 0, so its Save inserts a new record. Options
        /// come from the current Days, so unsaved day edits carry over. Every break is copied with
        /// zeroed ids, whatever its Active flag, and the factory passes the model through Load,
        /// which parses the options again.
        /// </summary>
        public ObjectSchedule Copy()
        {
            var model = _model.Clone<Model.Order.ObjectSchedule>();
            model.OSC_Id = 0;
            model.OSC_Options = GetOptionsString();

            model.Breaks = new List<Model.Order.ObjectScheduleBreak>();
            foreach (var item in this.Breaks)
            {
                var breakModel = new Model.Order.ObjectScheduleBreak();
                breakModel.OSB_Id = 0;
                breakModel.OSB_OSC_Id = 0;
                breakModel.OFF_Id = this.OFF_Id;
                breakModel.OSB_FromDate = item.OSB_FromDate;
                breakModel.OSB_UntilDate = item.OSB_UntilDate;
                model.Breaks.Add(breakModel);
            }

            return _objectScheduleFactory.Create(model);
        }

        /// <summary>
        /// Stages run in this order: validity window and breaks, day-category flags, then the
        /// interval and type test. With ignoreAllButWeekday the first stage and the holiday-list
        /// lookups are skipped and the interval is forced to 1; the weekday display properties use
        /// this mode.
        /// </summary>
        public bool ValidForDay(LocalDate day, bool ignoreAllButWeekday = false)
        {
            if (!ignoreAllButWeekday)
            {
                // Both ends are inclusive, and a null until date leaves the window open-ended.
                if (day < OSC_ValidFromDate || (OSC_ValidUntilDate != null && day > OSC_ValidUntilDate))
                {
                    return false;
                }
                foreach (var objectScheduleBreak in Breaks)
                {
                    if (day >= objectScheduleBreak.OSB_FromDate && day <= objectScheduleBreak.OSB_UntilDate)
                    {
                        return false;
                    }
                }
            }
            EnsureHolidaysAreLoaded();
            bool ok = false;
            // Because && binds tighter than ||, a Sunday always counts as a holiday, even with
            // ignoreAllButWeekday set. Listed holiday dates count only when that flag is off.
            bool dayIsHoliday = !ignoreAllButWeekday && HolidayList.IndexOf(day) > -1 || day.DayOfWeek == IsoDayOfWeek.Sunday;
            if (OSC_Holidays && dayIsHoliday)
            {
                ok = true;
            }
            // Saturdays, and days whose next day is a listed holiday, count as days before a
            // holiday.
            bool dayIsBeforeHoliday = !ignoreAllButWeekday && HolidayList.IndexOf(day.AddDays(1)) > -1 || day.DayOfWeek == IsoDayOfWeek.Saturday;
            // A day that is both a holiday and a day before one, such as a listed Saturday, is
            // treated only as a holiday.
            if (OSC_DaysBeforeHolidays && dayIsBeforeHoliday && !dayIsHoliday)
            {
                ok = true;
            }
            // A plain weekday is one that is neither category. For example, a Saturday with only
            // OSC_Weekdays set is rejected here.
            if (OSC_Weekdays && !dayIsHoliday && !dayIsBeforeHoliday)
            {
                ok = true;
            }
            // MonthlyInstance bypasses the category flags entirely; its own matching decides
            // below.
            if(OSC_Type == Model.Orders.ObjectSchedule.ObjectScheduleTypes.MonthlyInstance)
            {
                ok = true;
            }
            if (!ok)
            {
                return false;
            }
            var computedInterval = OSC_Interval;
            if (ignoreAllButWeekday)
            {
                computedInterval = 1;
            }

            if (computedInterval <= 0)
            {
                _cyritiaLogger.LogWarning($"ValidForDay() - Interval <= 0, Id:{OSC_Id}");
                return false;
            }
            switch (OSC_Type)
            {
                case ObjectScheduleTypes.Daily:
                    {
                        // Counts days from the start date. For example, with interval 3 a day 6
                        // days after the start gives 6 % 3 == 0 and fires, while day 7 does not.
                        var daysFromStartDate = Period.Between(OSC_ValidFromDate, day, PeriodUnits.Days);
                        if (daysFromStartDate.Days % computedInterval == 0)
                        {
                            return true;
                        }
                    }
                    break;
                case ObjectScheduleTypes.Weekly:
                    {
                        // Weeks are counted in blocks of 7 days from the start date, not in
                        // calendar weeks. For example, 13 days gives floor(1.857) = 1, which fails
                        // with interval 2. In a matching week, the weekday converted by
                        // ToSystemDayOfWeek must be in Days.
                        var weeksFromStartDate = Math.Floor((decimal)Period.Between(OSC_ValidFromDate, day, PeriodUnits.Days).Days / 7);
                        if (weeksFromStartDate % computedInterval == 0)
                        {
                            var systemDayOfWeek = (int)day.DayOfWeek.ToSystemDayOfWeek();
                            if (_days.Contains(systemDayOfWeek))
                            {
                                return true;
                            }
                        }
                    }
                    break;
                case ObjectScheduleTypes.Monthly:
                    {
                        // A calendar month difference that ignores the day of month: the 31st of
                        // one month to the 1st of the next counts as 1. A 31 in Days never matches
                        // in shorter months.
                        int monthsFromStartDate = (day.Year - OSC_ValidFromDate.Year) * 12 + (day.Month - OSC_ValidFromDate.Month);
                        if (monthsFromStartDate % computedInterval == 0 && _days.Contains(day.Day))
                        {
                            return true;
                        }
                    }
                    break;
                case ObjectScheduleTypes.MonthlyInstance:
                    {
                        // Unlike the Monthly branch, this counts only completed months. For
                        // example, from the 20th to the 10th of the next month gives 0.
                        var monthsFromStartDate = Period.Between(OSC_ValidFromDate, day, PeriodUnits.Months).Months;
                        // The options must parse as a single integer, so a string such as "1,2"
                        // never fires.
                        if (monthsFromStartDate % computedInterval == 0 && int.TryParse(OSC_Options, out int instanceInMonthOption))
                        {
                            var daysOfTheMonth = new List<LocalDate>();
                            for (LocalDate date = new LocalDate(day.Year, day.Month, 1); date.Month == day.Month; date = date.PlusDays(1))
                                daysOfTheMonth.Add(date);

                            var filteredDays = new List<LocalDate>();
                            foreach (var date in daysOfTheMonth)
                            {
                                // Option 0–6 keeps days with that converted weekday number, 7
                                // keeps every day, 8 keeps Monday to Friday and 9 keeps Saturday
                                // and Sunday. Any other value leaves the list empty, so the day
                                // never fires.
                                if (instanceInMonthOption >= 0 && instanceInMonthOption <= 6)
                                {
                                    if ((int)date.DayOfWeek.ToSystemDayOfWeek() == instanceInMonthOption)
                                    {
                                        filteredDays.Add(date);
                                    }
                                }
                                else if (instanceInMonthOption == 7)
                                {
                                    filteredDays.Add(date);
                                }
                                else if (instanceInMonthOption == 8)
                                {
                                    if (date.DayOfWeek != IsoDayOfWeek.Saturday && date.DayOfWeek != IsoDayOfWeek.Sunday && date.DayOfWeek != IsoDayOfWeek.None)
                                    {
                                        filteredDays.Add(date);
                                    }
                                }
                                else if (instanceInMonthOption == 9)
                                {
                                    if (date.DayOfWeek == IsoDayOfWeek.Saturday || date.DayOfWeek == IsoDayOfWeek.Sunday)
                                    {
                                        filteredDays.Add(date);
                                    }
                                }
                            }
                            if (filteredDays.Count > 0)
                            {
                                LocalDate? chosenDate;
                                // Example: option 8 with instance 2 selects the second
                                // Monday-to-Friday day of the month. Option 1 with instance 5 in a
                                // month that has only four matching days returns false.
                                if (OSC_InstanceInMonth == -1)
                                {
                                    chosenDate = filteredDays.Last();
                                }
                                else if (OSC_InstanceInMonth > filteredDays.Count || OSC_InstanceInMonth == 0)
                                {
                                    return false;
                                }
                                else
                                {
                                    chosenDate = filteredDays[OSC_InstanceInMonth - 1];
                                }
                                if(chosenDate != null && chosenDate == day)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return false;
        }

        #region Cache

        /// <summary>
        /// The cache result for the current OFF_Id is filtered to active holidays, and a null
        /// result is treated as empty. The loaded flag is set either way, so later calls do not
        /// query the cache again unless forceCacheReload is true. Changing OFF_Id afterwards does
        /// not reload the list.
        /// </summary>
        private void EnsureHolidaysAreLoaded(bool forceCacheReload = false)
        {
            if (!_isHolidaysLoaded || forceCacheReload)
            {
                HolidayList.Clear();
                foreach (var holiday in _cache.Holidays.GetAll(OFF_Id, false) ?? new List<Common.CacheItems.DataItems.Holiday>())
                {
                    if (holiday.Active)
                    {
                        HolidayList.Add(holiday.HOL_Date);
                    }
                }
                _isHolidaysLoaded = true;
            }
        }

        #endregion Cache

        #region Info

        /// <summary>
        /// Starts from today, so today is returned when it already matches. This takes at most six
        /// steps.
        /// </summary>
        private static LocalDate GetNextWeekday(IsoDayOfWeek day)
        {
            var currentDate = Time.TodayLocalDate;
            while (currentDate.DayOfWeek != day)
            {
                currentDate = currentDate.AddDays(1);
            }
            return currentDate;
        }

        /// <summary>
        /// An unsaved schedule (OSC_Id 0) gives the not-scheduled text. Monthly schedules give
        /// their type label. Every other type asks ValidForDay, in weekday-only mode, about the
        /// next date with that weekday.
        /// </summary>
        private string RunsOnWeekdayString(IsoDayOfWeek d)
        {
            if (_model != null && OSC_Id != 0)
            {
                switch (OSC_Type)
                {
                    case ObjectScheduleTypes.Monthly:
                        return TerminologyProvider.GetTerminology("OSC_OPT_Monthly");
                    default:
                        if (ValidForDay(GetNextWeekday(d), true))
                        {
                            return TerminologyProvider.GetTerminology("COMMON_Yes");
                        }
                        else
                        {
                            return TerminologyProvider.GetTerminology("COMMON_No");
                        }
                }
            }
            else
            {
                return TerminologyProvider.GetTerminology("REP_ERR_NotScheduledOrder");
            }
        }


        /// <summary>
        /// Only Daily and Weekly schedules can report true. Because weekday-only mode ignores the
        /// window, breaks and listed holidays, the result reflects the pattern and category flags
        /// alone.
        /// </summary>
        private bool RunsOnWeekday(IsoDayOfWeek d)
        {
            if (_model != null && OSC_Id != 0)
            {
                switch (OSC_Type)
                {
                    case ObjectScheduleTypes.Daily:
                    case ObjectScheduleTypes.Weekly:
                        return ValidForDay(GetNextWeekday(d), true);
                }
            }
            return false;
        }

        /// <summary>
        /// Each read recomputes the answer through ValidForDay, so it follows the current date and
        /// current settings.
        /// </summary>
        public bool MondayBool => RunsOnWeekday(IsoDayOfWeek.Monday);
        public bool TuesdayBool => RunsOnWeekday(IsoDayOfWeek.Tuesday);
        public bool WednesdayBool => RunsOnWeekday(IsoDayOfWeek.Wednesday);
        public bool ThursdayBool => RunsOnWeekday(IsoDayOfWeek.Thursday);
        public bool FridayBool => RunsOnWeekday(IsoDayOfWeek.Friday);
        public bool SaturdayBool => RunsOnWeekday(IsoDayOfWeek.Saturday);
        public bool SundayBool => RunsOnWeekday(IsoDayOfWeek.Sunday);

        public string Monday => RunsOnWeekdayString(IsoDayOfWeek.Monday);
        public string Tuesday => RunsOnWeekdayString(IsoDayOfWeek.Tuesday);
        public string Wednesday => RunsOnWeekdayString(IsoDayOfWeek.Wednesday);
        public string Thursday => RunsOnWeekdayString(IsoDayOfWeek.Thursday);
        public string Friday => RunsOnWeekdayString(IsoDayOfWeek.Friday);
        public string Saturday => RunsOnWeekdayString(IsoDayOfWeek.Saturday);
        public string Sunday => RunsOnWeekdayString(IsoDayOfWeek.Sunday);

        /// <summary>
        /// An unknown type passes an empty tag to the terminology lookup.
        /// </summary>
        public override string ToString()
        {
            string typeTag = GetTypeTag();
            
            return TerminologyProvider.GetTerminology(typeTag);
        }

        private string GetTypeTag()
        {
            switch (OSC_Type)
            {
                case ObjectScheduleTypes.Daily:
                    return "OSC_OPT_Daily";
                case ObjectScheduleTypes.Weekly:
                    return "OSC_OPT_Weekly";
                case ObjectScheduleTypes.Monthly:
                    return "OSC_OPT_Monthly";
                case ObjectScheduleTypes.MonthlyInstance:
                    return "OSC_OPT_Instance";
                default:
                    return string.Empty;
            }
        }

        #endregion Info

        #endregion Logic
    }
}
