/*
 * Wraps one cached subcontractor record as an item that raises change notifications, and looks up
 * the cache entries it links to. GetData fetches raw records for an office and a set of ids from a
 * data source. Load then copies one record into the item, one property at a time. Each property
 * setter writes only when the new value differs, and then raises OnPropertyChanged under the
 * property's own name, so reloading a record notifies only for the fields that changed. Five
 * values live in base-class members (Id, Order, Code, Name, Active) and the rest live on _model,
 * while the linked items are read from the injected cache on each access, keyed by OFF_Id and the
 * stored foreign-key ids.
 */
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Most setters are private, so outside code normally changes the item by calling Load with a fresh
/// record. Only SCO_FUE_Id and the three nullable emission and consumption values have public
/// setters and can be changed directly.
/// </summary>
public class Subcontractor : CacheItem<Model.Cache.Subcontractor>
{
    /// <summary>
    /// Set once by the constructor and used only by the linked-item properties. GetData does not
    /// touch it and reads from the data source passed to it instead.
    /// </summary>
    protected readonly ICache _cache;

    /// <summary>
    /// Exposes the base-class Id rather than a field on _model, and Load fills it from model.Id.
    /// The notification is raised under the name SCO_Id, not Id.
    /// </summary>
    public int SCO_Id
    {
        get => Id;
        // Private, so within this class Id changes only through Load.
        private set
        {
            // Every setter in this class uses the same change check. Assigning a value equal to
            // the current one is a no-op, so assigning the same value twice raises at most one
            // notification.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged(nameof(SCO_Id));
            }
        }
    }

    /// <summary>
    /// Foreign-key id that Country below uses for its lookup. This setter announces only
    /// SCO_COU_Id, so anything bound to Country gets no notification from it.
    /// </summary>
    public int SCO_COU_Id
    {
        get => _model.SCO_COU_Id;
        private set
        {
            if (_model.SCO_COU_Id != value)
            {
                _model.SCO_COU_Id = value;
                OnPropertyChanged(nameof(SCO_COU_Id));
            }
        }
    }

    public int SCO_IPC_Id
    {
        get => _model.SCO_IPC_Id;
        private set
        {
            if (_model.SCO_IPC_Id != value)
            {
                _model.SCO_IPC_Id = value;
                OnPropertyChanged(nameof(SCO_IPC_Id));
            }
        }
    }

    public int SCO_RPA_Id
    {
        get => _model.SCO_RPA_Id;
        private set
        {
            if (_model.SCO_RPA_Id != value)
            {
                _model.SCO_RPA_Id = value;
                OnPropertyChanged(nameof(SCO_RPA_Id));
            }
        }
    }

    /// <summary>
    /// ResourcePriceSetting reads zero here as no linked setting and returns null without querying
    /// the cache.
    /// </summary>
    public int SCO_RPS_Id
    {
        get => _model.SCO_RPS_Id;
        private set
        {
            if (_model.SCO_RPS_Id != value)
            {
                _model.SCO_RPS_Id = value;
                OnPropertyChanged(nameof(SCO_RPS_Id));
            }
        }
    }

    public int SCO_SII_Id
    {
        get => _model.SCO_SII_Id;
        private set
        {
            if (_model.SCO_SII_Id != value)
            {
                _model.SCO_SII_Id = value;
                OnPropertyChanged(nameof(SCO_SII_Id));
            }
        }
    }

    public int SCO_FEG_Id
    {
        get => _model.SCO_FEG_Id;
        private set
        {
            if (_model.SCO_FEG_Id != value)
            {
                _model.SCO_FEG_Id = value;
                OnPropertyChanged(nameof(SCO_FEG_Id));
            }
        }
    }

    public int SCO_CEG_Id
    {
        get => _model.SCO_CEG_Id;
        private set
        {
            if (_model.SCO_CEG_Id != value)
            {
                _model.SCO_CEG_Id = value;
                OnPropertyChanged(nameof(SCO_CEG_Id));
            }
        }
    }

    public int SCO_IOS_Id
    {
        get => _model.SCO_IOS_Id;
        private set
        {
            if (_model.SCO_IOS_Id != value)
            {
                _model.SCO_IOS_Id = value;
                OnPropertyChanged(nameof(SCO_IOS_Id));
            }
        }
    }

    public int SCO_CUS_Id
    {
        get => _model.SCO_CUS_Id;
        private set
        {
            if (_model.SCO_CUS_Id != value)
            {
                _model.SCO_CUS_Id = value;
                OnPropertyChanged(nameof(SCO_CUS_Id));
            }
        }
    }

    public int SCO_REP_Id_SupplierBill
    {
        get => _model.SCO_REP_Id_SupplierBill;
        private set
        {
            if (_model.SCO_REP_Id_SupplierBill != value)
            {
                _model.SCO_REP_Id_SupplierBill = value;
                OnPropertyChanged(nameof(SCO_REP_Id_SupplierBill));
            }
        }
    }

    public int SCO_CUR_Id
    {
        get => _model.SCO_CUR_Id;
        private set
        {
            if (_model.SCO_CUR_Id != value)
            {
                _model.SCO_CUR_Id = value;
                OnPropertyChanged(nameof(SCO_CUR_Id));
            }
        }
    }

    /// <summary>
    /// This setter is public, unlike most ids here, so callers can change the fuel without
    /// reloading the record. Fuel below is not stored, so its next read reflects the new id.
    /// </summary>
    public int SCO_FUE_Id
    {
        get => _model.SCO_FUE_Id;
        set
        {
            if (_model.SCO_FUE_Id != value)
            {
                _model.SCO_FUE_Id = value;
                OnPropertyChanged(nameof(SCO_FUE_Id));
            }
        }
    }

    /// <summary>
    /// Resolved from _cache on every access using the current OFF_Id and SCO_FUE_Id. Unlike
    /// ResourcePriceSetting there is no zero guard here, so an id of 0 is passed to the lookup as
    /// it is.
    /// </summary>
    public Fuel Fuel => _cache.Fuels.GetSingle(OFF_Id, SCO_FUE_Id, true);

    /// <summary>
    /// The boolean flags are copied straight from the record. None of them drives a linked lookup
    /// in this class.
    /// </summary>
    public bool SCO_SendsInvoice
    {
        get => _model.SCO_SendsInvoice;
        private set
        {
            if (_model.SCO_SendsInvoice != value)
            {
                _model.SCO_SendsInvoice = value;
                OnPropertyChanged(nameof(SCO_SendsInvoice));
            }
        }
    }

    public bool SCO_NoFuelExtra
    {
        get => _model.SCO_NoFuelExtra;
        private set
        {
            if (_model.SCO_NoFuelExtra != value)
            {
                _model.SCO_NoFuelExtra = value;
                OnPropertyChanged(nameof(SCO_NoFuelExtra));
            }
        }
    }

    public bool SCO_NoCurrencyExtra
    {
        get => _model.SCO_NoCurrencyExtra;
        private set
        {
            if (_model.SCO_NoCurrencyExtra != value)
            {
                _model.SCO_NoCurrencyExtra = value;
                OnPropertyChanged(nameof(SCO_NoCurrencyExtra));
            }
        }
    }

    public bool SCO_CreateAutomaticCostPriceItems
    {
        get => _model.SCO_CreateAutomaticCostPriceItems;
        private set
        {
            if (_model.SCO_CreateAutomaticCostPriceItems != value)
            {
                _model.SCO_CreateAutomaticCostPriceItems = value;
                OnPropertyChanged(nameof(SCO_CreateAutomaticCostPriceItems));
            }
        }
    }

    public bool SCO_DoNotSendExternalCredit
    {
        get => _model.SCO_DoNotSendExternalCredit;
        private set
        {
            if (_model.SCO_DoNotSendExternalCredit != value)
            {
                _model.SCO_DoNotSendExternalCredit = value;
                OnPropertyChanged(nameof(SCO_DoNotSendExternalCredit));
            }
        }
    }

    /// <summary>
    /// Backed by the base-class Order. Load fills it from model.Order, not from a SCO_-prefixed
    /// model field.
    /// </summary>
    public int SCO_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged(nameof(SCO_Order));
            }
        }
    }

    /// <summary>
    /// The string setters compare by value, so null and an empty string count as different. Loading
    /// an empty string over null therefore writes the field and raises a notification.
    /// </summary>
    public string SCO_Guid
    {
        get => _model.SCO_Guid;
        private set
        {
            if (_model.SCO_Guid != value)
            {
                _model.SCO_Guid = value;
                OnPropertyChanged(nameof(SCO_Guid));
            }
        }
    }

    /// <summary>
    /// Code, and Name further down, are kept in base-class members rather than on _model. Code that
    /// reads Code or Name through the base type sees the same value as SCO_Code and SCO_Name.
    /// </summary>
    public string SCO_Code
    {
        get => Code;
        private set
        {
            if (Code != value)
            {
                Code = value;
                OnPropertyChanged(nameof(SCO_Code));
            }
        }
    }

    public string SCO_LedgerNumber
    {
        get => _model.SCO_LedgerNumber;
        private set
        {
            if (_model.SCO_LedgerNumber != value)
            {
                _model.SCO_LedgerNumber = value;
                OnPropertyChanged(nameof(SCO_LedgerNumber));
            }
        }
    }

    public string SCO_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged(nameof(SCO_Name));
            }
        }
    }

    public string SCO_ExternalUrl
    {
        get => _model.SCO_ExternalUrl;
        private set
        {
            if (_model.SCO_ExternalUrl != value)
            {
                _model.SCO_ExternalUrl = value;
                OnPropertyChanged(nameof(SCO_ExternalUrl));
            }
        }
    }

    public string SCO_Descr
    {
        get => _model.SCO_Descr;
        private set
        {
            if (_model.SCO_Descr != value)
            {
                _model.SCO_Descr = value;
                OnPropertyChanged(nameof(SCO_Descr));
            }
        }
    }

    public string SCO_OrganizationNumber
    {
        get => _model.SCO_OrganizationNumber;
        private set
        {
            if (_model.SCO_OrganizationNumber != value)
            {
                _model.SCO_OrganizationNumber = value;
                OnPropertyChanged(nameof(SCO_OrganizationNumber));
            }
        }
    }

    public string SCO_VatNumber
    {
        get => _model.SCO_VatNumber;
        private set
        {
            if (_model.SCO_VatNumber != value)
            {
                _model.SCO_VatNumber = value;
                OnPropertyChanged(nameof(SCO_VatNumber));
            }
        }
    }

    /// <summary>
    /// Uses nullable comparison: null against a date counts as a change, while two nulls or two
    /// equal dates do not.
    /// </summary>
    public LocalDate? SCO_TaxRegistrationEndDate
    {
        get => _model.SCO_TaxRegistrationEndDate;
        private set
        {
            if (_model.SCO_TaxRegistrationEndDate != value)
            {
                _model.SCO_TaxRegistrationEndDate = value;
                OnPropertyChanged(nameof(SCO_TaxRegistrationEndDate));
            }
        }
    }

    public string SCO_BankAccountNumber
    {
        get => _model.SCO_BankAccountNumber;
        private set
        {
            if (_model.SCO_BankAccountNumber != value)
            {
                _model.SCO_BankAccountNumber = value;
                OnPropertyChanged(nameof(SCO_BankAccountNumber));
            }
        }
    }

    public string SCO_AddrLine1
    {
        get => _model.SCO_AddrLine1;
        private set
        {
            if (_model.SCO_AddrLine1 != value)
            {
                _model.SCO_AddrLine1 = value;
                OnPropertyChanged(nameof(SCO_AddrLine1));
            }
        }
    }

    public string SCO_AddrLine2
    {
        get => _model.SCO_AddrLine2;
        private set
        {
            if (_model.SCO_AddrLine2 != value)
            {
                _model.SCO_AddrLine2 = value;
                OnPropertyChanged(nameof(SCO_AddrLine2));
            }
        }
    }

    public string SCO_AddrLine3
    {
        get => _model.SCO_AddrLine3;
        private set
        {
            if (_model.SCO_AddrLine3 != value)
            {
                _model.SCO_AddrLine3 = value;
                OnPropertyChanged(nameof(SCO_AddrLine3));
            }
        }
    }

    public string SCO_Company
    {
        get => _model.SCO_Company;
        private set
        {
            if (_model.SCO_Company != value)
            {
                _model.SCO_Company = value;
                OnPropertyChanged(nameof(SCO_Company));
            }
        }
    }

    public string SCO_Street
    {
        get => _model.SCO_Street;
        private set
        {
            if (_model.SCO_Street != value)
            {
                _model.SCO_Street = value;
                OnPropertyChanged(nameof(SCO_Street));
            }
        }
    }

    public string SCO_StreetNo
    {
        get => _model.SCO_StreetNo;
        private set
        {
            if (_model.SCO_StreetNo != value)
            {
                _model.SCO_StreetNo = value;
                OnPropertyChanged(nameof(SCO_StreetNo));
            }
        }
    }

    public string SCO_ZipCode
    {
        get => _model.SCO_ZipCode;
        private set
        {
            if (_model.SCO_ZipCode != value)
            {
                _model.SCO_ZipCode = value;
                OnPropertyChanged(nameof(SCO_ZipCode));
            }
        }
    }

    public string SCO_City
    {
        get => _model.SCO_City;
        private set
        {
            if (_model.SCO_City != value)
            {
                _model.SCO_City = value;
                OnPropertyChanged(nameof(SCO_City));
            }
        }
    }

    public string SCO_State
    {
        get => _model.SCO_State;
        private set
        {
            if (_model.SCO_State != value)
            {
                _model.SCO_State = value;
                OnPropertyChanged(nameof(SCO_State));
            }
        }
    }

    public string SCO_Reference
    {
        get => _model.SCO_Reference;
        private set
        {
            if (_model.SCO_Reference != value)
            {
                _model.SCO_Reference = value;
                OnPropertyChanged(nameof(SCO_Reference));
            }
        }
    }

    public string SCO_Phone1
    {
        get => _model.SCO_Phone1;
        private set
        {
            if (_model.SCO_Phone1 != value)
            {
                _model.SCO_Phone1 = value;
                OnPropertyChanged(nameof(SCO_Phone1));
            }
        }
    }

    public string SCO_Phone2
    {
        get => _model.SCO_Phone2;
        private set
        {
            if (_model.SCO_Phone2 != value)
            {
                _model.SCO_Phone2 = value;
                OnPropertyChanged(nameof(SCO_Phone2));
            }
        }
    }

    public string SCO_FaxNo
    {
        get => _model.SCO_FaxNo;
        private set
        {
            if (_model.SCO_FaxNo != value)
            {
                _model.SCO_FaxNo = value;
                OnPropertyChanged(nameof(SCO_FaxNo));
            }
        }
    }

    public string SCO_EmailAddress
    {
        get => _model.SCO_EmailAddress;
        private set
        {
            if (_model.SCO_EmailAddress != value)
            {
                _model.SCO_EmailAddress = value;
                OnPropertyChanged(nameof(SCO_EmailAddress));
            }
        }
    }

    public string SCO_EmailAddressSupplierBill
    {
        get => _model.SCO_EmailAddressSupplierBill;
        private set
        {
            if (_model.SCO_EmailAddressSupplierBill != value)
            {
                _model.SCO_EmailAddressSupplierBill = value;
                OnPropertyChanged(nameof(SCO_EmailAddressSupplierBill));
            }
        }
    }

    public string SCO_Username
    {
        get => _model.SCO_Username;
        private set
        {
            if (_model.SCO_Username != value)
            {
                _model.SCO_Username = value;
                OnPropertyChanged(nameof(SCO_Username));
            }
        }
    }

    /// <summary>
    /// Backed by the base-class Active. Load fills it from model.IsActive, whose name differs from
    /// the property's.
    /// </summary>
    public bool SCO_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged(nameof(SCO_Active));
            }
        }
    }

    public bool SCO_WithholdVAT
    {
        get => _model.SCO_WithholdVAT;
        private set
        {
            if (_model.SCO_WithholdVAT != value)
            {
                _model.SCO_WithholdVAT = value;
                OnPropertyChanged(nameof(SCO_WithholdVAT));
            }
        }
    }

    public string SCO_AccountNoBG
    {
        get => _model.SCO_AccountNoBG;
        private set
        {
            if (_model.SCO_AccountNoBG != value)
            {
                _model.SCO_AccountNoBG = value;
                OnPropertyChanged(nameof(SCO_AccountNoBG));
            }
        }
    }

    public string SCO_AccountNoPG
    {
        get => _model.SCO_AccountNoPG;
        private set
        {
            if (_model.SCO_AccountNoPG != value)
            {
                _model.SCO_AccountNoPG = value;
                OnPropertyChanged(nameof(SCO_AccountNoPG));
            }
        }
    }

    public string SCO_IBAN
    {
        get => _model.SCO_IBAN;
        private set
        {
            if (_model.SCO_IBAN != value)
            {
                _model.SCO_IBAN = value;
                OnPropertyChanged(nameof(SCO_IBAN));
            }
        }
    }

    public string SCO_BIC
    {
        get => _model.SCO_BIC;
        private set
        {
            if (_model.SCO_BIC != value)
            {
                _model.SCO_BIC = value;
                OnPropertyChanged(nameof(SCO_BIC));
            }
        }
    }

    public string SCO_VATAccountNo
    {
        get => _model.SCO_VATAccountNo;
        private set
        {
            if (_model.SCO_VATAccountNo != value)
            {
                _model.SCO_VATAccountNo = value;
                OnPropertyChanged(nameof(SCO_VATAccountNo));
            }
        }
    }

    /// <summary>
    /// Works like SCO_TaxRegistrationEndDate: a date replacing null, or null replacing a date,
    /// raises a notification.
    /// </summary>
    public LocalDate? SCO_StartingDate
    {
        get => _model.SCO_StartingDate;
        private set
        {
            if (_model.SCO_StartingDate != value)
            {
                _model.SCO_StartingDate = value;
                OnPropertyChanged(nameof(SCO_StartingDate));
            }
        }
    }
    public bool SCO_SendMail
    {
        get => _model.SCO_SendMail;
        private set
        {
            if (_model.SCO_SendMail != value)
            {
                _model.SCO_SendMail = value;
                OnPropertyChanged(nameof(SCO_SendMail));
            }
        }
    }


    /// <summary>
    /// Has a public setter, like SCO_FUE_Id. Decimal equality ignores scale, so setting 1.50 over
    /// 1.5 counts as no change, and _model keeps 1.5 with no notification raised.
    /// </summary>
    public decimal? SCO_EmissionGramPerKM
    {
        get => _model.SCO_EmissionGramPerKM;
        set
        {
            if (_model.SCO_EmissionGramPerKM != value)
            {
                _model.SCO_EmissionGramPerKM = value;
                OnPropertyChanged(nameof(SCO_EmissionGramPerKM));
            }
        }
    }

    public decimal? SCO_FuelConsumption
    {
        get => _model.SCO_FuelConsumption;
        set
        {
            if (_model.SCO_FuelConsumption != value)
            {
                _model.SCO_FuelConsumption = value;
                OnPropertyChanged(nameof(SCO_FuelConsumption));
            }
        }
    }

    public decimal? SCO_EmissionPricingWeightCapacity
    {
        get => _model.SCO_EmissionPricingWeightCapacity;
        set
        {
            if (_model.SCO_EmissionPricingWeightCapacity != value)
            {
                _model.SCO_EmissionPricingWeightCapacity = value;
                OnPropertyChanged(nameof(SCO_EmissionPricingWeightCapacity));
            }
        }
    }

    /// <summary>
    /// Fetches raw subcontractor records for one office and the given ids; parentIds is not used.
    /// The OFF_Id parameter hides the OFF_Id property, so the office passed in is queried, not this
    /// item's own office.
    /// </summary>
    public override List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds,
        List<int> ids)
    {
        // The ids list is handed on unchanged, so what an empty or null list returns is up to
        // GetSubcontractors.
        return cacheDataSource.GetSubcontractors(OFF_Id, ids);
    }

    /// <summary>
    /// Copies a record onto this item. Each assignment goes through its property setter, so only
    /// fields whose value differs from the current one are written and announced. Fields with
    /// public setters are overwritten here as well.
    /// </summary>
    public override void Load(Model.Cache.Subcontractor model)
    {
        // OFF_Id is assigned before any id property. That way the office key used by Fuel,
        // Country, ResourcePriceSetting and DeliveryOptions is already current when the
        // foreign-key ids below change.
        OFF_Id = model.OFF_Id;
        // The five base-backed values come from model.Id, model.Order, model.Code, model.Name and
        // model.IsActive. Every other property copies the model field with the same name.
        SCO_Id = model.Id;
        SCO_COU_Id = model.SCO_COU_Id;
        SCO_IPC_Id = model.SCO_IPC_Id;
        SCO_RPA_Id = model.SCO_RPA_Id;
        SCO_RPS_Id = model.SCO_RPS_Id;
        SCO_SII_Id = model.SCO_SII_Id;
        SCO_FEG_Id = model.SCO_FEG_Id;
        SCO_CEG_Id = model.SCO_CEG_Id;
        SCO_IOS_Id = model.SCO_IOS_Id;
        SCO_CUS_Id = model.SCO_CUS_Id;
        SCO_REP_Id_SupplierBill = model.SCO_REP_Id_SupplierBill;
        SCO_CUR_Id = model.SCO_CUR_Id;
        // Goes through the public SCO_FUE_Id setter, so a reload replaces any fuel chosen directly
        // since the last load.
        SCO_FUE_Id = model.SCO_FUE_Id;
        SCO_SendsInvoice = model.SCO_SendsInvoice;
        SCO_NoFuelExtra = model.SCO_NoFuelExtra;
        SCO_NoCurrencyExtra = model.SCO_NoCurrencyExtra;
        SCO_CreateAutomaticCostPriceItems = model.SCO_CreateAutomaticCostPriceItems;
        SCO_DoNotSendExternalCredit = model.SCO_DoNotSendExternalCredit;
        SCO_Order = model.Order;
        SCO_Guid = model.SCO_Guid;
        SCO_Code = model.Code;
        SCO_LedgerNumber = model.SCO_LedgerNumber;
        SCO_Name = model.Name;
        SCO_ExternalUrl = model.SCO_ExternalUrl;
        SCO_Descr = model.SCO_Descr;
        SCO_OrganizationNumber = model.SCO_OrganizationNumber;
        SCO_VatNumber = model.SCO_VatNumber;
        SCO_TaxRegistrationEndDate = model.SCO_TaxRegistrationEndDate;
        SCO_BankAccountNumber = model.SCO_BankAccountNumber;
        SCO_AddrLine1 = model.SCO_AddrLine1;
        SCO_AddrLine2 = model.SCO_AddrLine2;
        SCO_AddrLine3 = model.SCO_AddrLine3;
        SCO_Company = model.SCO_Company;
        SCO_Street = model.SCO_Street;
        SCO_StreetNo = model.SCO_StreetNo;
        SCO_ZipCode = model.SCO_ZipCode;
        SCO_City = model.SCO_City;
        SCO_State = model.SCO_State;
        SCO_Reference = model.SCO_Reference;
        SCO_Phone1 = model.SCO_Phone1;
        SCO_Phone2 = model.SCO_Phone2;
        SCO_FaxNo = model.SCO_FaxNo;
        SCO_EmailAddress = model.SCO_EmailAddress;
        SCO_EmailAddressSupplierBill = model.SCO_EmailAddressSupplierBill;
        SCO_Username = model.SCO_Username;
        SCO_Active = model.IsActive;
        SCO_WithholdVAT = model.SCO_WithholdVAT;
        SCO_AccountNoBG = model.SCO_AccountNoBG;
        SCO_AccountNoPG = model.SCO_AccountNoPG;
        SCO_IBAN = model.SCO_IBAN;
        SCO_BIC = model.SCO_BIC;
        SCO_VATAccountNo = model.SCO_VATAccountNo;
        SCO_StartingDate = model.SCO_StartingDate;
        SCO_SendMail = model.SCO_SendMail;
        // The three nullable decimals are copied last. A null in the record clears any value set
        // earlier through their public setters.
        SCO_EmissionGramPerKM = model.SCO_EmissionGramPerKM;
        SCO_FuelConsumption = model.SCO_FuelConsumption;
        SCO_EmissionPricingWeightCapacity = model.SCO_EmissionPricingWeightCapacity;
    }

    #region Linked items

    /// <summary>
    /// Looked up on each read with the current OFF_Id and SCO_COU_Id, and nothing is kept in this
    /// item. Unlike ResourcePriceSetting, an id of 0 still reaches the lookup.
    /// </summary>
    public Country Country => _cache.Countries.GetSingle(OFF_Id, SCO_COU_Id, true);

    /// <summary>
    /// An SCO_RPS_Id of 0 returns null before the cache is queried. For example, 0 gives null,
    /// while 7 goes through Util.CheckForNullInteger and then to GetSingle with the current OFF_Id.
    /// </summary>
    public ResourcePricingSetting ResourcePriceSetting => SCO_RPS_Id == 0
        ? null
        : _cache.ResourcePricingSettings.GetSingle(OFF_Id, Util.CheckForNullInteger(SCO_RPS_Id), true);

    /// <summary>
    /// Fetched from _cache on every read, keyed by OFF_Id and this item's SCO_Id, so it reflects
    /// whatever the cache holds at that moment.
    /// </summary>
    public List<SubcontractorDeliveryOption> DeliveryOptions => _cache.SubcontractorDeliveryOptions.GetAll(
        OFF_Id, SCO_Id);

    #endregion

    /// <summary>
    /// Only stores the cache. Record values reach the item only through Load, and the linked-item
    /// properties need _cache to be set.
    /// </summary>
    public Subcontractor(ICache cache) => _cache = cache;
}
