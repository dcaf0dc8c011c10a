/*
 * Wraps a working session record for binding and keeps a resolved user object beside it. Most
 * properties read and write the model directly. A setter acts only when the value differs: it
 * raises a change notification, which in the base class clears pending-sync entries for that name,
 * and then sets DataChanged. Shipments, Logoff and UserCreated live only in this class and never
 * set DataChanged. UserCreated is looked up in the cache from OFF_Id and WSE_USR_Id at
 * construction and whenever WSE_USR_Id changes.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Utility;
using System;
using WorkingSession = Cyritia.Main.Model.Dispatch.WorkingSession;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class WorkingSessionViewModel : SyncChangesViewModel
{
    /// <summary>
    /// Protected so derived view models share the same logger and cache.
    /// </summary>
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly ICache _cache;
    private readonly WorkingSession _model;

    /// <summary>
    /// Exposes the wrapped record itself; writing to it directly skips notifications and
    /// DataChanged.
    /// </summary>
    public WorkingSession Model => _model;

    public WorkingSessionViewModel(ICyritiaLogger cyritiaLogger, ICache cache, WorkingSession model)
    {
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
        _model = model;
        // Must come after the model assignment, since the lookup reads OFF_Id and WSE_USR_Id from
        // the model.
        SetUserCreated();
    }

    private ShipmentList _shipments;
    private bool _logoff;
    private ApplicationUser _userCreated;

    public ShipmentList Shipments
    {
        get => _shipments;
        set
        {
            // Compared by reference, so assigning the same list again raises nothing.
            if (!ReferenceEquals(_shipments, value))
            {
                _shipments = value;
                OnPropertyChanged(nameof(Shipments));
            }
        }
    }

    public bool Logoff
    {
        get => _logoff;
        set
        {
            // Kept in a field rather than the model, so it does not set DataChanged.
            if (_logoff != value)
            {
                _logoff = value;
                OnPropertyChanged(nameof(Logoff));
            }
        }
    }

    #region property pass to model

    public int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                OnPropertyChanged(nameof(OFF_Id));
                DataChanged = true;
            }
        }
    }

    public int WSE_Id
    {
        get => _model.WSE_Id;
        set
        {
            if (_model.WSE_Id != value)
            {
                _model.WSE_Id = value;
                OnPropertyChanged(nameof(WSE_Id));
                DataChanged = true;
            }
        }
    }

    public int WSE_VHC_Id
    {
        get => _model.WSE_VHC_Id;
        set
        {
            if (_model.WSE_VHC_Id != value)
            {
                _model.WSE_VHC_Id = value;
                OnPropertyChanged(nameof(WSE_VHC_Id));
                DataChanged = true;
            }
        }
    }

    public int WSE_EMP_OFF_Id
    {
        get => _model.WSE_EMP_OFF_Id;
        set
        {
            if (_model.WSE_EMP_OFF_Id != value)
            {
                _model.WSE_EMP_OFF_Id = value;
                OnPropertyChanged(nameof(WSE_EMP_OFF_Id));
                DataChanged = true;
            }
        }
    }

    public int WSE_EMP_Id
    {
        get => _model.WSE_EMP_Id;
        set
        {
            if (_model.WSE_EMP_Id != value)
            {
                _model.WSE_EMP_Id = value;
                OnPropertyChanged(nameof(WSE_EMP_Id));
                DataChanged = true;
            }
        }
    }

    public int WSE_USR_Id
    {
        get => _model.WSE_USR_Id;
        set
        {
            if (_model.WSE_USR_Id != value)
            {
                _model.WSE_USR_Id = value;
                OnPropertyChanged(nameof(WSE_USR_Id));
                // Refreshes UserCreated from the new user id and the current OFF_Id.
                SetUserCreated();
                DataChanged = true;
            }
        }
    }

    public DateTime WSE_StartTime
    {
        get => _model.WSE_StartTime;
        set
        {
            // DateTime != compares ticks only, so the same clock time with a different Kind counts
            // as no change.
            if (_model.WSE_StartTime != value)
            {
                _model.WSE_StartTime = value;
                OnPropertyChanged(nameof(WSE_StartTime));
                DataChanged = true;
            }
        }
    }

    public DateTime? WSE_EndTime
    {
        get => _model.WSE_EndTime;
        set
        {
            var valueBackup1 = _model.WSE_EndTime;
            var valueBackup2 = value;
            // Lifted comparison: null equals null, null differs from any time, and two times
            // compare by ticks.
            if (valueBackup1 != valueBackup2)
            {
                _model.WSE_EndTime = value;
                OnPropertyChanged(nameof(WSE_EndTime));
                DataChanged = true;
            }
        }
    }

    public DateTime? WSE_StartLunch
    {
        get => _model.WSE_StartLunch;
        set
        {
            var valueBackup1 = _model.WSE_StartLunch;
            var valueBackup2 = value;
            if (valueBackup1 != valueBackup2)
            {
                _model.WSE_StartLunch = value;
                OnPropertyChanged(nameof(WSE_StartLunch));
                DataChanged = true;
            }
        }
    }

    public DateTime? WSE_EndLunch
    {
        get => _model.WSE_EndLunch;
        set
        {
            var valueBackup1 = _model.WSE_EndLunch;
            var valueBackup2 = value;
            if (valueBackup1 != valueBackup2)
            {
                _model.WSE_EndLunch = value;
                OnPropertyChanged(nameof(WSE_EndLunch));
                DataChanged = true;
            }
        }
    }

    public decimal? WSE_Cost
    {
        get => _model.WSE_Cost;
        set
        {
            var valueBackup1 = _model.WSE_Cost;
            var valueBackup2 = value;
            // The value and HasValue are both compared so that null and 0 differ. For example,
            // null to 0 gives equal defaults of 0 and 0, but HasValue differs, so the change is
            // written. Decimal equality is numeric, so 1.0 to 1.00 is not a change.
            if (valueBackup1.GetValueOrDefault() != valueBackup2.GetValueOrDefault() || valueBackup1.HasValue != valueBackup2.HasValue)
            {
                _model.WSE_Cost = value;
                OnPropertyChanged(nameof(WSE_Cost));
                DataChanged = true;
            }
        }
    }

    public string WSE_PhoneNumber
    {
        get => _model.WSE_PhoneNumber;
        set
        {
            // String == compares ordinally, so a change of case counts, and null differs from an
            // empty string.
            if (_model.WSE_PhoneNumber != value)
            {
                _model.WSE_PhoneNumber = value;
                OnPropertyChanged(nameof(WSE_PhoneNumber));
                DataChanged = true;
            }
        }
    }

    public string WSE_Comment
    {
        get => _model.WSE_Comment;
        set
        {
            if (_model.WSE_Comment != value)
            {
                _model.WSE_Comment = value;
                OnPropertyChanged(nameof(WSE_Comment));
                DataChanged = true;
            }
        }
    }

    public Cyritia.Main.Model.Tables.SDS_StateWindowDriverStatus SWR_SDS_Id
    {
        // Stored as an int in the model and cast to the enum; the casts do not check that the
        // number names a defined member.
        get => (Cyritia.Main.Model.Tables.SDS_StateWindowDriverStatus)_model.SWR_SDS_Id;
        set
        {
            if (_model.SWR_SDS_Id != (int)value)
            {
                _model.SWR_SDS_Id = (int)value;
                OnPropertyChanged(nameof(SWR_SDS_Id));
                DataChanged = true;
            }
        }
    }

    public bool SWR_Alarm
    {
        get => _model.SWR_Alarm;
        set
        {
            if (_model.SWR_Alarm != value)
            {
                _model.SWR_Alarm = value;
                OnPropertyChanged(nameof(SWR_Alarm));
                DataChanged = true;
            }
        }
    }

    public bool SWR_AvoidMoreWork
    {
        get => _model.SWR_AvoidMoreWork;
        set
        {
            if (_model.SWR_AvoidMoreWork != value)
            {
                _model.SWR_AvoidMoreWork = value;
                OnPropertyChanged(nameof(SWR_AvoidMoreWork));
                DataChanged = true;
            }
        }
    }

    public bool SWR_SoonEmpty
    {
        get => _model.SWR_SoonEmpty;
        set
        {
            if (_model.SWR_SoonEmpty != value)
            {
                _model.SWR_SoonEmpty = value;
                OnPropertyChanged(nameof(SWR_SoonEmpty));
                DataChanged = true;
            }
        }
    }

    public bool SWR_ManualRouting
    {
        get => _model.SWR_ManualRouting;
        set
        {
            if (_model.SWR_ManualRouting != value)
            {
                _model.SWR_ManualRouting = value;
                OnPropertyChanged(nameof(SWR_ManualRouting));
                DataChanged = true;
            }
        }
    }

    public DateTime SWR_Changed
    {
        get => _model.SWR_Changed;
        set
        {
            if (_model.SWR_Changed != value)
            {
                _model.SWR_Changed = value;
                OnPropertyChanged(nameof(SWR_Changed));
                DataChanged = true;
            }
        }
    }

    public ApplicationUser UserCreated
    {
        get => _userCreated;
        set
        {
            // Reference comparison: a different user object with the same data still raises a
            // notification.
            if (!ReferenceEquals(_userCreated, value))
            {
                _userCreated = value;
                OnPropertyChanged(nameof(UserCreated));
            }
        }
    }

    private void SetUserCreated()
    {
        try
        {
            UserCreated = _cache.ApplicationUsers.GetSingle(OFF_Id, WSE_USR_Id, false);
        }
        catch (Exception ex)
        {
            // A failed lookup is logged with an empty message and leaves UserCreated at its
            // previous value, which is null during construction.
            _cyritiaLogger.LogError(ex, "");
        }
    }
    #endregion

    #region public methods

    /// <summary>
    /// Copies a fresh record field by field through the setters, so only fields that differ notify
    /// and set DataChanged. OFF_Id is assigned before WSE_USR_Id, so the user lookup uses the new
    /// office id. Logoff is copied too but leaves DataChanged unchanged.
    /// </summary>
    public void UpdateData(WorkingSession model)
    {
        OFF_Id = model.OFF_Id;
        WSE_Id = model.WSE_Id;
        WSE_VHC_Id = model.WSE_VHC_Id;
        WSE_EMP_OFF_Id = model.WSE_EMP_OFF_Id;
        WSE_EMP_Id = model.WSE_EMP_Id;

        WSE_USR_Id = model.WSE_USR_Id;
        WSE_StartTime = model.WSE_StartTime;
        WSE_EndTime = model.WSE_EndTime;
        WSE_StartLunch = model.WSE_StartLunch;
        WSE_EndLunch = model.WSE_EndLunch;
        WSE_Cost = model.WSE_Cost;
        WSE_PhoneNumber = model.WSE_PhoneNumber;
        WSE_Comment = model.WSE_Comment;
        // The record's int is cast to the enum so the setter can compare it.
        SWR_SDS_Id = (Cyritia.Main.Model.Tables.SDS_StateWindowDriverStatus)model.SWR_SDS_Id;
        SWR_Alarm = model.SWR_Alarm;
        SWR_AvoidMoreWork = model.SWR_AvoidMoreWork;
        SWR_ManualRouting = model.SWR_ManualRouting;
        SWR_SoonEmpty = model.SWR_SoonEmpty;
        SWR_Changed = model.SWR_Changed;
        Logoff = model.Logoff;
    }


    #endregion
}
