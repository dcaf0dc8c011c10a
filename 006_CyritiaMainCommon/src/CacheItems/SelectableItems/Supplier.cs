/*
 * Wraps one supplier record from the cache model as a bindable item for an office. Each public
 * property reads and writes either the wrapped _model or a member of the CacheItem base (Id,
 * Order, Code, Name, Active), and raises a change notification under its own property name only
 * when the value actually changes. GetData fetches the office's suppliers from an ICache data
 * source, and Load copies every field of a fetched model into this item through the private
 * setters, so a reload notifies just the wrapped properties whose values differ. The navigation
 * properties turn stored ids into related cached items by looking them up in the ICache given to
 * the constructor, on every read.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class Supplier : CacheItem<Model.Cache.Supplier>
    {
        /// <summary>
        /// Cache that the navigation properties query; it is set once in the constructor and never
        /// replaced, so every navigation of this item reads from the same source.
        /// </summary>
        protected readonly ICache _cache;

        #region Properties

        /// <summary>
        /// Stored in the base Id rather than in _model, so the generic identifier and this
        /// supplier-specific name always read the same value; this setter itself raises the
        /// notification under the name SUP_Id.
        /// </summary>
        public int SUP_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged("SUP_Id"); } }
        }

        /// <summary>
        /// Like every property below that reads _model, the private setter compares before writing:
        /// assigning the current value changes nothing and raises no notification, while a
        /// different value is written to _model first and then announced, so a listener that reads
        /// SUP_COU_Id back sees the new value. Country resolves its related item from this id.
        /// </summary>
        public int SUP_COU_Id
        {
            get { return _model.SUP_COU_Id; }
            private set { if (_model.SUP_COU_Id != value) { _model.SUP_COU_Id = value; OnPropertyChanged("SUP_COU_Id"); } }
        }

        public int SUP_RPA_Id
        {
            get { return _model.SUP_RPA_Id; }
            private set { if (_model.SUP_RPA_Id != value) { _model.SUP_RPA_Id = value; OnPropertyChanged("SUP_RPA_Id"); } }
        }

        public int SUP_RPS_Id
        {
            get { return _model.SUP_RPS_Id; }
            private set { if (_model.SUP_RPS_Id != value) { _model.SUP_RPS_Id = value; OnPropertyChanged("SUP_RPS_Id"); } }
        }

        public int SUP_SII_Id
        {
            get { return _model.SUP_SII_Id; }
            private set { if (_model.SUP_SII_Id != value) { _model.SUP_SII_Id = value; OnPropertyChanged("SUP_SII_Id"); } }
        }

        public int SUP_FEG_Id
        {
            get { return _model.SUP_FEG_Id; }
            private set { if (_model.SUP_FEG_Id != value) { _model.SUP_FEG_Id = value; OnPropertyChanged("SUP_FEG_Id"); } }
        }

        public int SUP_CEG_Id
        {
            get { return _model.SUP_CEG_Id; }
            private set { if (_model.SUP_CEG_Id != value) { _model.SUP_CEG_Id = value; OnPropertyChanged("SUP_CEG_Id"); } }
        }

        public int SUP_IPC_Id
        {
            get { return _model.SUP_IPC_Id; }
            private set { if (_model.SUP_IPC_Id != value) { _model.SUP_IPC_Id = value; OnPropertyChanged("SUP_IPC_Id"); } }
        }

        public int SUP_REP_Id_SupplierBill
        {
            get { return _model.SUP_REP_Id_SupplierBill; }
            private set { if (_model.SUP_REP_Id_SupplierBill != value) { _model.SUP_REP_Id_SupplierBill = value; OnPropertyChanged("SUP_REP_Id_SupplierBill"); } }
        }

        public int SUP_CUR_Id
        {
            get { return _model.SUP_CUR_Id; }
            private set { if (_model.SUP_CUR_Id != value) { _model.SUP_CUR_Id = value; OnPropertyChanged("SUP_CUR_Id"); } }
        }

        /// <summary>
        /// Booleans notify only on a flip: loading false over false is silent, while loading true
        /// over false raises SUP_NoFuelExtra once.
        /// </summary>
        public bool SUP_NoFuelExtra
        {
            get { return _model.SUP_NoFuelExtra; }
            private set { if (_model.SUP_NoFuelExtra != value) { _model.SUP_NoFuelExtra = value; OnPropertyChanged("SUP_NoFuelExtra"); } }
        }

        public bool SUP_NoCurrencyExtra
        {
            get { return _model.SUP_NoCurrencyExtra; }
            private set { if (_model.SUP_NoCurrencyExtra != value) { _model.SUP_NoCurrencyExtra = value; OnPropertyChanged("SUP_NoCurrencyExtra"); } }
        }

        public bool SUP_CreateAutomaticCostPriceItems
        {
            get { return _model.SUP_CreateAutomaticCostPriceItems; }
            private set { if (_model.SUP_CreateAutomaticCostPriceItems != value) { _model.SUP_CreateAutomaticCostPriceItems = value; OnPropertyChanged("SUP_CreateAutomaticCostPriceItems"); } }
        }

        /// <summary>
        /// Backed by the base Order, which Load fills from the model's generic Order member.
        /// </summary>
        public int SUP_Order
        {
            get { return Order; }
            private set { if (Order != value) { Order = value; OnPropertyChanged("SUP_Order"); } }
        }

        /// <summary>
        /// Backed by the base Code rather than _model, so SUP_Code and Code can never disagree.
        /// </summary>
        public string SUP_Code
        {
            get { return Code; }
            private set { if (Code != value) { Code = value; OnPropertyChanged("SUP_Code"); } }
        }

        /// <summary>
        /// String != compares by value and case-sensitively, so reloading an equal string held in a
        /// different instance raises nothing, while a change such as "abc" to "ABC" does notify;
        /// null and an empty string count as different values.
        /// </summary>
        public string SUP_LedgerNumber
        {
            get { return _model.SUP_LedgerNumber; }
            private set { if (_model.SUP_LedgerNumber != value) { _model.SUP_LedgerNumber = value; OnPropertyChanged("SUP_LedgerNumber"); } }
        }

        /// <summary>
        /// Backed by the base Name, filled from the model's generic Name member.
        /// </summary>
        public string SUP_Name
        {
            get { return Name; }
            private set { if (Name != value) { Name = value; OnPropertyChanged("SUP_Name"); } }
        }

        public string SUP_Descr
        {
            get { return _model.SUP_Descr; }
            private set { if (_model.SUP_Descr != value) { _model.SUP_Descr = value; OnPropertyChanged("SUP_Descr"); } }
        }

        public string SUP_OrganizationNumber
        {
            get { return _model.SUP_OrganizationNumber; }
            private set { if (_model.SUP_OrganizationNumber != value) { _model.SUP_OrganizationNumber = value; OnPropertyChanged("SUP_OrganizationNumber"); } }
        }

        public string SUP_VatNumber
        {
            get { return _model.SUP_VatNumber; }
            private set { if (_model.SUP_VatNumber != value) { _model.SUP_VatNumber = value; OnPropertyChanged("SUP_VatNumber"); } }
        }

        public string SUP_BankAccountNumber
        {
            get { return _model.SUP_BankAccountNumber; }
            private set { if (_model.SUP_BankAccountNumber != value) { _model.SUP_BankAccountNumber = value; OnPropertyChanged("SUP_BankAccountNumber"); } }
        }

        public string SUP_IBAN
        {
            get { return _model.SUP_IBAN; }
            private set { if (_model.SUP_IBAN != value) { _model.SUP_IBAN = value; OnPropertyChanged("SUP_IBAN"); } }
        }

        public string SUP_BIC
        {
            get { return _model.SUP_BIC; }
            private set { if (_model.SUP_BIC != value) { _model.SUP_BIC = value; OnPropertyChanged("SUP_BIC"); } }
        }

        public string SUP_AddrLine1
        {
            get { return _model.SUP_AddrLine1; }
            private set { if (_model.SUP_AddrLine1 != value) { _model.SUP_AddrLine1 = value; OnPropertyChanged("SUP_AddrLine1"); } }
        }

        public string SUP_AddrLine2
        {
            get { return _model.SUP_AddrLine2; }
            private set { if (_model.SUP_AddrLine2 != value) { _model.SUP_AddrLine2 = value; OnPropertyChanged("SUP_AddrLine2"); } }
        }

        public string SUP_AddrLine3
        {
            get { return _model.SUP_AddrLine3; }
            private set { if (_model.SUP_AddrLine3 != value) { _model.SUP_AddrLine3 = value; OnPropertyChanged("SUP_AddrLine3"); } }
        }

        public string SUP_Company
        {
            get { return _model.SUP_Company; }
            private set { if (_model.SUP_Company != value) { _model.SUP_Company = value; OnPropertyChanged("SUP_Company"); } }
        }

        public string SUP_Street
        {
            get { return _model.SUP_Street; }
            private set { if (_model.SUP_Street != value) { _model.SUP_Street = value; OnPropertyChanged("SUP_Street"); } }
        }

        public string SUP_StreetNo
        {
            get { return _model.SUP_StreetNo; }
            private set { if (_model.SUP_StreetNo != value) { _model.SUP_StreetNo = value; OnPropertyChanged("SUP_StreetNo"); } }
        }

        public string SUP_ZipCode
        {
            get { return _model.SUP_ZipCode; }
            private set { if (_model.SUP_ZipCode != value) { _model.SUP_ZipCode = value; OnPropertyChanged("SUP_ZipCode"); } }
        }

        public string SUP_City
        {
            get { return _model.SUP_City; }
            private set { if (_model.SUP_City != value) { _model.SUP_City = value; OnPropertyChanged("SUP_City"); } }
        }

        public string SUP_State
        {
            get { return _model.SUP_State; }
            private set { if (_model.SUP_State != value) { _model.SUP_State = value; OnPropertyChanged("SUP_State"); } }
        }

        public string SUP_Reference
        {
            get { return _model.SUP_Reference; }
            private set { if (_model.SUP_Reference != value) { _model.SUP_Reference = value; OnPropertyChanged("SUP_Reference"); } }
        }

        public string SUP_Phone1
        {
            get { return _model.SUP_Phone1; }
            private set { if (_model.SUP_Phone1 != value) { _model.SUP_Phone1 = value; OnPropertyChanged("SUP_Phone1"); } }
        }

        public string SUP_Phone2
        {
            get { return _model.SUP_Phone2; }
            private set { if (_model.SUP_Phone2 != value) { _model.SUP_Phone2 = value; OnPropertyChanged("SUP_Phone2"); } }
        }

        public string SUP_FaxNo
        {
            get { return _model.SUP_FaxNo; }
            private set { if (_model.SUP_FaxNo != value) { _model.SUP_FaxNo = value; OnPropertyChanged("SUP_FaxNo"); } }
        }

        public string SUP_EmailAddress
        {
            get { return _model.SUP_EmailAddress; }
            private set { if (_model.SUP_EmailAddress != value) { _model.SUP_EmailAddress = value; OnPropertyChanged("SUP_EmailAddress"); } }
        }

        public string SUP_EmailAddressSupplierBill
        {
            get { return _model.SUP_EmailAddressSupplierBill; }
            private set { if (_model.SUP_EmailAddressSupplierBill != value) { _model.SUP_EmailAddressSupplierBill = value; OnPropertyChanged("SUP_EmailAddressSupplierBill"); } }
        }

        public string SUP_VATAccountNo
        { 
            get { return _model.SUP_VATAccountNo; }
            private set { if (_model.SUP_VATAccountNo != value) { _model.SUP_VATAccountNo = value; OnPropertyChanged("SUP_VATAccountNo"); } }
        }

        public bool SUP_WithholdVAT
        {
            get { return _model.SUP_WithholdVAT; }
            private set { if (_model.SUP_WithholdVAT != value) { _model.SUP_WithholdVAT = value; OnPropertyChanged("SUP_WithholdVAT"); } }
        }

        public string SUP_AccountNoBG
        {
            get { return _model.SUP_AccountNoBG; }
            private set { if (_model.SUP_AccountNoBG != value) { _model.SUP_AccountNoBG = value; OnPropertyChanged("SUP_AccountNoBG"); } }
        }

        public string SUP_AccountNoPG
        {
            get { return _model.SUP_AccountNoPG; }
            private set { if (_model.SUP_AccountNoPG != value) { _model.SUP_AccountNoPG = value; OnPropertyChanged("SUP_AccountNoPG"); } }
        }

        /// <summary>
        /// The lifted != on a nullable LocalDate treats two nulls as equal and null versus any date
        /// as different, so first setting or clearing the date raises one notification and a
        /// repeated null raises none.
        /// </summary>
        public NodaTime.LocalDate? SUP_StartingDate
        {
            get { return _model.SUP_StartingDate; }
            private set { if (_model.SUP_StartingDate != value) { _model.SUP_StartingDate = value; OnPropertyChanged("SUP_StartingDate"); } }
        }

        /// <summary>
        /// Writes the base Active flag; Load feeds it from the model's IsActive.
        /// </summary>
        public bool SUP_Active
        {
            get { return Active; }
            private set { if (Active != value) { Active = value; OnPropertyChanged("SUP_Active"); } }
        }

        #endregion

        /// <summary>
        /// Uses only its arguments, not this instance's state: it asks the given data source for
        /// the office's suppliers and passes ids through so a caller can restrict the result to
        /// specific records.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds = null, List<int> ids = null)
        {
            return cacheDataSource.GetSuppliers(OFF_Id, ids);
        }

        /// <summary>
        /// Copies a fetched model into this item field by field through the private setters, so
        /// each assignment is compared and only changed values raise notifications. Id, Order,
        /// Code, Name and IsActive land in base members through their SUP_ wrappers instead of in
        /// _model.
        /// </summary>
        public override void Load(Model.Cache.Supplier model)
        {
            // Assigned directly, with no notifying wrapper in this class, and set first so that
            // any handler reacting to the following notifications already sees the current office
            // when it reads a navigation, since every navigation looks up by OFF_Id.
            OFF_Id = model.OFF_Id;
            SUP_Id = model.Id;
            SUP_COU_Id = model.SUP_COU_Id;
            SUP_RPA_Id = model.SUP_RPA_Id;
            SUP_RPS_Id = model.SUP_RPS_Id;
            SUP_SII_Id = model.SUP_SII_Id;
            SUP_FEG_Id = model.SUP_FEG_Id;
            SUP_CEG_Id = model.SUP_CEG_Id;
            SUP_IPC_Id = model.SUP_IPC_Id;
            SUP_REP_Id_SupplierBill = model.SUP_REP_Id_SupplierBill;
            SUP_CUR_Id = model.SUP_CUR_Id;
            SUP_NoFuelExtra = model.SUP_NoFuelExtra;
            SUP_NoCurrencyExtra = model.SUP_NoCurrencyExtra;
            SUP_CreateAutomaticCostPriceItems = model.SUP_CreateAutomaticCostPriceItems;
            // Order, Code and Name come from the model's generic members, not SUP_-prefixed ones,
            // matching the base-backed properties.
            SUP_Order = model.Order;
            SUP_Code = model.Code;
            SUP_LedgerNumber = model.SUP_LedgerNumber;
            SUP_Name = model.Name;
            SUP_Descr = model.SUP_Descr;
            SUP_OrganizationNumber = model.SUP_OrganizationNumber;
            SUP_VatNumber = model.SUP_VatNumber;
            SUP_BankAccountNumber = model.SUP_BankAccountNumber;
            SUP_IBAN = model.SUP_IBAN;
            SUP_BIC = model.SUP_BIC;
            SUP_AddrLine1 = model.SUP_AddrLine1;
            SUP_AddrLine2 = model.SUP_AddrLine2;
            SUP_AddrLine3 = model.SUP_AddrLine3;
            SUP_Company = model.SUP_Company;
            SUP_Street = model.SUP_Street;
            SUP_StreetNo = model.SUP_StreetNo;
            SUP_ZipCode = model.SUP_ZipCode;
            SUP_City = model.SUP_City;
            SUP_State = model.SUP_State;
            SUP_Reference = model.SUP_Reference;
            SUP_Phone1 = model.SUP_Phone1;
            SUP_Phone2 = model.SUP_Phone2;
            SUP_FaxNo = model.SUP_FaxNo;
            SUP_EmailAddress = model.SUP_EmailAddress;
            SUP_EmailAddressSupplierBill = model.SUP_EmailAddressSupplierBill;
            SUP_VATAccountNo = model.SUP_VATAccountNo;
            SUP_WithholdVAT = model.SUP_WithholdVAT;
            SUP_AccountNoBG = model.SUP_AccountNoBG;
            SUP_AccountNoPG = model.SUP_AccountNoPG;
            SUP_StartingDate = model.SUP_StartingDate;
            // The model's IsActive feeds SUP_Active, which writes the base Active flag.
            SUP_Active = model.IsActive;
        }
       
        #region Navigations

        /// <summary>
        /// Expression-bodied, so the lookup reruns on every read with the current OFF_Id and
        /// SUP_COU_Id; nothing is cached here, and because this class raises no notification named
        /// Country when SUP_COU_Id changes, a binding to it refreshes only when it reads again.
        /// </summary>
        public Country Country => _cache.Countries.GetSingle(OFF_Id, SUP_COU_Id, true);
        /// <summary>
        /// Resolved from SUP_IPC_Id in the same way, through the same office and the same third
        /// argument as the other navigations.
        /// </summary>
        public InvoicePaymentCondition InvoicePaymentCondition => _cache.InvoicePaymentConditions.GetSingle(OFF_Id, SUP_IPC_Id, true);
        /// <summary>
        /// Pairs with SUP_RPS_Id, not SUP_RPA_Id; SUP_RPA_Id has no navigation in this class.
        /// </summary>
        public ResourcePricingSetting ResourcePriceSetting => _cache.ResourcePricingSettings.GetSingle(OFF_Id, SUP_RPS_Id, true);
        /// <summary>
        /// Resolved from SUP_SII_Id with the same per-read lookup.
        /// </summary>
        public SupplierBillInterval SupplierBillInterval => _cache.SupplierBillIntervals.GetSingle(OFF_Id, SUP_SII_Id, true);

        #endregion

        /// <summary>
        /// The cache must be supplied here because the navigations dereference _cache on every
        /// read; a null argument only surfaces as a NullReferenceException on the first navigation
        /// access, not at construction.
        /// </summary>
        public Supplier(ICache cache)
        {
            _cache = cache; 
        }
    }
}
