/*
 * Wraps one lock record, held together with a parent DeliveryViewModel, and exposes its office,
 * delivery and address ids, app and lock names, download link, three parameter/value pairs and
 * creation date for binding. Each model-backed setter writes through to the wrapped object and
 * notifies and sets DataChanged only when the value differs. UpdateData refreshes the wrapper from
 * a newer copy of the record. Revoked is a separate view-only flag kept outside the model.
 */
using System;
using Cyritia.Main.Model.Dispatch;
using Lock = Cyritia.Main.Model.Dispatch.Lock;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class LockViewModel : SyncChangesViewModel
{
    private readonly DeliveryViewModel _parent;
    /// <summary>
    /// Readonly reference to the caller's record, so setters change that same object.
    /// </summary>
    private readonly Lock _model;
    /// <summary>
    /// Kept only in this wrapper: not part of the model, not copied by UpdateData and not reflected
    /// in DataChanged.
    /// </summary>
    private bool _revoked;

    public LockViewModel(DeliveryViewModel parent, Lock model)
    {
        _parent = parent;
        _model = model;
    }

    /// <summary>
    /// Every setter here follows the same pattern. A write equal to the current value does nothing,
    /// strings compare by value, and a real change writes the model, notifies and sets DataChanged.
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

    public int LOC_Id
    {
        get => _model.LOC_Id;
        set
        {
            if (_model.LOC_Id != value)
            {
                _model.LOC_Id = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public int LOC_DEL_Id
    {
        get => _model.LOC_DEL_Id;
        set
        {
            if (_model.LOC_DEL_Id != value)
            {
                _model.LOC_DEL_Id = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public int LOC_ADR_Id
    {
        get => _model.LOC_ADR_Id;
        set
        {
            if (_model.LOC_ADR_Id != value)
            {
                _model.LOC_ADR_Id = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string LOC_AppName
    {
        get => _model.LOC_AppName;
        set
        {
            if (_model.LOC_AppName != value)
            {
                _model.LOC_AppName = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string LOC_LockName
    {
        get => _model.LOC_LockName;
        set
        {
            if (_model.LOC_LockName != value)
            {
                _model.LOC_LockName = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string LOC_AppDownloadUrl
    {
        get => _model.LOC_AppDownloadUrl;
        set
        {
            if (_model.LOC_AppDownloadUrl != value)
            {
                _model.LOC_AppDownloadUrl = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string LOC_Param1
    {
        get => _model.LOC_Param1;
        set
        {
            if (_model.LOC_Param1 != value)
            {
                _model.LOC_Param1 = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string LOC_Value1
    {
        get => _model.LOC_Value1;
        set
        {
            if (_model.LOC_Value1 != value)
            {
                _model.LOC_Value1 = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string LOC_Param2
    {
        get => _model.LOC_Param2;
        set
        {
            if (_model.LOC_Param2 != value)
            {
                _model.LOC_Param2 = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string LOC_Value2
    {
        get => _model.LOC_Value2;
        set
        {
            if (_model.LOC_Value2 != value)
            {
                _model.LOC_Value2 = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string LOC_Param3
    {
        get => _model.LOC_Param3;
        set
        {
            if (_model.LOC_Param3 != value)
            {
                _model.LOC_Param3 = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string LOC_Value3
    {
        get => _model.LOC_Value3;
        set
        {
            if (_model.LOC_Value3 != value)
            {
                _model.LOC_Value3 = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public DateTime LOC_CreateDate
    {
        get => _model.LOC_CreateDate;
        set
        {
            if (_model.LOC_CreateDate != value)
            {
                _model.LOC_CreateDate = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Setting it notifies but leaves DataChanged alone, since the value lives only here and not in
    /// the record.
    /// </summary>
    public bool Revoked
    {
        get => _revoked;
        set
        {
            if (_revoked != value)
            {
                _revoked = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Copies each record field through its setter, so only differing fields notify and DataChanged
    /// is set only if at least one changed. For example, a refresh where just LOC_Value2 differs
    /// raises one notification. The passed object is read, not kept, and Revoked is left as it is.
    /// A null model throws NullReferenceException on the first line.
    /// </summary>
    public void UpdateData(Lock model)
    {
        OFF_Id = model.OFF_Id;

        LOC_Id = model.LOC_Id;
        LOC_DEL_Id = model.LOC_DEL_Id;
        LOC_ADR_Id = model.LOC_ADR_Id;
        LOC_AppName = model.LOC_AppName;
        LOC_LockName = model.LOC_LockName;
        LOC_AppDownloadUrl = model.LOC_AppDownloadUrl;
        LOC_Param1 = model.LOC_Param1;
        LOC_Value1 = model.LOC_Value1;
        LOC_Param2 = model.LOC_Param2;
        LOC_Value2 = model.LOC_Value2;
        LOC_Param3 = model.LOC_Param3;
        LOC_Value3 = model.LOC_Value3;
        LOC_CreateDate = model.LOC_CreateDate;
    }
}
