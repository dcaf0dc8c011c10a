/*
 * Wraps one cached order-check search setting as an observable item that other code can read but
 * not change directly. Load pulls every field from a Model.Cache.OrderCheckSettingSearch through
 * private setters, and each setter writes the new value and raises a change notification only when
 * the value really differs. GetData fetches the raw models for an office and a list of ids from
 * the cache data source, and Load then fills this item from one of them. Most properties read and
 * write the inherited _model; OSS_Id and OSS_Name instead use the base Id and Name. DisplayName
 * and DisplayCategory are computed on each read: a translation tag takes priority over the stored
 * text.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

 /// <summary>
 /// Binds the generic CacheItem base to the cache model of the same simple name, so Load and
 /// GetData work on Model.Cache.OrderCheckSettingSearch. Every OSS_ property has a public getter
 /// and a private setter, so callers outside this class can only observe values, and each change
 /// comes from Load.
 /// </summary>
 public class OrderCheckSettingSearch : CacheItem<Model.Cache.OrderCheckSettingSearch>
{
    /// <summary>
    /// OrderCheckSetting Search Instance.
    /// </summary>
    public int OSS_Id
    {
        // Unlike the properties below, this one reads the inherited Id rather than a field of
        // _model, so the item's base identity and OSS_Id are one value. Load feeds it from
        // model.Id, not from a model property named OSS_Id.
        get => Id;
        // Same setter shape as every property in the class: compare, assign, then notify using
        // this property's own name. Because the name is passed through nameof, renaming the
        // property keeps the notification name in step.
        private set
        {
            // The equality guard means that loading the same model twice raises no notifications
            // the second time. Only fields whose values changed report a change, so bound views
            // refresh just what moved.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(OSS_Id));
            }
        }
    }
    public int OSS_OCS_Id
    {
        // The getter reads straight through to _model each time, with no local copy, so it always
        // reflects the latest value written to that model object.
        get => _model.OSS_OCS_Id;
        private set
        {
            // A plain int comparison, so going from 0 to 0 raises nothing, while going from 0 to 5
            // stores 5 and raises one OSS_OCS_Id notification.
            if (_model.OSS_OCS_Id != value)
            {
                _model.OSS_OCS_Id = value;
                OnPropertyChanged(nameof(OSS_OCS_Id));
            }
        }
    }
    public int OSS_STS_Id
    {
        get => _model.OSS_STS_Id;
        private set
        {
            if (_model.OSS_STS_Id != value)
            {
                _model.OSS_STS_Id = value;
                OnPropertyChanged(nameof(OSS_STS_Id));
            }
        }
    }
    public int OSS_DCT_Id
    {
        get => _model.OSS_DCT_Id;
        private set
        {
            if (_model.OSS_DCT_Id != value)
            {
                _model.OSS_DCT_Id = value;
                OnPropertyChanged(nameof(OSS_DCT_Id));
            }
        }
    }
    public int OSS_REG_Id
    {
        get => _model.OSS_REG_Id;
        private set
        {
            if (_model.OSS_REG_Id != value)
            {
                _model.OSS_REG_Id = value;
                OnPropertyChanged(nameof(OSS_REG_Id));
            }
        }
    }
    public int OSS_PST_Id
    {
        get => _model.OSS_PST_Id;
        private set
        {
            if (_model.OSS_PST_Id != value)
            {
                _model.OSS_PST_Id = value;
                OnPropertyChanged(nameof(OSS_PST_Id));
            }
        }
    }
    public int OSS_PVT_Id
    {
        get => _model.OSS_PVT_Id;
        private set
        {
            if (_model.OSS_PVT_Id != value)
            {
                _model.OSS_PVT_Id = value;
                OnPropertyChanged(nameof(OSS_PVT_Id));
            }
        }
    }
    public int OSS_TRA_Id
    {
        get => _model.OSS_TRA_Id;
        private set
        {
            if (_model.OSS_TRA_Id != value)
            {
                _model.OSS_TRA_Id = value;
                OnPropertyChanged(nameof(OSS_TRA_Id));
            }
        }
    }
    public int OSS_CNT_Id
    {
        get => _model.OSS_CNT_Id;
        private set
        {
            if (_model.OSS_CNT_Id != value)
            {
                _model.OSS_CNT_Id = value;
                OnPropertyChanged(nameof(OSS_CNT_Id));
            }
        }
    }
    public int OSS_USR_Id
    {
        get => _model.OSS_USR_Id;
        private set
        {
            if (_model.OSS_USR_Id != value)
            {
                _model.OSS_USR_Id = value;
                OnPropertyChanged(nameof(OSS_USR_Id));
            }
        }
    }
    public int OSS_EMP_Id
    {
        get => _model.OSS_EMP_Id;
        private set
        {
            if (_model.OSS_EMP_Id != value)
            {
                _model.OSS_EMP_Id = value;
                OnPropertyChanged(nameof(OSS_EMP_Id));
            }
        }
    }
    public int OSS_VHC_Id
    {
        get => _model.OSS_VHC_Id;
        private set
        {
            if (_model.OSS_VHC_Id != value)
            {
                _model.OSS_VHC_Id = value;
                OnPropertyChanged(nameof(OSS_VHC_Id));
            }
        }
    }
    /// <summary>
    /// Kept as a field of its own, separate from OSS_VHC_Id. Load copies each one from its matching
    /// model field, so setting one never touches the other.
    /// </summary>
    public int OSS_VHC_Id_Trailer
    {
        get => _model.OSS_VHC_Id_Trailer;
        private set
        {
            if (_model.OSS_VHC_Id_Trailer != value)
            {
                _model.OSS_VHC_Id_Trailer = value;
                OnPropertyChanged(nameof(OSS_VHC_Id_Trailer));
            }
        }
    }
    public int OSS_SUP_Id
    {
        get => _model.OSS_SUP_Id;
        private set
        {
            if (_model.OSS_SUP_Id != value)
            {
                _model.OSS_SUP_Id = value;
                OnPropertyChanged(nameof(OSS_SUP_Id));
            }
        }
    }
    public int OSS_SCO_Id
    {
        get => _model.OSS_SCO_Id;
        private set
        {
            if (_model.OSS_SCO_Id != value)
            {
                _model.OSS_SCO_Id = value;
                OnPropertyChanged(nameof(OSS_SCO_Id));
            }
        }
    }
    public int OSS_CON_Id
    {
        get => _model.OSS_CON_Id;
        private set
        {
            if (_model.OSS_CON_Id != value)
            {
                _model.OSS_CON_Id = value;
                OnPropertyChanged(nameof(OSS_CON_Id));
            }
        }
    }
    public int OSS_CUS_Id
    {
        get => _model.OSS_CUS_Id;
        private set
        {
            if (_model.OSS_CUS_Id != value)
            {
                _model.OSS_CUS_Id = value;
                OnPropertyChanged(nameof(OSS_CUS_Id));
            }
        }
    }
    public int OSS_CPR_Id
    {
        get => _model.OSS_CPR_Id;
        private set
        {
            if (_model.OSS_CPR_Id != value)
            {
                _model.OSS_CPR_Id = value;
                OnPropertyChanged(nameof(OSS_CPR_Id));
            }
        }
    }
    public int OSS_STY_Id
    {
        get => _model.OSS_STY_Id;
        private set
        {
            if (_model.OSS_STY_Id != value)
            {
                _model.OSS_STY_Id = value;
                OnPropertyChanged(nameof(OSS_STY_Id));
            }
        }
    }
    public int OSS_DEO_Id
    {
        get => _model.OSS_DEO_Id;
        private set
        {
            if (_model.OSS_DEO_Id != value)
            {
                _model.OSS_DEO_Id = value;
                OnPropertyChanged(nameof(OSS_DEO_Id));
            }
        }
    }
    public int OSS_FFT_Id
    {
        get => _model.OSS_FFT_Id;
        private set
        {
            if (_model.OSS_FFT_Id != value)
            {
                _model.OSS_FFT_Id = value;
                OnPropertyChanged(nameof(OSS_FFT_Id));
            }
        }
    }
    /// <summary>
    /// Stored and notified independently of OSS_FFT_Id. Nothing in this class links the two values
    /// or checks them against each other.
    /// </summary>
    public int OSS_FFT_Id_Missing
    {
        get => _model.OSS_FFT_Id_Missing;
        private set
        {
            if (_model.OSS_FFT_Id_Missing != value)
            {
                _model.OSS_FFT_Id_Missing = value;
                OnPropertyChanged(nameof(OSS_FFT_Id_Missing));
            }
        }
    }
    /// <summary>
    /// OSS_HUB_Id_From, OSS_HUB_Id_To, OSS_HUB_Id and the later OSS_HUB_Id_Scan are four separate
    /// ints, and none of them is derived from another here.
    /// </summary>
    public int OSS_HUB_Id_From
    {
        get => _model.OSS_HUB_Id_From;
        private set
        {
            if (_model.OSS_HUB_Id_From != value)
            {
                _model.OSS_HUB_Id_From = value;
                OnPropertyChanged(nameof(OSS_HUB_Id_From));
            }
        }
    }
    public int OSS_HUB_Id_To
    {
        get => _model.OSS_HUB_Id_To;
        private set
        {
            if (_model.OSS_HUB_Id_To != value)
            {
                _model.OSS_HUB_Id_To = value;
                OnPropertyChanged(nameof(OSS_HUB_Id_To));
            }
        }
    }
    public int OSS_HUB_Id
    {
        get => _model.OSS_HUB_Id;
        private set
        {
            if (_model.OSS_HUB_Id != value)
            {
                _model.OSS_HUB_Id = value;
                OnPropertyChanged(nameof(OSS_HUB_Id));
            }
        }
    }
    /// <summary>
    /// Stored as a raw int with no range check in this class. Any integer the model carries is
    /// accepted, and its meaning is left to the code that reads it.
    /// </summary>
    public int OSS_DateMode
    {
        get => _model.OSS_DateMode;
        private set
        {
            if (_model.OSS_DateMode != value)
            {
                _model.OSS_DateMode = value;
                OnPropertyChanged(nameof(OSS_DateMode));
            }
        }
    }
    /// <summary>
    /// Like OSS_DateMode, this is an unchecked int, so whatever value the model holds is copied
    /// across unchanged.
    /// </summary>
    public int OSS_PeriodOption
    {
        get => _model.OSS_PeriodOption;
        private set
        {
            if (_model.OSS_PeriodOption != value)
            {
                _model.OSS_PeriodOption = value;
                OnPropertyChanged(nameof(OSS_PeriodOption));
            }
        }
    }
    /// <summary>
    /// Nullable, so null is a value this property can hold and compare in its own right. Null to
    /// null is equal and raises nothing, while null to 0 counts as a change and notifies.
    /// </summary>
    public decimal? OSS_MinimumPrice
    {
        get => _model.OSS_MinimumPrice;
        private set
        {
            // Decimal equality ignores scale, so an old value of 10.00 compared with a new 10.0
            // counts as equal. In that case no assignment happens, and the stored value stays
            // 10.00.
            if (_model.OSS_MinimumPrice != value)
            {
                _model.OSS_MinimumPrice = value;
                OnPropertyChanged(nameof(OSS_MinimumPrice));
            }
        }
    }
    /// <summary>
    /// No check here that this is at least OSS_MinimumPrice. Both bounds are copied as given, and
    /// either one may be null on its own.
    /// </summary>
    public decimal? OSS_MaximumPrice
    {
        get => _model.OSS_MaximumPrice;
        private set
        {
            if (_model.OSS_MaximumPrice != value)
            {
                _model.OSS_MaximumPrice = value;
                OnPropertyChanged(nameof(OSS_MaximumPrice));
            }
        }
    }
    /// <summary>
    /// Backed by the inherited Name rather than _model, so the base item's name and OSS_Name are
    /// one value. DisplayName falls back to it when no name tag is set.
    /// </summary>
    public string OSS_Name
    {
        get => Name;
        private set
        {
            // String != compares values with ordinal rules, so replacing "Abc" with "abc"
            // notifies, and so does replacing null with an empty string.
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged(nameof(OSS_Name));
            }
        }
    }
    /// <summary>
    /// DisplayName reads this tag on every access. The setter raises only OSS_NameTag, so a
    /// listener bound to DisplayName gets no event from this setter.
    /// </summary>
    public string OSS_NameTag
    {
        get => _model.OSS_NameTag;
        private set
        {
            if (_model.OSS_NameTag != value)
            {
                _model.OSS_NameTag = value;
                OnPropertyChanged(nameof(OSS_NameTag));
            }
        }
    }
    /// <summary>
    /// Fallback text for DisplayCategory, used whenever OSS_CategoryTag is null or empty.
    /// </summary>
    public string OSS_Category
    {
        get => _model.OSS_Category;
        private set
        {
            if (_model.OSS_Category != value)
            {
                _model.OSS_Category = value;
                OnPropertyChanged(nameof(OSS_Category));
            }
        }
    }
    /// <summary>
    /// Takes priority over OSS_Category in DisplayCategory whenever it is non-empty. Its setter
    /// notifies only under its own name.
    /// </summary>
    public string OSS_CategoryTag
    {
        get => _model.OSS_CategoryTag;
        private set
        {
            if (_model.OSS_CategoryTag != value)
            {
                _model.OSS_CategoryTag = value;
                OnPropertyChanged(nameof(OSS_CategoryTag));
            }
        }
    }
    /// <summary>
    /// From here on, the string criteria all follow the same rule: null and empty are distinct
    /// values, and moving from one to the other raises a notification.
    /// </summary>
    public string OSS_OrderNumber
    {
        get => _model.OSS_OrderNumber;
        private set
        {
            if (_model.OSS_OrderNumber != value)
            {
                _model.OSS_OrderNumber = value;
                OnPropertyChanged(nameof(OSS_OrderNumber));
            }
        }
    }
    public string OSS_CustomerCode
    {
        get => _model.OSS_CustomerCode;
        private set
        {
            if (_model.OSS_CustomerCode != value)
            {
                _model.OSS_CustomerCode = value;
                OnPropertyChanged(nameof(OSS_CustomerCode));
            }
        }
    }
    public string OSS_CustomerName
    {
        get => _model.OSS_CustomerName;
        private set
        {
            if (_model.OSS_CustomerName != value)
            {
                _model.OSS_CustomerName = value;
                OnPropertyChanged(nameof(OSS_CustomerName));
            }
        }
    }
    public string OSS_CustomerPhone
    {
        get => _model.OSS_CustomerPhone;
        private set
        {
            if (_model.OSS_CustomerPhone != value)
            {
                _model.OSS_CustomerPhone = value;
                OnPropertyChanged(nameof(OSS_CustomerPhone));
            }
        }
    }
    public string OSS_CustomerReference
    {
        get => _model.OSS_CustomerReference;
        private set
        {
            if (_model.OSS_CustomerReference != value)
            {
                _model.OSS_CustomerReference = value;
                OnPropertyChanged(nameof(OSS_CustomerReference));
            }
        }
    }
    public string OSS_FreightBillNumber
    {
        get => _model.OSS_FreightBillNumber;
        private set
        {
            if (_model.OSS_FreightBillNumber != value)
            {
                _model.OSS_FreightBillNumber = value;
                OnPropertyChanged(nameof(OSS_FreightBillNumber));
            }
        }
    }
    public string OSS_PackageId
    {
        get => _model.OSS_PackageId;
        private set
        {
            if (_model.OSS_PackageId != value)
            {
                _model.OSS_PackageId = value;
                OnPropertyChanged(nameof(OSS_PackageId));
            }
        }
    }
    public string OSS_SenderReference
    {
        get => _model.OSS_SenderReference;
        private set
        {
            if (_model.OSS_SenderReference != value)
            {
                _model.OSS_SenderReference = value;
                OnPropertyChanged(nameof(OSS_SenderReference));
            }
        }
    }
    public string OSS_ReceiverReference
    {
        get => _model.OSS_ReceiverReference;
        private set
        {
            if (_model.OSS_ReceiverReference != value)
            {
                _model.OSS_ReceiverReference = value;
                OnPropertyChanged(nameof(OSS_ReceiverReference));
            }
        }
    }
    public string OSS_ProjectNumber
    {
        get => _model.OSS_ProjectNumber;
        private set
        {
            if (_model.OSS_ProjectNumber != value)
            {
                _model.OSS_ProjectNumber = value;
                OnPropertyChanged(nameof(OSS_ProjectNumber));
            }
        }
    }
    public string OSS_PriceItemCode
    {
        get => _model.OSS_PriceItemCode;
        private set
        {
            if (_model.OSS_PriceItemCode != value)
            {
                _model.OSS_PriceItemCode = value;
                OnPropertyChanged(nameof(OSS_PriceItemCode));
            }
        }
    }
    public string OSS_Sender
    {
        get => _model.OSS_Sender;
        private set
        {
            if (_model.OSS_Sender != value)
            {
                _model.OSS_Sender = value;
                OnPropertyChanged(nameof(OSS_Sender));
            }
        }
    }
    public string OSS_CityFrom
    {
        get => _model.OSS_CityFrom;
        private set
        {
            if (_model.OSS_CityFrom != value)
            {
                _model.OSS_CityFrom = value;
                OnPropertyChanged(nameof(OSS_CityFrom));
            }
        }
    }
    public string OSS_Receiver
    {
        get => _model.OSS_Receiver;
        private set
        {
            if (_model.OSS_Receiver != value)
            {
                _model.OSS_Receiver = value;
                OnPropertyChanged(nameof(OSS_Receiver));
            }
        }
    }
    public string OSS_CityTo
    {
        get => _model.OSS_CityTo;
        private set
        {
            if (_model.OSS_CityTo != value)
            {
                _model.OSS_CityTo = value;
                OnPropertyChanged(nameof(OSS_CityTo));
            }
        }
    }
    /// <summary>
    /// The five ExtraId properties are separate strings, each copied from the model field with the
    /// same number.
    /// </summary>
    public string OSS_ExtraId1
    {
        get => _model.OSS_ExtraId1;
        private set
        {
            if (_model.OSS_ExtraId1 != value)
            {
                _model.OSS_ExtraId1 = value;
                OnPropertyChanged(nameof(OSS_ExtraId1));
            }
        }
    }
    public string OSS_ExtraId2
    {
        get => _model.OSS_ExtraId2;
        private set
        {
            if (_model.OSS_ExtraId2 != value)
            {
                _model.OSS_ExtraId2 = value;
                OnPropertyChanged(nameof(OSS_ExtraId2));
            }
        }
    }
    public string OSS_ExtraId3
    {
        get => _model.OSS_ExtraId3;
        private set
        {
            if (_model.OSS_ExtraId3 != value)
            {
                _model.OSS_ExtraId3 = value;
                OnPropertyChanged(nameof(OSS_ExtraId3));
            }
        }
    }
    public string OSS_ExtraId4
    {
        get => _model.OSS_ExtraId4;
        private set
        {
            if (_model.OSS_ExtraId4 != value)
            {
                _model.OSS_ExtraId4 = value;
                OnPropertyChanged(nameof(OSS_ExtraId4));
            }
        }
    }
    public string OSS_ExtraId5
    {
        get => _model.OSS_ExtraId5;
        private set
        {
            if (_model.OSS_ExtraId5 != value)
            {
                _model.OSS_ExtraId5 = value;
                OnPropertyChanged(nameof(OSS_ExtraId5));
            }
        }
    }
    public string OSS_ExternalCreditNumber
    {
        get => _model.OSS_ExternalCreditNumber;
        private set
        {
            if (_model.OSS_ExternalCreditNumber != value)
            {
                _model.OSS_ExternalCreditNumber = value;
                OnPropertyChanged(nameof(OSS_ExternalCreditNumber));
            }
        }
    }
    /// <summary>
    /// NodaTime LocalDate is a value type, so the nullable comparison here compares calendar dates,
    /// not references. The same date loaded again raises nothing.
    /// </summary>
    public NodaTime.LocalDate? OSS_ExternalCreditDate
    {
        get => _model.OSS_ExternalCreditDate;
        private set
        {
            if (_model.OSS_ExternalCreditDate != value)
            {
                _model.OSS_ExternalCreditDate = value;
                OnPropertyChanged(nameof(OSS_ExternalCreditDate));
            }
        }
    }
    public string OSS_InvoiceNumber
    {
        get => _model.OSS_InvoiceNumber;
        private set
        {
            if (_model.OSS_InvoiceNumber != value)
            {
                _model.OSS_InvoiceNumber = value;
                OnPropertyChanged(nameof(OSS_InvoiceNumber));
            }
        }
    }
    public string OSS_ExternalPriceItemId
    {
        get => _model.OSS_ExternalPriceItemId;
        private set
        {
            if (_model.OSS_ExternalPriceItemId != value)
            {
                _model.OSS_ExternalPriceItemId = value;
                OnPropertyChanged(nameof(OSS_ExternalPriceItemId));
            }
        }
    }
    /// <summary>
    /// A three-state flag. Any move among null, true and false is treated as a change, for example
    /// null to false notifies.
    /// </summary>
    public bool? OSS_ExternalCreditDone
    {
        get => _model.OSS_ExternalCreditDone;
        private set
        {
            if (_model.OSS_ExternalCreditDone != value)
            {
                _model.OSS_ExternalCreditDone = value;
                OnPropertyChanged(nameof(OSS_ExternalCreditDone));
            }
        }
    }
    /// <summary>
    /// The plain bool flags below are not nullable, so each one is always either true or false,
    /// never unset.
    /// </summary>
    public bool OSS_Invoiced
    {
        get => _model.OSS_Invoiced;
        private set
        {
            if (_model.OSS_Invoiced != value)
            {
                _model.OSS_Invoiced = value;
                OnPropertyChanged(nameof(OSS_Invoiced));
            }
        }
    }
    public bool OSS_ReadyForInvoicing
    {
        get => _model.OSS_ReadyForInvoicing;
        private set
        {
            if (_model.OSS_ReadyForInvoicing != value)
            {
                _model.OSS_ReadyForInvoicing = value;
                OnPropertyChanged(nameof(OSS_ReadyForInvoicing));
            }
        }
    }
    /// <summary>
    /// Stored separately from OSS_ReadyForInvoicing. This class does not keep the two exclusive, so
    /// any combination the model carries is copied as is.
    /// </summary>
    public bool OSS_NotReadyForInvoicing
    {
        get => _model.OSS_NotReadyForInvoicing;
        private set
        {
            if (_model.OSS_NotReadyForInvoicing != value)
            {
                _model.OSS_NotReadyForInvoicing = value;
                OnPropertyChanged(nameof(OSS_NotReadyForInvoicing));
            }
        }
    }
    public bool OSS_NotToBeInvoiced
    {
        get => _model.OSS_NotToBeInvoiced;
        private set
        {
            if (_model.OSS_NotToBeInvoiced != value)
            {
                _model.OSS_NotToBeInvoiced = value;
                OnPropertyChanged(nameof(OSS_NotToBeInvoiced));
            }
        }
    }
    public bool OSS_Credited
    {
        get => _model.OSS_Credited;
        private set
        {
            if (_model.OSS_Credited != value)
            {
                _model.OSS_Credited = value;
                OnPropertyChanged(nameof(OSS_Credited));
            }
        }
    }
    public bool OSS_ReadyForCrediting
    {
        get => _model.OSS_ReadyForCrediting;
        private set
        {
            if (_model.OSS_ReadyForCrediting != value)
            {
                _model.OSS_ReadyForCrediting = value;
                OnPropertyChanged(nameof(OSS_ReadyForCrediting));
            }
        }
    }
    /// <summary>
    /// Pairs with OSS_ReadyForCrediting in the same way as the invoicing flags: two independent
    /// stored bools with no rule between them here.
    /// </summary>
    public bool OSS_NotReadyForCrediting
    {
        get => _model.OSS_NotReadyForCrediting;
        private set
        {
            if (_model.OSS_NotReadyForCrediting != value)
            {
                _model.OSS_NotReadyForCrediting = value;
                OnPropertyChanged(nameof(OSS_NotReadyForCrediting));
            }
        }
    }
    public bool OSS_NotToBeCredited
    {
        get => _model.OSS_NotToBeCredited;
        private set
        {
            if (_model.OSS_NotToBeCredited != value)
            {
                _model.OSS_NotToBeCredited = value;
                OnPropertyChanged(nameof(OSS_NotToBeCredited));
            }
        }
    }
    /// <summary>
    /// Nullable like OSS_ExternalCreditDone, so null is kept separate from false and survives Load
    /// unchanged.
    /// </summary>
    public bool? OSS_CreditingOnly
    {
        get => _model.OSS_CreditingOnly;
        private set
        {
            if (_model.OSS_CreditingOnly != value)
            {
                _model.OSS_CreditingOnly = value;
                OnPropertyChanged(nameof(OSS_CreditingOnly));
            }
        }
    }
    public bool OSS_NotValidated
    {
        get => _model.OSS_NotValidated;
        private set
        {
            if (_model.OSS_NotValidated != value)
            {
                _model.OSS_NotValidated = value;
                OnPropertyChanged(nameof(OSS_NotValidated));
            }
        }
    }
    public bool OSS_ContractorInvoiceDone
    {
        get => _model.OSS_ContractorInvoiceDone;
        private set
        {
            if (_model.OSS_ContractorInvoiceDone != value)
            {
                _model.OSS_ContractorInvoiceDone = value;
                OnPropertyChanged(nameof(OSS_ContractorInvoiceDone));
            }
        }
    }
    /// <summary>
    /// Stored alongside OSS_STS_Id with no link between them. Setting one never changes the other
    /// in this class.
    /// </summary>
    public bool OSS_STS_All
    {
        get => _model.OSS_STS_All;
        private set
        {
            if (_model.OSS_STS_All != value)
            {
                _model.OSS_STS_All = value;
                OnPropertyChanged(nameof(OSS_STS_All));
            }
        }
    }
    /// <summary>
    /// The _None flags are separate bools next to their matching _Id fields. Both are copied
    /// independently, and this class does not reconcile them.
    /// </summary>
    public bool OSS_REG_None
    {
        get => _model.OSS_REG_None;
        private set
        {
            if (_model.OSS_REG_None != value)
            {
                _model.OSS_REG_None = value;
                OnPropertyChanged(nameof(OSS_REG_None));
            }
        }
    }
    public bool OSS_TRA_None
    {
        get => _model.OSS_TRA_None;
        private set
        {
            if (_model.OSS_TRA_None != value)
            {
                _model.OSS_TRA_None = value;
                OnPropertyChanged(nameof(OSS_TRA_None));
            }
        }
    }
    public bool OSS_CNT_None
    {
        get => _model.OSS_CNT_None;
        private set
        {
            if (_model.OSS_CNT_None != value)
            {
                _model.OSS_CNT_None = value;
                OnPropertyChanged(nameof(OSS_CNT_None));
            }
        }
    }
    public bool OSS_CPR_None
    {
        get => _model.OSS_CPR_None;
        private set
        {
            if (_model.OSS_CPR_None != value)
            {
                _model.OSS_CPR_None = value;
                OnPropertyChanged(nameof(OSS_CPR_None));
            }
        }
    }
    public bool OSS_DEO_None
    {
        get => _model.OSS_DEO_None;
        private set
        {
            if (_model.OSS_DEO_None != value)
            {
                _model.OSS_DEO_None = value;
                OnPropertyChanged(nameof(OSS_DEO_None));
            }
        }
    }
    /// <summary>
    /// From here to the Show flags, the plain bool criteria follow the same compare-then-notify
    /// pattern with no derived values.
    /// </summary>
    public bool OSS_Dispatched
    {
        get => _model.OSS_Dispatched;
        private set
        {
            if (_model.OSS_Dispatched != value)
            {
                _model.OSS_Dispatched = value;
                OnPropertyChanged(nameof(OSS_Dispatched));
            }
        }
    }
    public bool OSS_TimeFailureOnly
    {
        get => _model.OSS_TimeFailureOnly;
        private set
        {
            if (_model.OSS_TimeFailureOnly != value)
            {
                _model.OSS_TimeFailureOnly = value;
                OnPropertyChanged(nameof(OSS_TimeFailureOnly));
            }
        }
    }
    public bool OSS_ScheduledTemplate
    {
        get => _model.OSS_ScheduledTemplate;
        private set
        {
            if (_model.OSS_ScheduledTemplate != value)
            {
                _model.OSS_ScheduledTemplate = value;
                OnPropertyChanged(nameof(OSS_ScheduledTemplate));
            }
        }
    }
    public bool OSS_BuiltInOrderPageSearch
    {
        get => _model.OSS_BuiltInOrderPageSearch;
        private set
        {
            if (_model.OSS_BuiltInOrderPageSearch != value)
            {
                _model.OSS_BuiltInOrderPageSearch = value;
                OnPropertyChanged(nameof(OSS_BuiltInOrderPageSearch));
            }
        }
    }
    /// <summary>
    /// The two Show flags are ordinary stored bools. This class does not use them to compute any
    /// other property.
    /// </summary>
    public bool OSS_Show_Customer
    {
        get => _model.OSS_Show_Customer;
        private set
        {
            if (_model.OSS_Show_Customer != value)
            {
                _model.OSS_Show_Customer = value;
                OnPropertyChanged(nameof(OSS_Show_Customer));
            }
        }
    }
    public bool OSS_Show_CustomerReference
    {
        get => _model.OSS_Show_CustomerReference;
        private set
        {
            if (_model.OSS_Show_CustomerReference != value)
            {
                _model.OSS_Show_CustomerReference = value;
                OnPropertyChanged(nameof(OSS_Show_CustomerReference));
            }
        }
    }
    /// <summary>
    /// A later block of int references, copied by Load after the Show flags. Each is independent
    /// and has no range check.
    /// </summary>
    public int OSS_DAT_Id
    {
        get => _model.OSS_DAT_Id;
        private set
        {
            if (_model.OSS_DAT_Id != value)
            {
                _model.OSS_DAT_Id = value;
                OnPropertyChanged(nameof(OSS_DAT_Id));
            }
        }
    }
    public int OSS_DAE_Id
    {
        get => _model.OSS_DAE_Id;
        private set
        {
            if (_model.OSS_DAE_Id != value)
            {
                _model.OSS_DAE_Id = value;
                OnPropertyChanged(nameof(OSS_DAE_Id));
            }
        }
    }
    public int OSS_DAR_Id
    {
        get => _model.OSS_DAR_Id;
        private set
        {
            if (_model.OSS_DAR_Id != value)
            {
                _model.OSS_DAR_Id = value;
                OnPropertyChanged(nameof(OSS_DAR_Id));
            }
        }
    }
    public int OSS_APA_Id
    {
        get => _model.OSS_APA_Id;
        private set
        {
            if (_model.OSS_APA_Id != value)
            {
                _model.OSS_APA_Id = value;
                OnPropertyChanged(nameof(OSS_APA_Id));
            }
        }
    }
    public int OSS_PSY_Id
    {
        get => _model.OSS_PSY_Id;
        private set
        {
            if (_model.OSS_PSY_Id != value)
            {
                _model.OSS_PSY_Id = value;
                OnPropertyChanged(nameof(OSS_PSY_Id));
            }
        }
    }
    public int OSS_HUB_Id_Scan
    {
        get => _model.OSS_HUB_Id_Scan;
        private set
        {
            if (_model.OSS_HUB_Id_Scan != value)
            {
                _model.OSS_HUB_Id_Scan = value;
                OnPropertyChanged(nameof(OSS_HUB_Id_Scan));
            }
        }
    }
    /// <summary>
    /// A free-text string criterion, compared ordinally like the other strings, so case or
    /// whitespace differences count as changes.
    /// </summary>
    public string OSS_ScanComment
    {
        get => _model.OSS_ScanComment;
        private set
        {
            if (_model.OSS_ScanComment != value)
            {
                _model.OSS_ScanComment = value;
                OnPropertyChanged(nameof(OSS_ScanComment));
            }
        }
    }
    /// <summary>
    /// Earliest and latest scan dates are stored independently. No check here that the earliest
    /// date comes before the latest, and either one may be null.
    /// </summary>
    public NodaTime.LocalDate? OSS_ScanDateEarliest
    {
        get => _model.OSS_ScanDateEarliest;
        private set
        {
            if (_model.OSS_ScanDateEarliest != value)
            {
                _model.OSS_ScanDateEarliest = value;
                OnPropertyChanged(nameof(OSS_ScanDateEarliest));
            }
        }
    }
    public NodaTime.LocalDate? OSS_ScanDateLatest
    {
        get => _model.OSS_ScanDateLatest;
        private set
        {
            if (_model.OSS_ScanDateLatest != value)
            {
                _model.OSS_ScanDateLatest = value;
                OnPropertyChanged(nameof(OSS_ScanDateLatest));
            }
        }
    }
    /// <summary>
    /// Gets the display name. DB can return null, should not happen.
    /// </summary>
    /// <value>
    /// The display name.
    /// </value>
    public string DisplayName
    {
        // Computed on each read with no caching, so it always reflects the current tag and name.
        get
        {
            // A null or empty tag falls back to the
            // stored name, and any other tag is resolved through TerminologyProvider.
            if (!string.IsNullOrEmpty(OSS_NameTag))
            {
                // Only null and "" skip this branch. A tag made of a single space is not empty, so
                // it still goes to TerminologyProvider rather than falling back to OSS_Name.
                return TerminologyProvider.GetTerminology(OSS_NameTag);
            }

            // Reached only when no tag is set. It returns the base Name, which is null if the
            // model's Name was null.
            return OSS_Name;
        }
    }
    /// <summary>
    /// Gets the display category. DB can return null, should not happen.
    /// </summary>
    /// <value>
    /// The display category.
    /// </value>
    public string DisplayCategory
    {
        // Recomputed on every access, exactly like DisplayName.
        get
        {
            // Same rule as DisplayName. A null or empty OSS_CategoryTag
            // yields the stored OSS_Category.
            if (!string.IsNullOrEmpty(OSS_CategoryTag))
            {
                // As with the name tag, a tag holding only whitespace is still non-empty and is
                // looked up, not skipped.
                return TerminologyProvider.GetTerminology(OSS_CategoryTag);
            }

            // Returns the stored category text as it is, which may be null.
            return OSS_Category;
        }
    }
    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <param name="cacheDataSource">The cache data source.</param>
    /// <param name="OFF_Id">The off identifier.</param>
    /// <param name="parentIds">The parent identifiers.</param>
    /// <param name="ids">The identifiers.</param>
    /// <returns></returns>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds
        , List<int> ids)
    {
        // Passes the office id and the requested ids straight to the cache data source and returns
        // its result list unchanged. Building items from that list happens outside this method,
        // through Load.
        return cacheDataSource.GetOrderCheckSettingSearches(OFF_Id, ids);
    }
    /// <summary>
    /// Loads the specified model.
    /// </summary>
    /// <param name="model">The model.</param>
    public override void Load(Model.Cache.OrderCheckSettingSearch model)
    {
        // Sets the inherited office id directly, before any OSS_ property, so the office is
        // already set when the first property notification goes out.
        OFF_Id = model.OFF_Id;
    
        // Reads model.Id, the base identity of the model, and routes it through OSS_Id's setter so
        // the inherited Id is updated and notified only if it differs.
        OSS_Id = model.Id;
        // Each later line goes through a private setter, so only fields whose values changed raise
        // notifications. They fire one by one, in the order of these assignments.
        OSS_OCS_Id = model.OSS_OCS_Id;
        OSS_STS_Id = model.OSS_STS_Id;
        OSS_DCT_Id = model.OSS_DCT_Id;
        OSS_REG_Id = model.OSS_REG_Id;
        OSS_PST_Id = model.OSS_PST_Id;
        OSS_PVT_Id = model.OSS_PVT_Id;
        OSS_TRA_Id = model.OSS_TRA_Id;
        OSS_CNT_Id = model.OSS_CNT_Id;
        OSS_USR_Id = model.OSS_USR_Id;
        OSS_EMP_Id = model.OSS_EMP_Id;
        OSS_VHC_Id = model.OSS_VHC_Id;
        OSS_VHC_Id_Trailer = model.OSS_VHC_Id_Trailer;
        OSS_SUP_Id = model.OSS_SUP_Id;
        OSS_SCO_Id = model.OSS_SCO_Id;
        OSS_CON_Id = model.OSS_CON_Id;
        OSS_CUS_Id = model.OSS_CUS_Id;
        OSS_CPR_Id = model.OSS_CPR_Id;
        OSS_STY_Id = model.OSS_STY_Id;
        OSS_DEO_Id = model.OSS_DEO_Id;
        OSS_FFT_Id = model.OSS_FFT_Id;
        OSS_FFT_Id_Missing = model.OSS_FFT_Id_Missing;
        OSS_HUB_Id_From = model.OSS_HUB_Id_From;
        OSS_HUB_Id_To = model.OSS_HUB_Id_To;
        OSS_HUB_Id = model.OSS_HUB_Id;
        OSS_DateMode = model.OSS_DateMode;
        OSS_PeriodOption = model.OSS_PeriodOption;
        OSS_MinimumPrice = model.OSS_MinimumPrice;
        OSS_MaximumPrice = model.OSS_MaximumPrice;
        // Reads model.Name, not an OSS_-prefixed field, to match OSS_Name being backed by the
        // inherited Name.
        OSS_Name = model.Name;
        // The tag is copied after the name, so by the time OSS_NameTag notifies, both inputs to
        // DisplayName already hold their new values.
        OSS_NameTag = model.OSS_NameTag;
        OSS_Category = model.OSS_Category;
        // Category and its tag are copied together, and the tag comes second, the same order as
        // the name pair.
        OSS_CategoryTag = model.OSS_CategoryTag;
        OSS_OrderNumber = model.OSS_OrderNumber;
        OSS_CustomerCode = model.OSS_CustomerCode;
        OSS_CustomerName = model.OSS_CustomerName;
        OSS_CustomerPhone = model.OSS_CustomerPhone;
        OSS_CustomerReference = model.OSS_CustomerReference;
        OSS_FreightBillNumber = model.OSS_FreightBillNumber;
        OSS_PackageId = model.OSS_PackageId;
        OSS_SenderReference = model.OSS_SenderReference;
        OSS_ReceiverReference = model.OSS_ReceiverReference;
        OSS_ProjectNumber = model.OSS_ProjectNumber;
        OSS_PriceItemCode = model.OSS_PriceItemCode;
        OSS_Sender = model.OSS_Sender;
        OSS_CityFrom = model.OSS_CityFrom;
        OSS_Receiver = model.OSS_Receiver;
        OSS_CityTo = model.OSS_CityTo;
        OSS_ExtraId1 = model.OSS_ExtraId1;
        OSS_ExtraId2 = model.OSS_ExtraId2;
        OSS_ExtraId3 = model.OSS_ExtraId3;
        OSS_ExtraId4 = model.OSS_ExtraId4;
        OSS_ExtraId5 = model.OSS_ExtraId5;
        OSS_ExternalCreditNumber = model.OSS_ExternalCreditNumber;
        // Copied with the nullable date rule, so null replaces an existing date and raises a
        // notification.
        OSS_ExternalCreditDate = model.OSS_ExternalCreditDate;
        OSS_InvoiceNumber = model.OSS_InvoiceNumber;
        OSS_ExternalPriceItemId = model.OSS_ExternalPriceItemId;
        // A null in the model stays null here. It is not turned into false.
        OSS_ExternalCreditDone = model.OSS_ExternalCreditDone;
        OSS_Invoiced = model.OSS_Invoiced;
        OSS_ReadyForInvoicing = model.OSS_ReadyForInvoicing;
        OSS_NotReadyForInvoicing = model.OSS_NotReadyForInvoicing;
        OSS_NotToBeInvoiced = model.OSS_NotToBeInvoiced;
        OSS_Credited = model.OSS_Credited;
        OSS_ReadyForCrediting = model.OSS_ReadyForCrediting;
        OSS_NotReadyForCrediting = model.OSS_NotReadyForCrediting;
        OSS_NotToBeCredited = model.OSS_NotToBeCredited;
        OSS_CreditingOnly = model.OSS_CreditingOnly;
        OSS_NotValidated = model.OSS_NotValidated;
        OSS_ContractorInvoiceDone = model.OSS_ContractorInvoiceDone;
        // The _All and _None flags are copied after the status and invoicing flags. No later line
        // here reads or adjusts them.
        OSS_STS_All = model.OSS_STS_All;
        OSS_REG_None = model.OSS_REG_None;
        OSS_TRA_None = model.OSS_TRA_None;
        OSS_CNT_None = model.OSS_CNT_None;
        OSS_CPR_None = model.OSS_CPR_None;
        OSS_DEO_None = model.OSS_DEO_None;
        OSS_Dispatched = model.OSS_Dispatched;
        OSS_TimeFailureOnly = model.OSS_TimeFailureOnly;
        OSS_ScheduledTemplate = model.OSS_ScheduledTemplate;
        OSS_BuiltInOrderPageSearch = model.OSS_BuiltInOrderPageSearch;
        OSS_Show_Customer = model.OSS_Show_Customer;
        OSS_Show_CustomerReference = model.OSS_Show_CustomerReference;
        // The later int references are copied last, along with the scan fields, following their
        // declaration order.
        OSS_DAT_Id = model.OSS_DAT_Id;
        OSS_DAE_Id = model.OSS_DAE_Id;
        OSS_DAR_Id = model.OSS_DAR_Id;
        OSS_APA_Id = model.OSS_APA_Id;
        OSS_PSY_Id = model.OSS_PSY_Id;
        OSS_HUB_Id_Scan = model.OSS_HUB_Id_Scan;
        OSS_ScanComment = model.OSS_ScanComment;
        OSS_ScanDateEarliest = model.OSS_ScanDateEarliest;
        // The last assignment. Once Load returns, every OSS_ property reflects the given model,
        // and notifications have been raised only for fields that changed.
        OSS_ScanDateLatest = model.OSS_ScanDateLatest;
    }
}
