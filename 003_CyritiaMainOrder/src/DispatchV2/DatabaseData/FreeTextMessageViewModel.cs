/*
 * Wraps one free-text message record for a dialog that shows it and lets the user send a reply.
 * Model-backed properties write through to the wrapped object and notify and set DataChanged only
 * on a real change. Changing the employee or vehicle office or id also re-resolves the matching
 * cached Employee or Vehicle. The office's master resource type, read once in the constructor,
 * decides which of the two resources is primary for Name, Code, ResourceImage, BackupResource and
 * SecondaryResourceName. SendReply passes the typed reply to the message action and closes the
 * view.
 */
using System;
using System.Windows.Input;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Utility;
using Tables = Cyritia.Main.Model.Tables;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using FreeTextMessage = Cyritia.Main.Model.Dispatch.FreeTextMessage;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class FreeTextMessageViewModel : SyncChangesViewModel
{
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly IFreeTextMessageAction _freeTextMessageAction;
    protected readonly ICache _cache;
    protected readonly IGlobalData _globalData;


    private FreeTextMessage _model;
    /// <summary>
    /// Master resource type of the message's office, fixed at construction; later changes to OFF_Id
    /// do not update it.
    /// </summary>
    private readonly Tables.MRT_MasterResourceType OFF_MRT_Id;
    private Vehicle _vehicle;
    private Employee _employee;
    private ICommand _sendReplyCommand;
    private ICommand _cancelCommand;

    public override bool HideVersion => true;
    public override bool HideMinimize => true;
    public override bool HideMaximize => true;

    public FreeTextMessageViewModel(ICyritiaLogger cyritiaLogger, IFreeTextMessageAction freeTextMessageAction, ICache cache,
        IGlobalData globalData, FreeTextMessage model)
    {
        _cyritiaLogger = cyritiaLogger;
        _freeTextMessageAction = freeTextMessageAction;
        _cache = cache;
        _globalData = globalData;
        _model = model;

        // The model is stored first because both calls read its employee and vehicle ids. A failed
        // lookup is logged and leaves the resource null.
        SetVehicle();
        SetEmployee();

        OFF_MRT_Id = _cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id;
    }

    /// <summary>
    /// Derived from the model's vehicle ids, so setting it notifies but does not set DataChanged.
    /// </summary>
    public Vehicle Vehicle
    {
        get => _vehicle;
        set
        {
            if (_vehicle != value)
            {
                _vehicle = value;
                OnPropertyChanged();
            }
        }
    }

    private void SetVehicle()
    {
        // Looks up a vehicle only when both the vehicle office and id are nonzero, and otherwise
        // clears Vehicle. Any exception from the cache is logged with an empty message and
        // swallowed, leaving Vehicle at its previous value.
        try
        {
            if (FTM_VHC_OFF_Id != 0 && FTM_VHC_Id != 0)
            {
                Vehicle = _cache.Vehicles.GetSingle(FTM_VHC_OFF_Id, FTM_VHC_Id, false);
            }
            else
            {
                Vehicle = null;
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
    }

    public Employee Employee
    {
        get => _employee;
        set
        {
            if (_employee != value)
            {
                _employee = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Same rules as SetVehicle, applied to the employee office and id.
    /// </summary>
    private void SetEmployee()
    {
        try
        {
            if (FTM_EMP_OFF_Id != 0 && FTM_EMP_Id != 0)
            {
                Employee = _cache.Employees.GetSingle(FTM_EMP_OFF_Id, FTM_EMP_Id, false);
            }
            else
            {
                Employee = null;
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
    }

    /// <summary>
    /// Prefers the resource that matches the office's master resource type and falls back to the
    /// other one. For example, a Vehicle office with no vehicle but an employee shows the
    /// employee's name. If neither resource is set the result is null, while any other resource
    /// type gives an empty string.
    /// </summary>
    public string Name => OFF_MRT_Id switch
    {
        Tables.MRT_MasterResourceType.Employee => Employee?.Name ?? Vehicle?.Name,
        Tables.MRT_MasterResourceType.Vehicle => Vehicle?.Name ?? Employee?.Name,
        _ => "",
    };

    /// <summary>
    /// Same preference and fallback as Name, applied to the code.
    /// </summary>
    public string Code => OFF_MRT_Id switch
    {
        Tables.MRT_MasterResourceType.Employee => Employee?.Code ?? Vehicle?.Code,
        Tables.MRT_MasterResourceType.Vehicle => Vehicle?.Code ?? Employee?.Code,
        _ => "",
    };

    public string ToolTip
    {
        get
        {
            // A missing sender or resource leaves nothing after its label, because null
            // interpolates as an empty string. The four parts are joined with newline characters.
            var senderEmployeeName = _cache.Employees.GetSingle(OFF_Id, FTM_EMP_Id_Outgoing, true)?.FirstAndLastName;

            var senderText = $"{DirectionText}: {senderEmployeeName}";

            var employeeText = $"{TerminologyProvider.GetTerminology("FTM_TLT_Employee")} {Employee?.NumberAndName}";

            var vehicleText = $"{TerminologyProvider.GetTerminology("FTM_TLT_Vehicle")} {Vehicle?.NumberAndName}";

            var messageText = $"{TerminologyProvider.GetTerminology("DSW_FTM_LVH_Message")}: {FTM_Text}";

            return $"{senderText}\n{employeeText}\n{vehicleText}\n{messageText}";
        }
    }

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

    public int FTM_Id
    {
        get => _model.FTM_Id;
        set
        {
            if (_model.FTM_Id != value)
            {
                _model.FTM_Id = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Changing either employee key re-runs SetEmployee after the notification, so Employee follows
    /// the stored ids. The vehicle keys below do the same with SetVehicle.
    /// </summary>
    public int FTM_EMP_OFF_Id
    {
        get => _model.FTM_EMP_OFF_Id;
        set
        {
            if (_model.FTM_EMP_OFF_Id != value)
            {
                _model.FTM_EMP_OFF_Id = value;
                OnPropertyChanged();
                SetEmployee();
                DataChanged = true;
            }
        }
    }

    public int FTM_EMP_Id
    {
        get => _model.FTM_EMP_Id;
        set
        {
            if (_model.FTM_EMP_Id != value)
            {
                _model.FTM_EMP_Id = value;
                OnPropertyChanged();
                SetEmployee();
                DataChanged = true;
            }
        }
    }

    public int FTM_EMP_Id_Outgoing
    {
        get => _model.FTM_EMP_Id_Outgoing;
        set
        {
            if (_model.FTM_EMP_Id_Outgoing != value)
            {
                _model.FTM_EMP_Id_Outgoing = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public int FTM_VHC_OFF_Id
    {
        get => _model.FTM_VHC_OFF_Id;
        set
        {
            if (_model.FTM_VHC_OFF_Id != value)
            {
                _model.FTM_VHC_OFF_Id = value;
                OnPropertyChanged();
                SetVehicle();
                DataChanged = true;
            }
        }
    }

    public int FTM_VHC_Id
    {
        get => _model.FTM_VHC_Id;
        set
        {
            if (_model.FTM_VHC_Id != value)
            {
                _model.FTM_VHC_Id = value;
                OnPropertyChanged();
                SetVehicle();
                DataChanged = true;
            }
        }
    }

    public int FTM_SHI_Id
    {
        get => _model.FTM_SHI_Id;
        set
        {
            if (_model.FTM_SHI_Id != value)
            {
                _model.FTM_SHI_Id = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public bool FTM_Outgoing
    {
        get => _model.FTM_Outgoing;
        set
        {
            if (_model.FTM_Outgoing != value)
            {
                _model.FTM_Outgoing = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public bool FTM_Confirmed
    {
        get => _model.FTM_Confirmed;
        set
        {
            if (_model.FTM_Confirmed != value)
            {
                _model.FTM_Confirmed = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public string FTM_Text
    {
        get => _model.FTM_Text;
        set
        {
            if (_model.FTM_Text != value)
            {
                _model.FTM_Text = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public DateTime FTM_Created
    {
        get => _model.FTM_Created;
        set
        {
            if (_model.FTM_Created != value)
            {
                _model.FTM_Created = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public bool FTM_Noticed
    {
        get => _model.FTM_Noticed;
        set
        {
            if (_model.FTM_Noticed != value)
            {
                _model.FTM_Noticed = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    public DateTime FTM_Changed
    {
        get => _model.FTM_Changed;
        set
        {
            if (_model.FTM_Changed != value)
            {
                _model.FTM_Changed = value;
                OnPropertyChanged();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Copies another record's fields through the setters, and the employee and vehicle are
    /// re-resolved once for each changed key. So when office and id both change, the first lookup
    /// uses the new office with the old id.
    /// </summary>
    public void UpdateData(FreeTextMessage model)
    {
        OFF_Id = model.OFF_Id;

        FTM_Id = model.FTM_Id;
        FTM_EMP_OFF_Id = model.FTM_EMP_OFF_Id;
        FTM_EMP_Id = model.FTM_EMP_Id;
        FTM_VHC_OFF_Id = model.FTM_VHC_OFF_Id;
        FTM_VHC_Id = model.FTM_VHC_Id;
        FTM_SHI_Id = model.FTM_SHI_Id;
        FTM_Outgoing = model.FTM_Outgoing;
        FTM_Confirmed = model.FTM_Confirmed;
        FTM_Text = model.FTM_Text;
        FTM_Created = model.FTM_Created;
        FTM_Noticed = model.FTM_Noticed;
        FTM_Changed = model.FTM_Changed;
    }

    public string DirectionText =>
        FTM_Outgoing
            ? TerminologyProvider.GetTerminology("DSW_FTM_TXT_Outgoing")
            : TerminologyProvider.GetTerminology("DSW_FTM_TXT_Incoming");

    public ImagePositions DirectionImage =>
        FTM_Outgoing
            ? ImagePositions.Send
            : ImagePositions.Receive;

    /// <summary>
    /// True when the office's primary resource is missing, or when both are missing. For example,
    /// an Employee office with only a vehicle gives true, while an office of another type with just
    /// one resource gives false.
    /// </summary>
    public bool BackupResource =>
        OFF_MRT_Id == Tables.MRT_MasterResourceType.Employee && Employee == null ||
        OFF_MRT_Id == Tables.MRT_MasterResourceType.Vehicle && Vehicle == null ||
        Employee == null && Vehicle == null;

    /// <summary>
    /// Shows the primary resource's icon when it is present and the other kind when it is absent,
    /// with Crane for any other resource type.
    /// </summary>
    public ImagePositions ResourceImage => OFF_MRT_Id switch
    {
        Tables.MRT_MasterResourceType.Employee =>
            Employee != null
                ? ImagePositions.Driver
                : ImagePositions.Van,
        Tables.MRT_MasterResourceType.Vehicle =>
            Vehicle != null
                ? ImagePositions.Van
                : ImagePositions.Driver,
        _ => ImagePositions.Crane,
    };

    /// <summary>
    /// Clears the resources through their setters, raising their notifications, before dropping the
    /// model. Afterwards model-backed properties throw NullReferenceException.
    /// </summary>
    public void Clear()
    {
        Vehicle = null;
        Employee = null;
        _model = null;
    }

    /// <summary>
    /// Only outgoing messages with a positive sender id get a name. Everything else, including a
    /// null result from the cache, yields an empty string.
    /// </summary>
    public string FTM_Sender =>
        FTM_Outgoing && FTM_EMP_Id_Outgoing > 0
            ? _cache.Employees.GetSingle(OFF_Id, FTM_EMP_Id_Outgoing, false)?.FirstAndLastName ?? ""
            : "";

    /// <summary>
    /// Names the non-primary resource only when the primary one is present, so it never repeats
    /// what Name already shows through its fallback.
    /// </summary>
    public string SecondaryResourceName => OFF_MRT_Id switch
    {
        Tables.MRT_MasterResourceType.Employee =>
            Employee == null
                ? ""
                : Vehicle?.Name ?? "",
        Tables.MRT_MasterResourceType.Vehicle =>
            Vehicle == null
                ? ""
                : Employee?.Name ?? "",
        _ => "",
    };

    /// <summary>
    /// Reply text typed by the user; a plain property with no change notification, and it is never
    /// written into the model.
    /// </summary>
    public string FTM_Reply { get; set; }

    public ICommand SendReplyCommand
    {
        get
        {
            // Created once and then reused. It ignores its parameter and can always execute, so
            // empty input is filtered in SendReply instead.
            _sendReplyCommand ??= new RelayCommand(param => SendReply(),
                param => true);

            return _sendReplyCommand;
        }
    }

    public void SendReply()
    {
        // A null or empty reply does nothing and keeps the view open.
        if (!string.IsNullOrEmpty(FTM_Reply))
        {
            // The message's OFF_Id fills three of the arguments, alongside the message's employee,
            // vehicle and SHI ids, the current user's EMP_Id from global data, and the current
            // time. The two flags are passed as true and false.
            _freeTextMessageAction.SendMessage(
                OFF_Id,
                0,
                OFF_Id,
                FTM_EMP_Id,
                _globalData.EMP_Id,
                OFF_Id,
                FTM_VHC_Id,
                FTM_SHI_Id,
                true,
                false,
                FTM_Reply,
                Time.Now);

            // Reached only after SendMessage returns; an exception there leaves the view open.
            Close();
        }
    }

    public ICommand CancelCommand
    {
        get
        {
            _cancelCommand ??= new RelayCommand(param => Cancel(),
                param => true);
            return _cancelCommand;
        }
    }

    /// <summary>
    /// Closes without sending, and FTM_Reply keeps its text.
    /// </summary>
    public void Cancel()
    {
        Close();
    }
}
