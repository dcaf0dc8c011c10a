/*
 * Cache item for one payment import definition. It links to a payment importer (PAI_PIM_Id), a
 * payment import format (PAI_PAF_Id) and PAI_CUR_Id. It also stores text parsing settings
 * (encoding, row and field separators, text qualifier, data terminator, selector pattern), a
 * transform template, a start date and number, and several flags. GetData fetches definitions by
 * OFF_Id and optional ids, and Load copies a model field by field through private setters that
 * notify only on change. Id, Order, Name and Active sit on the base item; every other value is
 * written into the wrapped model.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PaymentImport : ImplementationV2.CacheItem<Model.Cache.PaymentImport>
{
    #region Properties

    public int PAI_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged();
            }
        }
    }
    /// <summary>
    /// Carries the PIM prefix that PaymentImporter uses for its PIM_Id.
    /// </summary>
    public int PAI_PIM_Id
    {
        get => _model.PAI_PIM_Id;
        private set
        {
            if (_model.PAI_PIM_Id != value)
            {
                _model.PAI_PIM_Id = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Carries the PAF prefix that PaymentImportFormat uses for its PAF_Id; that format is loaded
    /// from DataSet rows rather than typed models.
    /// </summary>
    public int PAI_PAF_Id
    {
        get => _model.PAI_PAF_Id;
        private set
        {
            if (_model.PAI_PAF_Id != value)
            {
                _model.PAI_PAF_Id = value;
                OnPropertyChanged();
            }
        }
    }

    public int PAI_CUR_Id
    {
        get => _model.PAI_CUR_Id;
        private set
        {
            if (_model.PAI_CUR_Id != value)
            {
                _model.PAI_CUR_Id = value;
                OnPropertyChanged();
            }
        }
    }
    /// <summary>
    /// Stored on the base Order field, in the same way that PGO_Order is in
    /// PackageColumnControlSetting.
    /// </summary>
    public int PAI_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged();
            }
        }
    }

    public string PAI_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Kept as plain text; nothing in this class turns it into an encoding object or checks that it
    /// names one.
    /// </summary>
    public string PAI_Encoding
    {
        get => _model.PAI_Encoding;
        private set
        {
            if (_model.PAI_Encoding != value)
            {
                _model.PAI_Encoding = value;
                OnPropertyChanged();
            }
        }
    }
    public string PAI_TransformTemplate
    {
        get => _model.PAI_TransformTemplate;
        private set
        {
            if (_model.PAI_TransformTemplate != value)
            {
                _model.PAI_TransformTemplate = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// The separator, qualifier and terminator texts are compared by string content, so assigning
    /// an equal text raises no change.
    /// </summary>
    public string PAI_RowSeparator
    {
        get => _model.PAI_RowSeparator;
        private set
        {
            if (_model.PAI_RowSeparator != value)
            {
                _model.PAI_RowSeparator = value;
                OnPropertyChanged();
            }
        }
    }

    public string PAI_FieldSeparator
    {
        get => _model.PAI_FieldSeparator;
        private set
        {
            if (_model.PAI_FieldSeparator != value)
            {
                _model.PAI_FieldSeparator = value;
                OnPropertyChanged();
            }
        }
    }

    public string PAI_TextQualifier
    {
        get => _model.PAI_TextQualifier;
        private set
        {
            if (_model.PAI_TextQualifier != value)
            {
                _model.PAI_TextQualifier = value;
                OnPropertyChanged();
            }
        }
    }

    public string PAI_DataTerminator
    {
        get => _model.PAI_DataTerminator;
        private set
        {
            if (_model.PAI_DataTerminator != value)
            {
                _model.PAI_DataTerminator = value;
                OnPropertyChanged();
            }
        }
    }
    /// <summary>
    /// Stored and compared as plain text; this class does not compile it or check it as a pattern.
    /// </summary>
    public string PAI_SelectorPattern
    {
        get => _model.PAI_SelectorPattern;
        private set
        {
            if (_model.PAI_SelectorPattern != value)
            {
                _model.PAI_SelectorPattern = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// DateTime != compares ticks only and ignores Kind. So the same instant given as local and as
    /// UTC kind raises no change.
    /// </summary>
    public DateTime PAI_StartDate
    {
        get => _model.PAI_StartDate;
        private set
        {
            if (_model.PAI_StartDate != value)
            {
                _model.PAI_StartDate = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Load copies it unchanged; nothing here checks it against the start date or other rows.
    /// </summary>
    public int PAI_StartNumber
    {
        get => _model.PAI_StartNumber;
        private set
        {
            if (_model.PAI_StartNumber != value)
            {
                _model.PAI_StartNumber = value;
                OnPropertyChanged();
            }
        }
    }

    public bool PAI_ServiceAccount
    {
        get => _model.PAI_ServiceAccount;
        private set
        {
            if (_model.PAI_ServiceAccount != value)
            {
                _model.PAI_ServiceAccount = value;
                OnPropertyChanged();
            }
        }
    }
    public bool PAI_SkipFirstRow
    {
        get => _model.PAI_SkipFirstRow;
        private set
        {
            if (_model.PAI_SkipFirstRow != value)
            {
                _model.PAI_SkipFirstRow = value;
                OnPropertyChanged();
            }
        }
    }
    public bool PAI_Multiline
    {
        get => _model.PAI_Multiline;
        private set
        {
            if (_model.PAI_Multiline != value)
            {
                _model.PAI_Multiline = value;
                OnPropertyChanged();
            }
        }
    }

    public bool PAI_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged();
            }
        }
    }
    #endregion // Properties

    #region Methods

    /// <summary>
    /// parentIds is not passed on, so definitions are selected by OFF_Id and the ids list only.
    /// </summary>
    public override List<Model.Cache.ResultContainer> GetData(
        Server.Interfaces.ICache     cacheDataSource,
        int                          OFF_Id,
        List<int>                    parentIds,
        List<int>?                   ids)
    {
        return cacheDataSource.GetPaymentImports(OFF_Id, ids);
    }

    /// <summary>
    /// Each assignment compares before it writes, so reloading an unchanged model raises no
    /// notifications.
    /// </summary>
    public override void Load(Model.Cache.PaymentImport model)
    {
        OFF_Id = model.OFF_Id;

        PAI_Id          = model.Id;
        PAI_PIM_Id      = model.PAI_PIM_Id;
        PAI_PAF_Id      = model.PAI_PAF_Id;
        PAI_CUR_Id      = model.PAI_CUR_Id;
        PAI_Order = model.Order;
        PAI_Name = model.Name;
        PAI_Encoding = model.PAI_Encoding;
        PAI_TransformTemplate = model.PAI_TransformTemplate;
        PAI_RowSeparator = model.PAI_RowSeparator;
        PAI_FieldSeparator = model.PAI_FieldSeparator;
        PAI_TextQualifier = model.PAI_TextQualifier;
        PAI_DataTerminator = model.PAI_DataTerminator;
        PAI_SelectorPattern = model.PAI_SelectorPattern;
        PAI_StartDate    = model.PAI_StartDate;
        PAI_StartNumber    = model.PAI_StartNumber;
        PAI_SkipFirstRow = model.PAI_SkipFirstRow;
        PAI_Multiline    = model.PAI_Multiline;
        // The model's IsActive maps to the base Active flag.
        PAI_Active      = model.IsActive;
    }
    #endregion // Methods

}
