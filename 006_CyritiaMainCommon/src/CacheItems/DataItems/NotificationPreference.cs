/*
 * Wraps one cached notification preference row of an office as an observable item. The key and
 * customer columns sit in the base item's Id and ParentId, and every other column lives in the
 * wrapped model. GetData fetches the office's rows from the server cache. Load copies a model's
 * values in through the private setters, which raise a notification only for columns whose value
 * actually differs. Selections is never stored: each read looks it up in the shared cache by
 * OFF_Id and NOP_Id, so Load must have set both first.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems;

/// <summary>
/// Notification preference entry for one office, backed by the cached notification preference model, which its column
/// properties read and write through.
/// </summary>
public class NotificationPreference : CacheItem<Model.Cache.NotificationPreference>
{
    /// <summary>
    /// Set only by the constructor that takes a cache, and read only by Selections, so Selections
    /// needs an item built that way.
    /// </summary>
    protected readonly ICache _cache;

    /// <summary>
    /// Key column, read and written through the base item's Id rather than through _model.
    /// </summary>
    public int NOP_Id
    {
        get => Id;
        // Private, so only Load changes it. The equality check skips both the assignment and the
        // NOP_Id notification when the value is unchanged, so reloading the same row raises
        // nothing. Every setter below follows the same pattern.
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("NOP_Id");
            }
        }
    }

    /// <summary>
    /// The selections (data type, POD type, status, query status) this preference is narrowed to.
    /// </summary>
    public List<SelectableItems.NotificationPreferenceSelection> Selections => _cache.NotificationPreferenceSelections.GetAll(OFF_Id, NOP_Id);

    /// <summary>
    /// Customer column, held in the base item's ParentId; Load fills it from model.ParentId, not
    /// from a column of the model named after it.
    /// </summary>
    public int NOP_CUS_Id
    {
        get => ParentId;
        private set
        {
            if (ParentId != value)
            {
                ParentId = value;
                OnPropertyChanged("NOP_CUS_Id");
            }
        }
    }

    /// <summary>
    /// From here on, each column reads and writes the matching member of _model directly. The item
    /// keeps no copy of its own, so a getter shows whatever _model holds when it is read.
    /// </summary>
    public int NOP_CRE_Id
    {
        get => _model.NOP_CRE_Id;
        private set
        {
            if (_model.NOP_CRE_Id != value)
            {
                _model.NOP_CRE_Id = value;
                OnPropertyChanged("NOP_CRE_Id");
            }
        }
    }

    public int NOP_CPR_Id
    {
        get => _model.NOP_CPR_Id;
        private set
        {
            if (_model.NOP_CPR_Id != value)
            {
                _model.NOP_CPR_Id = value;
                OnPropertyChanged("NOP_CPR_Id");
            }
        }
    }

    public int NOP_HSE_Id
    {
        get => _model.NOP_HSE_Id;
        private set
        {
            if (_model.NOP_HSE_Id != value)
            {
                _model.NOP_HSE_Id = value;
                OnPropertyChanged("NOP_HSE_Id");
            }
        }
    }

    public int NOP_NOT_Id
    {
        get => _model.NOP_NOT_Id;
        private set
        {
            if (_model.NOP_NOT_Id != value)
            {
                _model.NOP_NOT_Id = value;
                OnPropertyChanged("NOP_NOT_Id");
            }
        }
    }

    public int NOP_REP_Id
    {
        get => _model.NOP_REP_Id;
        private set
        {
            if (_model.NOP_REP_Id != value)
            {
                _model.NOP_REP_Id = value;
                OnPropertyChanged("NOP_REP_Id");
            }
        }
    }

    public int NOP_REP_Id_FreightBill
    {
        get => _model.NOP_REP_Id_FreightBill;
        private set
        {
            if (_model.NOP_REP_Id_FreightBill != value)
            {
                _model.NOP_REP_Id_FreightBill = value;
                OnPropertyChanged("NOP_REP_Id_FreightBill");
            }
        }
    }

    public int NOP_REP_Id_PackageLabel
    {
        get => _model.NOP_REP_Id_PackageLabel;
        private set
        {
            if (_model.NOP_REP_Id_PackageLabel != value)
            {
                _model.NOP_REP_Id_PackageLabel = value;
                OnPropertyChanged("NOP_REP_Id_PackageLabel");
            }
        }
    }

    public int NOP_NOE_Id
    {
        get => _model.NOP_NOE_Id;
        private set
        {
            if (_model.NOP_NOE_Id != value)
            {
                _model.NOP_NOE_Id = value;
                OnPropertyChanged("NOP_NOE_Id");
            }
        }
    }

    public int NOP_MET_Id
    {
        get => _model.NOP_MET_Id;
        private set
        {
            if (_model.NOP_MET_Id != value)
            {
                _model.NOP_MET_Id = value;
                OnPropertyChanged("NOP_MET_Id");
            }
        }
    }

    public int NOP_NOG_Id
    {
        get => _model.NOP_NOG_Id;
        private set
        {
            if (_model.NOP_NOG_Id != value)
            {
                _model.NOP_NOG_Id = value;
                OnPropertyChanged("NOP_NOG_Id");
            }
        }
    }

    public bool NOP_AvailOrderReception
    {
        get => _model.NOP_AvailOrderReception;
        private set
        {
            if (_model.NOP_AvailOrderReception != value)
            {
                _model.NOP_AvailOrderReception = value;
                OnPropertyChanged("NOP_AvailOrderReception");
            }
        }
    }

    public bool NOP_AvailInternet
    {
        get => _model.NOP_AvailInternet;
        private set
        {
            if (_model.NOP_AvailInternet != value)
            {
                _model.NOP_AvailInternet = value;
                OnPropertyChanged("NOP_AvailInternet");
            }
        }
    }

    public bool NOP_AvailEDI
    {
        get => _model.NOP_AvailEDI;
        private set
        {
            if (_model.NOP_AvailEDI != value)
            {
                _model.NOP_AvailEDI = value;
                OnPropertyChanged("NOP_AvailEDI");
            }
        }
    }

    /// <summary>
    /// The payer, sender and receiver trigger flags are independent bools; nothing here requires
    /// exactly one of them to be set, so any combination, including none, loads as is.
    /// </summary>
    public bool NOP_TriggeredByPayer
    {
        get => _model.NOP_TriggeredByPayer;
        private set
        {
            if (_model.NOP_TriggeredByPayer != value)
            {
                _model.NOP_TriggeredByPayer = value;
                OnPropertyChanged("NOP_TriggeredByPayer");
            }
        }
    }

    public bool NOP_TriggeredBySender
    {
        get => _model.NOP_TriggeredBySender;
        private set
        {
            if (_model.NOP_TriggeredBySender != value)
            {
                _model.NOP_TriggeredBySender = value;
                OnPropertyChanged("NOP_TriggeredBySender");
            }
        }
    }

    public bool NOP_TriggeredByReceiver
    {
        get => _model.NOP_TriggeredByReceiver;
        private set
        {
            if (_model.NOP_TriggeredByReceiver != value)
            {
                _model.NOP_TriggeredByReceiver = value;
                OnPropertyChanged("NOP_TriggeredByReceiver");
            }
        }
    }

    public bool NOP_AttachFreightBill
    {
        get => _model.NOP_AttachFreightBill;
        private set
        {
            if (_model.NOP_AttachFreightBill != value)
            {
                _model.NOP_AttachFreightBill = value;
                OnPropertyChanged("NOP_AttachFreightBill");
            }
        }
    }

    public bool NOP_AttachPackageLabels
    {
        get => _model.NOP_AttachPackageLabels;
        private set
        {
            if (_model.NOP_AttachPackageLabels != value)
            {
                _model.NOP_AttachPackageLabels = value;
                OnPropertyChanged("NOP_AttachPackageLabels");
            }
        }
    }

    /// <summary>
    /// For strings, != compares contents. Assigning an equal string from a new model raises no
    /// notification, while null and the empty string count as different values and do notify.
    /// </summary>
    public string NOP_Address
    {
        get => _model.NOP_Address;
        private set
        {
            if (_model.NOP_Address != value)
            {
                _model.NOP_Address = value;
                OnPropertyChanged("NOP_Address");
            }
        }
    }

    /// <summary>
    /// Fetches the cached notification preference rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // Unlike the order reception rule, this forwards parentIds as well as ids to the server
        // cache, so a caller can narrow the rows by parent too.
        return cacheDataSource.GetNotificationPreferences(OFF_Id, parentIds, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.NotificationPreference model)
    {
        // Assigns through the properties, not the fields, so each changed column raises its own
        // notification. OFF_Id is set before NOP_Id, so a listener that reads Selections on the
        // NOP_Id notification already gets the new office with it.
        OFF_Id = model.OFF_Id;
        NOP_Id = model.Id;
        NOP_CUS_Id = model.ParentId;
        NOP_CRE_Id = model.NOP_CRE_Id;
        NOP_CPR_Id = model.NOP_CPR_Id;
        NOP_HSE_Id = model.NOP_HSE_Id;
        NOP_NOT_Id = model.NOP_NOT_Id;
        NOP_REP_Id = model.NOP_REP_Id;
        NOP_REP_Id_FreightBill = model.NOP_REP_Id_FreightBill;
        NOP_REP_Id_PackageLabel = model.NOP_REP_Id_PackageLabel;
        NOP_NOE_Id = model.NOP_NOE_Id;
        NOP_MET_Id = model.NOP_MET_Id;
        NOP_NOG_Id = model.NOP_NOG_Id;
        NOP_AvailOrderReception = model.NOP_AvailOrderReception;
        NOP_AvailInternet = model.NOP_AvailInternet;
        NOP_AvailEDI = model.NOP_AvailEDI;
        NOP_TriggeredByPayer = model.NOP_TriggeredByPayer;
        NOP_TriggeredBySender = model.NOP_TriggeredBySender;
        NOP_TriggeredByReceiver = model.NOP_TriggeredByReceiver;
        NOP_AttachFreightBill = model.NOP_AttachFreightBill;
        NOP_AttachPackageLabels = model.NOP_AttachPackageLabels;
        NOP_Address = model.NOP_Address;
    }

    /// <summary>
    /// Leaves _cache unset, so Selections cannot be read on an item built this way.
    /// </summary>
    public NotificationPreference()
    {
    }

    /// <summary>
    /// The only constructor that supplies the cache Selections needs. It calls the base constructor
    /// explicitly, as the parameterless one does implicitly.
    /// </summary>
    public NotificationPreference(ICache cache) : base()
    {
        _cache = cache;
    }
}
