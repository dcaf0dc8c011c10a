/*
 * Wraps a stored shipment model so that each property reads from _model, and each setter writes
 * only when the value differs, then sets DataChanged, sets the narrower dirty flags the field
 * feeds (price, resource price, duration, auto dispatch) and raises a property change. Each of the
 * four time windows is stored as one DateTime plus two time types, one for its date part and one
 * for its time part. The nullable date and time views read as null while their type is None, and
 * on write they splice the new part into the stored DateTime. GetTimeTypeToApply picks the type a
 * written part gets from ApplyTimeTypeMode, so a caller sets the mode before writing a view. Every
 * time change goes through NotifyTimeFields, which raises it on the shipment and passes it to the
 * pickup or delivery address.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model.Tables;
using NodaTime;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// The shipment's stored flags, order, prices and times, with the date and time views of the
/// four time windows. A date or time part whose time type is None counts as not set.
/// </summary>
public partial class Shipment
{
    /// <summary>
    /// Which time type a time set through the date and time properties gets.
    /// </summary>
    public enum ApplyTimeTypeModes
    {
        /// <summary>
        /// GetTimeTypeToApply maps this mode, and any mode it has no arm for, to
        /// TTY_TimeType.ManualEdit.
        /// </summary>
        SetManualChange,
        /// <summary>
        /// Keeps the part's stored type; a part whose type was None gets ManualEdit instead,
        /// because None would make the view read as unset right after it was written.
        /// </summary>
        KeepPrevious,
        /// <summary>
        /// This mode and the next two always give a fixed type (ServiceTypeTime, OpeningHours,
        /// AutoDispatchTime), whatever the part had before.
        /// </summary>
        ServiceTypeTimes,
        OpeningHours,
        AutoDispatchTimes
    }

    /// <summary>
    /// The shipment time that changed, for the addresses that show it.
    /// </summary>
    public enum TimeChangeSource
    {
        /// <summary>
        /// NotifyTimeFields raises each member's name through ToString as the changed property
        /// name, so renaming a member changes the name listeners receive. For the date and time
        /// members, that name matches the view property of the same name.
        /// </summary>
        EarliestPickupDate,
        EarliestPickupTime,
        LatestPickupDate,
        LatestPickupTime,
        EarliestDeliveryDate,
        EarliestDeliveryTime,
        LatestDeliveryDate,
        LatestDeliveryTime,
        /// <summary>
        /// The TTY_Id members report a change of a part's time type. Their pickup members go to the
        /// pickup address and their delivery members go to the delivery address.
        /// </summary>
        TTY_Id_EarliestPickupDate,
        TTY_Id_EarliestPickupTime,
        TTY_Id_LatestPickupDate,
        TTY_Id_LatestPickupTime,
        TTY_Id_EarliestDeliveryDate,
        TTY_Id_EarliestDeliveryTime,
        TTY_Id_LatestDeliveryDate,
        TTY_Id_LatestDeliveryTime,
        /// <summary>
        /// The log members also follow the pickup or delivery split in NotifyTimeFields:
        /// LogPickupTime goes to AddressFrom and LogDeliveryTime goes to AddressTo.
        /// </summary>
        LogPickupTime,
        LogDeliveryTime
    }

    /// <summary>
    /// How far the work on a shipment has come.
    /// </summary>
    public enum ProgressStatuses
    {
        Free,
        Assigned,
        WorkStarted,
        CreditedOpen,
        CreditedClosed
    }

    /// <summary>
    /// Whether setting a shipment's resource also sets it on the shipment's services.
    /// </summary>
    public enum UpdateAddServiceResourceModes
    {
        Always,
        IfNotManuallyChanged,
        NotAtAll,
        Disabled
    }

    /// <summary>
    /// Crediting unit kinds (RCU_RCT_Id) made for additional services and fixed-price lines,
    /// numbered after the last member of RCT_ResourceCreditingUnitType.
    /// </summary>
    public enum ResourceCreditingTypes
    {
        /// <summary>
        /// The values are set explicitly, so reordering or inserting members leaves the existing
        /// numbers unchanged.
        /// </summary>
        AddService = 14,
        AddServiceMileage = 15,
        AddServiceDriveTime = 16,
        FixedPrice = 17
    }

    /// <summary>
    /// Read by GetTimeTypeToApply each time a date or time view is written. It is instance state,
    /// so whatever mode is set stays in force for every later write until it is changed. It starts
    /// as SetManualChange, which marks written parts as ManualEdit.
    /// </summary>
    public ApplyTimeTypeModes ApplyTimeTypeMode { get; set; } = ApplyTimeTypeModes.SetManualChange;


    /// <summary>
    /// Besides the general dirty flag, a change here sets ResourcePriceDataChanged but not
    /// PriceDataChanged.
    /// </summary>
    public bool SHI_NotToBeCredited
    {
        get { return _model.SHI_NotToBeCredited; }
        set
        {
            // The equality guard means a write of the current value sets no dirty flag and raises
            // no event; the same pattern runs through every stored property below.
            if (_model.SHI_NotToBeCredited != value)
            {
                _model.SHI_NotToBeCredited = value;
                DataChanged = true;
                ResourcePriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_NotToBeCredited));
            }
        }
    }

    public bool SHI_ShipmentChecked
    {
        get { return _model.SHI_ShipmentChecked; }
        set
        {
            if (_model.SHI_ShipmentChecked != value)
            {
                _model.SHI_ShipmentChecked = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_ShipmentChecked));
            }
        }
    }

    /// <summary>
    /// Sets PriceDataChanged but leaves ResourcePriceDataChanged alone, so only the price side is
    /// marked for recalculation; SHI_NoCurrencyExtra behaves the same way.
    /// </summary>
    public bool SHI_NoFuelExtra
    {
        get { return _model.SHI_NoFuelExtra; }
        set
        {
            if (_model.SHI_NoFuelExtra != value)
            {
                _model.SHI_NoFuelExtra = value;
                DataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_NoFuelExtra));
            }
        }
    }

    public bool SHI_NoCurrencyExtra
    {
        get { return _model.SHI_NoCurrencyExtra; }
        set
        {
            if (_model.SHI_NoCurrencyExtra != value)
            {
                _model.SHI_NoCurrencyExtra = value;
                DataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_NoCurrencyExtra));
            }
        }
    }

    public bool SHI_DoNotAutoConsign
    {
        get { return _model.SHI_DoNotAutoConsign; }
        set
        {
            if (_model.SHI_DoNotAutoConsign != value)
            {
                _model.SHI_DoNotAutoConsign = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_DoNotAutoConsign));
            }
        }
    }

    /// <summary>
    /// Plain stored fields such as this one set only DataChanged and raise their own change, with
    /// no narrower flag.
    /// </summary>
    public int SHI_Order
    {
        get { return _model.SHI_Order; }
        set
        {
            if (_model.SHI_Order != value)
            {
                _model.SHI_Order = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_Order));
            }
        }
    }

    public int SHI_ShipmentTypeIndex
    {
        get { return _model.SHI_ShipmentTypeIndex; }
        set
        {
            if (_model.SHI_ShipmentTypeIndex != value)
            {
                _model.SHI_ShipmentTypeIndex = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_ShipmentTypeIndex));
            }
        }
    }

    /// <summary>
    /// The nullable comparison is lifted, so null to null counts as no change, while null to a
    /// value or a value to null counts as a change.
    /// </summary>
    public int? SHI_AddressIndexFrom
    {
        get { return _model.SHI_AddressIndexFrom; }
        set
        {
            if (_model.SHI_AddressIndexFrom != value)
            {
                _model.SHI_AddressIndexFrom = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_AddressIndexFrom));
            }
        }
    }

    public int? SHI_AddressIndexTo
    {
        get { return _model.SHI_AddressIndexTo; }
        set
        {
            if (_model.SHI_AddressIndexTo != value)
            {
                _model.SHI_AddressIndexTo = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_AddressIndexTo));
            }
        }
    }

    /// <summary>
    /// The suggestion indexes are stored and flagged like the real indexes; nothing in these
    /// setters copies a suggestion into SHI_AddressIndexFrom or SHI_AddressIndexTo.
    /// </summary>
    public int? SHI_AddressIndexFrom_Suggestion
    {
        get { return _model.SHI_AddressIndexFrom_Suggestion; }
        set
        {
            if (_model.SHI_AddressIndexFrom_Suggestion != value)
            {
                _model.SHI_AddressIndexFrom_Suggestion = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_AddressIndexFrom_Suggestion));
            }
        }
    }

    public int? SHI_AddressIndexTo_Suggestion
    {
        get { return _model.SHI_AddressIndexTo_Suggestion; }
        set
        {
            if (_model.SHI_AddressIndexTo_Suggestion != value)
            {
                _model.SHI_AddressIndexTo_Suggestion = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_AddressIndexTo_Suggestion));
            }
        }
    }

    /// <summary>
    /// The manual price sets all three price-related dirty flags: DataChanged, PriceDataChanged and
    /// ResourcePriceDataChanged.
    /// </summary>
    public decimal? SHI_ManualPrice
    {
        get { return _model.SHI_ManualPrice; }
        set
        {
            if (_model.SHI_ManualPrice != value)
            {
                _model.SHI_ManualPrice = value;
                DataChanged = true;
                PriceDataChanged = true;
                ResourcePriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_ManualPrice));
            }
        }
    }

    /// <summary>
    /// Marks both price flags like SHI_ManualPrice. Changing it does not set
    /// SHI_SharingFactorManualEdit; that flag is a separate stored field with its own setter.
    /// </summary>
    public decimal SHI_SharingFactor
    {
        get { return _model.SHI_SharingFactor; }
        set
        {
            if (_model.SHI_SharingFactor != value)
            {
                _model.SHI_SharingFactor = value;
                DataChanged = true;
                PriceDataChanged = true;
                ResourcePriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_SharingFactor));
            }
        }
    }

    /// <summary>
    /// Sets only DataChanged; flipping this flag alone does not mark any price data as changed.
    /// </summary>
    public bool SHI_SharingFactorManualEdit
    {
        get { return _model.SHI_SharingFactorManualEdit; }
        set
        {
            if (_model.SHI_SharingFactorManualEdit != value)
            {
                _model.SHI_SharingFactorManualEdit = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_SharingFactorManualEdit));
            }
        }
    }

    /// <summary>
    /// Sets PriceDataChanged but not ResourcePriceDataChanged, unlike SHI_ManualPrice.
    /// </summary>
    public decimal? SHI_CustomerManualPrice
    {
        get { return _model.SHI_CustomerManualPrice; }
        set
        {
            if (_model.SHI_CustomerManualPrice != value)
            {
                _model.SHI_CustomerManualPrice = value;
                DataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_CustomerManualPrice));
            }
        }
    }

    public decimal? SHI_CancellationReduction
    {
        get { return _model.SHI_CancellationReduction; }
        set
        {
            if (_model.SHI_CancellationReduction != value)
            {
                _model.SHI_CancellationReduction = value;
                DataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_CancellationReduction));
            }
        }
    }

    /// <summary>
    /// Stored independently of the four time windows; writing it touches none of the window
    /// DateTimes or their types.
    /// </summary>
    public LocalDate? SHI_ShipmentDate
    {
        get { return _model.SHI_ShipmentDate; }
        set
        {
            if (_model.SHI_ShipmentDate != value)
            {
                _model.SHI_ShipmentDate = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_ShipmentDate));
            }
        }
    }

    /// <summary>
    /// The estimated, automatic and suggestion times set only DataChanged. They raise no
    /// NotifyTimeFields call and no AutoDispatchDataChanged.
    /// </summary>
    public DateTime? SHI_EstimatedPickupTime
    {
        get { return _model.SHI_EstimatedPickupTime; }
        set
        {
            if (_model.SHI_EstimatedPickupTime != value)
            {
                _model.SHI_EstimatedPickupTime = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_EstimatedPickupTime));
            }
        }
    }

    public DateTime? SHI_EstimatedDeliveryTime
    {
        get { return _model.SHI_EstimatedDeliveryTime; }
        set
        {
            if (_model.SHI_EstimatedDeliveryTime != value)
            {
                _model.SHI_EstimatedDeliveryTime = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_EstimatedDeliveryTime));
            }
        }
    }

    public DateTime? SHI_AutomaticEstimatedPickupTime
    {
        get { return _model.SHI_AutomaticEstimatedPickupTime; }
        set
        {
            if (_model.SHI_AutomaticEstimatedPickupTime != value)
            {
                _model.SHI_AutomaticEstimatedPickupTime = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_AutomaticEstimatedPickupTime));
            }
        }
    }

    public DateTime? SHI_AutomaticEstimatedDeliveryTime
    {
        get { return _model.SHI_AutomaticEstimatedDeliveryTime; }
        set
        {
            if (_model.SHI_AutomaticEstimatedDeliveryTime != value)
            {
                _model.SHI_AutomaticEstimatedDeliveryTime = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_AutomaticEstimatedDeliveryTime));
            }
        }
    }

    public DateTime? SHI_EstimatedPickupTime_Suggestion
    {
        get { return _model.SHI_EstimatedPickupTime_Suggestion; }
        set
        {
            if (_model.SHI_EstimatedPickupTime_Suggestion != value)
            {
                _model.SHI_EstimatedPickupTime_Suggestion = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_EstimatedPickupTime_Suggestion));
            }
        }
    }

    public DateTime? SHI_EstimatedDeliveryTime_Suggestion
    {
        get { return _model.SHI_EstimatedDeliveryTime_Suggestion; }
        set
        {
            if (_model.SHI_EstimatedDeliveryTime_Suggestion != value)
            {
                _model.SHI_EstimatedDeliveryTime_Suggestion = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_EstimatedDeliveryTime_Suggestion));
            }
        }
    }

    /// <summary>
    /// The minute values are the only fields in this file that set DurationTimeDataChanged. They
    /// also set PriceDataChanged.
    /// </summary>
    public decimal? SHI_TimeMinutes
    {
        get { return _model.SHI_TimeMinutes; }
        set
        {
            if (_model.SHI_TimeMinutes != value)
            {
                _model.SHI_TimeMinutes = value;
                DataChanged = true;
                DurationTimeDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_TimeMinutes));
            }
        }
    }

    public decimal? SHI_CustomerTimeMinutes
    {
        get { return _model.SHI_CustomerTimeMinutes; }
        set
        {
            if (_model.SHI_CustomerTimeMinutes != value)
            {
                _model.SHI_CustomerTimeMinutes = value;
                DataChanged = true;
                DurationTimeDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_CustomerTimeMinutes));
            }
        }
    }

    /// <summary>
    /// Besides its own property name, this raises the LogPickupTime source, which NotifyTimeFields
    /// routes to the pickup address.
    /// </summary>
    public DateTime? SHI_LogPickupTime
    {
        get { return _model.SHI_LogPickupTime; }
        set
        {
            if (_model.SHI_LogPickupTime != value)
            {
                _model.SHI_LogPickupTime = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_LogPickupTime));
                NotifyTimeFields(TimeChangeSource.LogPickupTime);
            }
        }
    }

    public DateTime? SHI_LogDeliveryTime
    {
        get { return _model.SHI_LogDeliveryTime; }
        set
        {
            if (_model.SHI_LogDeliveryTime != value)
            {
                _model.SHI_LogDeliveryTime = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_LogDeliveryTime));
                NotifyTimeFields(TimeChangeSource.LogDeliveryTime);
            }
        }
    }

    /// <summary>
    /// One stored DateTime backs both the EarliestPickupDate and EarliestPickupTime views. That is
    /// why a change here notifies both sources and sets AutoDispatchDataChanged.
    /// </summary>
    public DateTime SHI_EarliestPickupDateTime
    {
        get { return _model.SHI_EarliestPickupDateTime; }
        set
        {
            if (_model.SHI_EarliestPickupDateTime != value)
            {
                _model.SHI_EarliestPickupDateTime = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_EarliestPickupDateTime));
                NotifyTimeFields(TimeChangeSource.EarliestPickupDate);
                NotifyTimeFields(TimeChangeSource.EarliestPickupTime);
            }
        }
    }

    /// <summary>
    /// The date part's time type decides whether EarliestPickupDate reads as set. Changing it
    /// alters the view without touching the stored DateTime.
    /// </summary>
    public TTY_TimeType SHI_TTY_Id_EarliestPickupDate
    {
        get { return _model.SHI_TTY_Id_EarliestPickupDate; }
        set
        {
            if (_model.SHI_TTY_Id_EarliestPickupDate != value)
            {
                _model.SHI_TTY_Id_EarliestPickupDate = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_TTY_Id_EarliestPickupDate));
                NotifyTimeFields(TimeChangeSource.TTY_Id_EarliestPickupDate);
            }
        }
    }

    /// <summary>
    /// The enum is cast to an int id for the cache lookup, and an empty string is returned when the
    /// lookup returns null.
    /// </summary>
    public string TTY_Name_EarliestPickupDate => _cache.TimeTypes.GetSingle(OFF_Id, (int)SHI_TTY_Id_EarliestPickupDate, true)?.TTY_Name ?? "";

    /// <summary>
    /// Reads as null while the date type is None, even though the stored DateTime still holds a
    /// date. Otherwise it returns the calendar date with the time of day dropped.
    /// </summary>
    public LocalDate? EarliestPickupDate
    {
        get { return SHI_TTY_Id_EarliestPickupDate == TTY_TimeType.None ? null : LocalDate.FromDateTime(SHI_EarliestPickupDateTime); }
        set
        {
            // A null value leaves the stored DateTime untouched and only sets the date type to
            // None, so the old date remains in the model.
            if (value.HasValue)
            {
                // Keeps the stored time of day and replaces the date. For example, a stored 08:15
                // on an old day, given a new day D, becomes 08:15 on D.
                SHI_EarliestPickupDateTime = value.Value.ToDateTimeUnspecified().Add(SHI_EarliestPickupDateTime.TimeOfDay);
            }
            // Runs after the DateTime write and passes the type the part had before this call.
            // With KeepPrevious, a previously None part therefore becomes ManualEdit.
            SHI_TTY_Id_EarliestPickupDate = value.HasValue ? GetTimeTypeToApply(SHI_TTY_Id_EarliestPickupDate) : TTY_TimeType.None;
            // The DateTime setter already raised this source while the type might still have been
            // None, so listeners could then have read null. This final call runs after both writes
            // and also fires when neither stored value changed.
            NotifyTimeFields(TimeChangeSource.EarliestPickupDate);
        }
    }

    public TTY_TimeType SHI_TTY_Id_EarliestPickupTime
    {
        get { return _model.SHI_TTY_Id_EarliestPickupTime; }
        set
        {
            if (_model.SHI_TTY_Id_EarliestPickupTime != value)
            {
                _model.SHI_TTY_Id_EarliestPickupTime = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_TTY_Id_EarliestPickupTime));
                NotifyTimeFields(TimeChangeSource.TTY_Id_EarliestPickupTime);
            }
        }
    }

    public string TTY_Name_EarliestPickupTime => _cache.TimeTypes.GetSingle(OFF_Id, (int)SHI_TTY_Id_EarliestPickupTime, true)?.TTY_Name ?? "";

    /// <summary>
    /// Ticks since midnight carry over the stored time of day at full DateTime precision, including
    /// seconds and fractions.
    /// </summary>
    public LocalTime? EarliestPickupTime
    {
        get { return SHI_TTY_Id_EarliestPickupTime == TTY_TimeType.None ? null : LocalTime.FromTicksSinceMidnight(SHI_EarliestPickupDateTime.TimeOfDay.Ticks); }
        set
        {
            if (value.HasValue)
            {
                // Keeps the date and replaces the time of day. For example, a stored 08:00 on day
                // D, given 14:30, becomes 14:30 on D.
                SHI_EarliestPickupDateTime = SHI_EarliestPickupDateTime.Date.AddTicks(value.Value.TickOfDay);
            }
            // Uses the same type rule as the date part, but against the time part's own previous
            // type, so the date and time parts can end up with different types.
            SHI_TTY_Id_EarliestPickupTime = value.HasValue ? GetTimeTypeToApply(SHI_TTY_Id_EarliestPickupTime) : TTY_TimeType.None;
            NotifyTimeFields(TimeChangeSource.EarliestPickupTime);
        }
    }

    /// <summary>
    /// The latest pickup window follows the same pattern as the earliest one: one DateTime,
    /// notification of both views and the auto dispatch flag.
    /// </summary>
    public DateTime SHI_LatestPickupDateTime
    {
        get { return _model.SHI_LatestPickupDateTime; }
        set
        {
            if (_model.SHI_LatestPickupDateTime != value)
            {
                _model.SHI_LatestPickupDateTime = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_LatestPickupDateTime));
                NotifyTimeFields(TimeChangeSource.LatestPickupDate);
                NotifyTimeFields(TimeChangeSource.LatestPickupTime);
            }
        }
    }

    /// <summary>
    /// Like the other type setters, this one raises its TTY_Id source rather than the
    /// LatestPickupDate view, so the view's change reaches listeners only under the TTY_Id name.
    /// </summary>
    public TTY_TimeType SHI_TTY_Id_LatestPickupDate
    {
        get { return _model.SHI_TTY_Id_LatestPickupDate; }
        set
        {
            if (_model.SHI_TTY_Id_LatestPickupDate != value)
            {
                _model.SHI_TTY_Id_LatestPickupDate = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_TTY_Id_LatestPickupDate));
                NotifyTimeFields(TimeChangeSource.TTY_Id_LatestPickupDate);
            }
        }
    }

    public string TTY_Name_LatestPickupDate => _cache.TimeTypes.GetSingle(OFF_Id, (int)SHI_TTY_Id_LatestPickupDate, true)?.TTY_Name ?? "";

    /// <summary>
    /// Same splice as EarliestPickupDate: the date changes, the time of day stays, and null only
    /// clears the type.
    /// </summary>
    public LocalDate? LatestPickupDate
    {
        get { return SHI_TTY_Id_LatestPickupDate == TTY_TimeType.None ? null : LocalDate.FromDateTime(SHI_LatestPickupDateTime); }
        set
        {
            if (value.HasValue)
            {
                // If the stored time part is unset, its time of day is still copied; it stays
                // hidden from LatestPickupTime only while that part's type is None.
                SHI_LatestPickupDateTime = value.Value.ToDateTimeUnspecified().Add(SHI_LatestPickupDateTime.TimeOfDay);
            }
            SHI_TTY_Id_LatestPickupDate = value.HasValue ? GetTimeTypeToApply(SHI_TTY_Id_LatestPickupDate) : TTY_TimeType.None;
            NotifyTimeFields(TimeChangeSource.LatestPickupDate);
        }
    }

    public TTY_TimeType SHI_TTY_Id_LatestPickupTime
    {
        get { return _model.SHI_TTY_Id_LatestPickupTime; }
        set
        {
            if (_model.SHI_TTY_Id_LatestPickupTime != value)
            {
                _model.SHI_TTY_Id_LatestPickupTime = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_TTY_Id_LatestPickupTime));
                NotifyTimeFields(TimeChangeSource.TTY_Id_LatestPickupTime);
            }
        }
    }

    public string TTY_Name_LatestPickupTime => _cache.TimeTypes.GetSingle(OFF_Id, (int)SHI_TTY_Id_LatestPickupTime, true)?.TTY_Name ?? "";

    /// <summary>
    /// Reads null while its own type is None, independent of whether the date part is set.
    /// </summary>
    public LocalTime? LatestPickupTime
    {
        get { return SHI_TTY_Id_LatestPickupTime == TTY_TimeType.None ? null : LocalTime.FromTicksSinceMidnight(SHI_LatestPickupDateTime.TimeOfDay.Ticks); }
        set
        {
            if (value.HasValue)
            {
                // Date() drops the old time first, so AddTicks starts from midnight of the stored
                // day, and the result never crosses into the next day.
                SHI_LatestPickupDateTime = SHI_LatestPickupDateTime.Date.AddTicks(value.Value.TickOfDay);
            }
            SHI_TTY_Id_LatestPickupTime = value.HasValue ? GetTimeTypeToApply(SHI_TTY_Id_LatestPickupTime) : TTY_TimeType.None;
            NotifyTimeFields(TimeChangeSource.LatestPickupTime);
        }
    }

    /// <summary>
    /// The delivery windows match the pickup windows, but NotifyTimeFields routes their sources to
    /// AddressTo instead of AddressFrom.
    /// </summary>
    public DateTime SHI_EarliestDeliveryDateTime
    {
        get { return _model.SHI_EarliestDeliveryDateTime; }
        set
        {
            if (_model.SHI_EarliestDeliveryDateTime != value)
            {
                _model.SHI_EarliestDeliveryDateTime = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_EarliestDeliveryDateTime));
                // Both views derive from this one value, so both sources are raised even when only
                // the date or only the time actually differs.
                NotifyTimeFields(TimeChangeSource.EarliestDeliveryDate);
                NotifyTimeFields(TimeChangeSource.EarliestDeliveryTime);
            }
        }
    }

    public TTY_TimeType SHI_TTY_Id_EarliestDeliveryDate
    {
        get { return _model.SHI_TTY_Id_EarliestDeliveryDate; }
        set
        {
            if (_model.SHI_TTY_Id_EarliestDeliveryDate != value)
            {
                _model.SHI_TTY_Id_EarliestDeliveryDate = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_TTY_Id_EarliestDeliveryDate));
                NotifyTimeFields(TimeChangeSource.TTY_Id_EarliestDeliveryDate);
            }
        }
    }

    public string TTY_Name_EarliestDeliveryDate => _cache.TimeTypes.GetSingle(OFF_Id, (int)SHI_TTY_Id_EarliestDeliveryDate, true)?.TTY_Name ?? "";

    /// <summary>
    /// Writing this view can trigger up to three notifications of EarliestDeliveryDate: from the
    /// DateTime setter, from the type setter under its TTY_Id name, and from the final explicit
    /// call.
    /// </summary>
    public LocalDate? EarliestDeliveryDate
    {
        get { return SHI_TTY_Id_EarliestDeliveryDate == TTY_TimeType.None ? null : LocalDate.FromDateTime(SHI_EarliestDeliveryDateTime); }
        set
        {
            if (value.HasValue)
            {
                // ToDateTimeUnspecified gives midnight of the new date with an unspecified Kind,
                // and adding the old TimeOfDay restores the stored clock time.
                SHI_EarliestDeliveryDateTime = value.Value.ToDateTimeUnspecified().Add(SHI_EarliestDeliveryDateTime.TimeOfDay);
            }
            SHI_TTY_Id_EarliestDeliveryDate = value.HasValue ? GetTimeTypeToApply(SHI_TTY_Id_EarliestDeliveryDate) : TTY_TimeType.None;
            NotifyTimeFields(TimeChangeSource.EarliestDeliveryDate);
        }
    }

    public TTY_TimeType SHI_TTY_Id_EarliestDeliveryTime
    {
        get { return _model.SHI_TTY_Id_EarliestDeliveryTime; }
        set
        {
            if (_model.SHI_TTY_Id_EarliestDeliveryTime != value)
            {
                _model.SHI_TTY_Id_EarliestDeliveryTime = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_TTY_Id_EarliestDeliveryTime));
                NotifyTimeFields(TimeChangeSource.TTY_Id_EarliestDeliveryTime);
            }
        }
    }

    public string TTY_Name_EarliestDeliveryTime => _cache.TimeTypes.GetSingle(OFF_Id, (int)SHI_TTY_Id_EarliestDeliveryTime, true)?.TTY_Name ?? "";

    /// <summary>
    /// Same rule as the other time views: None means unset, whatever the DateTime holds.
    /// </summary>
    public LocalTime? EarliestDeliveryTime
    {
        get { return SHI_TTY_Id_EarliestDeliveryTime == TTY_TimeType.None ? null : LocalTime.FromTicksSinceMidnight(SHI_EarliestDeliveryDateTime.TimeOfDay.Ticks); }
        set
        {
            if (value.HasValue)
            {
                // Setting the same time that is already stored leaves the DateTime unchanged, yet
                // the type still passes through GetTimeTypeToApply and may change, for example to
                // ManualEdit.
                SHI_EarliestDeliveryDateTime = SHI_EarliestDeliveryDateTime.Date.AddTicks(value.Value.TickOfDay);
            }
            SHI_TTY_Id_EarliestDeliveryTime = value.HasValue ? GetTimeTypeToApply(SHI_TTY_Id_EarliestDeliveryTime) : TTY_TimeType.None;
            NotifyTimeFields(TimeChangeSource.EarliestDeliveryTime);
        }
    }

    /// <summary>
    /// The last of the four windows; its setter marks auto dispatch data as changed like the other
    /// three.
    /// </summary>
    public DateTime SHI_LatestDeliveryDateTime
    {
        get { return _model.SHI_LatestDeliveryDateTime; }
        set
        {
            if (_model.SHI_LatestDeliveryDateTime != value)
            {
                _model.SHI_LatestDeliveryDateTime = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_LatestDeliveryDateTime));
                NotifyTimeFields(TimeChangeSource.LatestDeliveryDate);
                NotifyTimeFields(TimeChangeSource.LatestDeliveryTime);
            }
        }
    }

    public TTY_TimeType SHI_TTY_Id_LatestDeliveryDate
    {
        get { return _model.SHI_TTY_Id_LatestDeliveryDate; }
        set
        {
            if (_model.SHI_TTY_Id_LatestDeliveryDate != value)
            {
                _model.SHI_TTY_Id_LatestDeliveryDate = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_TTY_Id_LatestDeliveryDate));
                NotifyTimeFields(TimeChangeSource.TTY_Id_LatestDeliveryDate);
            }
        }
    }

    public string TTY_Name_LatestDeliveryDate => _cache.TimeTypes.GetSingle(OFF_Id, (int)SHI_TTY_Id_LatestDeliveryDate, true)?.TTY_Name ?? "";

    /// <summary>
    /// Null clears only the type; the stored date stays and reappears if a later write sets the
    /// type again without changing the date.
    /// </summary>
    public LocalDate? LatestDeliveryDate
    {
        get { return SHI_TTY_Id_LatestDeliveryDate == TTY_TimeType.None ? null : LocalDate.FromDateTime(SHI_LatestDeliveryDateTime); }
        set
        {
            if (value.HasValue)
            {
                SHI_LatestDeliveryDateTime = value.Value.ToDateTimeUnspecified().Add(SHI_LatestDeliveryDateTime.TimeOfDay);
            }
            // In AutoDispatchTimes mode, for example, the date part gets AutoDispatchTime whatever
            // it had before.
            SHI_TTY_Id_LatestDeliveryDate = value.HasValue ? GetTimeTypeToApply(SHI_TTY_Id_LatestDeliveryDate) : TTY_TimeType.None;
            NotifyTimeFields(TimeChangeSource.LatestDeliveryDate);
        }
    }

    public TTY_TimeType SHI_TTY_Id_LatestDeliveryTime
    {
        get { return _model.SHI_TTY_Id_LatestDeliveryTime; }
        set
        {
            if (_model.SHI_TTY_Id_LatestDeliveryTime != value)
            {
                _model.SHI_TTY_Id_LatestDeliveryTime = value;
                DataChanged = true;
                AutoDispatchDataChanged = true;
                OnPropertyChanged(nameof(SHI_TTY_Id_LatestDeliveryTime));
                NotifyTimeFields(TimeChangeSource.TTY_Id_LatestDeliveryTime);
            }
        }
    }

    public string TTY_Name_LatestDeliveryTime => _cache.TimeTypes.GetSingle(OFF_Id, (int)SHI_TTY_Id_LatestDeliveryTime, true)?.TTY_Name ?? "";

    /// <summary>
    /// Same time view rule as the other windows, applied to the latest delivery DateTime.
    /// </summary>
    public LocalTime? LatestDeliveryTime
    {
        get { return SHI_TTY_Id_LatestDeliveryTime == TTY_TimeType.None ? null : LocalTime.FromTicksSinceMidnight(SHI_LatestDeliveryDateTime.TimeOfDay.Ticks); }
        set
        {
            if (value.HasValue)
            {
                SHI_LatestDeliveryDateTime = SHI_LatestDeliveryDateTime.Date.AddTicks(value.Value.TickOfDay);
            }
            // Under KeepPrevious, a previous type of OpeningHours stays OpeningHours, while a
            // previous None becomes ManualEdit.
            SHI_TTY_Id_LatestDeliveryTime = value.HasValue ? GetTimeTypeToApply(SHI_TTY_Id_LatestDeliveryTime) : TTY_TimeType.None;
            NotifyTimeFields(TimeChangeSource.LatestDeliveryTime);
        }
    }

    /// <summary>
    /// The time type a set time gets under ApplyTimeTypeMode; KeepPrevious keeps a set type and
    /// makes an unset one a manual edit.
    /// </summary>
    private TTY_TimeType GetTimeTypeToApply(TTY_TimeType previous)
    {
        // The mode is checked first. The previous type matters only under KeepPrevious, and there
        // only when it is not None; every other case yields ManualEdit.
        return ApplyTimeTypeMode switch
        {
            ApplyTimeTypeModes.ServiceTypeTimes => TTY_TimeType.ServiceTypeTime,
            ApplyTimeTypeModes.OpeningHours => TTY_TimeType.OpeningHours,
            ApplyTimeTypeModes.AutoDispatchTimes => TTY_TimeType.AutoDispatchTime,
            ApplyTimeTypeModes.KeepPrevious when previous != TTY_TimeType.None => previous,
            _ => TTY_TimeType.ManualEdit
        };
    }

    /// <summary>
    /// Raises the change of the date and time views and tells the pickup and delivery addresses.
    /// </summary>
    public void NotifyTimeFields(TimeChangeSource source)
    {
        // Raised on the shipment first under the source's enum name, before the matching address
        // is told.
        OnPropertyChanged(source.ToString());
        // Each pickup source, including its type and log members, goes to AddressFrom. Everything
        // else, meaning delivery sources and LogDeliveryTime, falls to the default arm and goes to
        // AddressTo.
        switch (source)
        {
            case TimeChangeSource.EarliestPickupDate:
            case TimeChangeSource.EarliestPickupTime:
            case TimeChangeSource.LatestPickupDate:
            case TimeChangeSource.LatestPickupTime:
            case TimeChangeSource.TTY_Id_EarliestPickupDate:
            case TimeChangeSource.TTY_Id_EarliestPickupTime:
            case TimeChangeSource.TTY_Id_LatestPickupDate:
            case TimeChangeSource.TTY_Id_LatestPickupTime:
            case TimeChangeSource.LogPickupTime:
                // A shipment without a pickup address skips this call; the shipment's own change
                // was already raised above.
                AddressFrom?.NotifyTimeFields(source);
                break;
            default:
                // Adding a new pickup member to TimeChangeSource without listing it above would
                // send it to the delivery address through this default arm.
                AddressTo?.NotifyTimeFields(source);
                break;
        }
    }

    /// <summary>
    /// Gives an unset time window today's date, so every window has a date to build on.
    /// </summary>
    public void SetTimesIfNull()
    {
        // The value is read once, so all four windows that need filling get the same value.
        var today = Time.Today;
        // Writes the model directly, bypassing the setters, so no dirty flag is set and no change
        // is raised. The time types are also left as they are, so a window whose type is None
        // still reads as unset through its views.
        if (_model.SHI_EarliestPickupDateTime == default) _model.SHI_EarliestPickupDateTime = today;
        if (_model.SHI_LatestPickupDateTime == default) _model.SHI_LatestPickupDateTime = today;
        if (_model.SHI_EarliestDeliveryDateTime == default) _model.SHI_EarliestDeliveryDateTime = today;
        if (_model.SHI_LatestDeliveryDateTime == default) _model.SHI_LatestDeliveryDateTime = today;
    }

    /// <summary>
    /// The time auto dispatch plans from: the earliest pickup time when one is set.
    /// </summary>
    public DateTime? AutoDispatchStartTime => SHI_TTY_Id_EarliestPickupTime == TTY_TimeType.None ? null : SHI_EarliestPickupDateTime;

    /// <summary>
    /// Gives the shipment its extra-resource list when it has none.
    /// </summary>
    public void CreateExtraResources()
    {
        // The ??= operator creates the list only while the field is null, so repeated calls keep
        // the existing list and its entries.
        _extraResources ??= _listBaseFactory.Create<ShipmentExtraResource>(this, null, false, false, false, false);
    }
}
