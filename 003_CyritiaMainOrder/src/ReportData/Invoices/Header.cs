/*
 * Builds the report-side view of one invoice from a flat invoice model. The main constructor
 * stores injected factories, creates empty lists owned by this header, and then Load turns the
 * model's separate record lists into rows, prices, deliveries and delivery child records, linking
 * each one to its parent by office id plus record id. Associate must be called afterwards to
 * finish the graph: it runs late association, rolls emissions up, gathers price items and groups
 * delivery options. Scalar values pass through from the model, office, region and user values are
 * read from the cache, and totals are recomputed on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.ReportData.Invoices.Lists;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    /// <summary>
    /// Implements IKeyProvider through Key, which the main constructor builds from OFF_Id and
    /// INH_Id, so a header is identified by its office and invoice id together.
    /// </summary>
    public class Header : IKeyProvider
    {
    #region Propeties

        /// <summary>
        /// The constructors inject these factories. LoadLists uses most of them to turn model
        /// records into report objects, Associate uses the deliver option factory, and Accounting
        /// uses the accounting helper factory. The second constructor assigns only the first nine
        /// of them and never calls Load.
        /// </summary>
        protected readonly IRowFactory _rowFactory;
        protected readonly IAccountingRowHelperFactory _invoicesAccountingRowHelperFactory;
        protected readonly IHeaderDeliverOptionFactory _headerDeliverOptionFactory;
        protected readonly ISalesLedgerTransactionItemFactory _invoicesSalesLedgerTransactionItemFactory;
        protected readonly IDeliveryPackageFactory _deliveryPackageFactory;
        protected readonly IDeliveryShipmentFactory _deliveryShipmentFactory;
        protected readonly IDeliveryFactory _invoicesDeliveryFactory;
        protected readonly IPriceObjectFactory _invoicesPriceObjectFactory;
        protected readonly IHeaderTaxFactory _invoicesHeaderTaxFactory;
        protected readonly IDeliveryDirectExpenseFactory _deliveryDirectExpenseFactory;
        protected readonly IDeliveryExpenseFactory _deliveryExpenseFactory;
        protected readonly IDeliveryAddServiceFactory _deliveryAddServiceFactory;
        protected readonly IDeliveryPodFactory _deliveryPodFactory;
        protected readonly IDeliveryCostPriceItemFactory _deliveryCostPriceItemFactory;
        protected readonly IDeliveryPriceItemFactory _deliveryPriceItemFactory;
        protected readonly IDeliveryAttachmentFactory _deliveryAttachmentFactory;
        /// <summary>
        /// Office, Customer, Region and CurrentUser are fetched from the cache on every property
        /// read rather than stored on the header. The global data supplies only the current user id
        /// used by CurrentUser.
        /// </summary>
        protected readonly ICache _cache;
        protected readonly IGlobalData _globalData;

        #endregion

    #region Variables

        /// <summary>
        /// This is the source record behind every pass-through property. The main constructor
        /// assigns it before calling Load, because Load reads ids through those properties and
        /// LoadLists reads several child lists directly from this field.
        /// </summary>
        protected readonly Cyritia.Main.Model.ReportData.Invoices.Header _model;

        /// <summary>
        /// Both constructors create these lists with this header as their owner. The main
        /// constructor's LoadLists then fills them from the model. Rows and Deliveries are indexed
        /// by office id plus record id, and LoadLists relies on that indexer to attach prices and
        /// child records to the right parent.
        /// </summary>
        public HeaderTaxList Taxes;
        public RowList Rows;
        public RowList Prices;
        public HeaderFuelExtraList FuelExtras;
        public HeaderCurrencyExtraList CurrencyExtras;
        /// <summary>
        /// Holds only top-level deliveries. Combination and consignment children are stored in
        /// their parent's child lists and never added here, so DeliveriesExcludingNoPrice,
        /// NotScheduledTemplates, Attachments and Associate walk only these deliveries.
        /// </summary>
        public DeliveryList Deliveries;
        /// <summary>
        /// Filled from model.ScheduledTemplates through the delivery factory. It is kept apart from
        /// Deliveries, and LoadLists attaches no child records to these deliveries.
        /// </summary>
        public DeliveryList ScheduledTemplates;
        public ManualRowList ManualRows;
        public InvoiceInterestList InvoiceInterests;
        public ReminderFeeList ReminderFees;
        /// <summary>
        /// Empty until Associate runs; Associate then appends the price items of every top-level
        /// delivery. Unlike the other lists, it is created with a null owner.
        /// </summary>
        public DeliveryPriceItemList PriceItems;
        /// <summary>
        /// Assigned only by Associate, so it stays null until that call. It then holds one entry
        /// per distinct DDO_DEO_Id found on the deliveries' options.
        /// </summary>
        public List<HeaderDeliverOption> DeliveryOptions;
        /// <summary>
        /// Filled by LoadLists through its factory. The Accounting property summarizes whatever
        /// this list holds at the time it is read.
        /// </summary>
        public List<SalesLedgerTransactionItem> SalesLedgerTransactionItems;
        /// <summary>
        /// Corrections come from a separate model list but are wrapped in the same ResourceCredit
        /// type as the credits.
        /// </summary>
        public List<ResourceCredit> ResourceCredits;
        public List<ResourceCredit> ResourceCorrections;

        /// <summary>
        /// Eight MaskedPrice objects. Each one is bound to this header and to one price selector:
        /// price, tax, tax-included price or discount, in either the customer or the standard
        /// currency. Both constructors create them before any list is created.
        /// </summary>
        public MaskedPrice MaskedPrice_Customer;
        public MaskedPrice MaskedPrice_Standard;
        public MaskedPrice MaskedTax_Customer;
        public MaskedPrice MaskedTax_Standard;
        public MaskedPrice MaskedPriceTaxIncluded_Customer;
        public MaskedPrice MaskedPriceTaxIncluded_Standard;
        public MaskedPrice MaskedDiscount_Customer;
        public MaskedPrice MaskedDiscount_Standard;

        /// <summary>
        /// Load builds these from INH_RPT_Id, IPT_Id and IRT_Id, and the second constructor builds
        /// them from its blank model. Indexing one with an id tells whether it equals the stored
        /// value. For example, IsReminderType[2] is true only when IRT_Id was 2 at build time.
        /// Later changes to the ids do not affect them.
        /// </summary>
        public ComparisonContainer IsPeriodType; 
        public ComparisonContainer IsReminderType; 
        public ComparisonContainer IsReferencePricingUnitType; 

        #endregion

    #region Public Properties

        /// <summary>
        /// The Primary Key (part of the Composite Key) for this Table.
        /// </summary>
        public int OFF_Id => _model.OFF_Id;
        /// <summary>
        /// The Primary Key (part of the Composite Key) for this Table.
        /// </summary>
        public int INH_Id => _model.INH_Id;
        /// <summary>
        /// Foreign Key: CUR.CUR_Id. 
        /// 
        /// The currency for the customer.
        /// </summary>
        public int INH_CUR_Id_Customer => _model.INH_CUR_Id_Customer;
        /// <summary>
        /// Foreign Key: CUR.CUR_Id. 
        /// 
        /// The standard currency.
        /// </summary>
        public int INH_CUR_Id_Standard => _model.INH_CUR_Id_Standard;
        /// <summary>
        /// CUR.CUR_Code.
        /// 
        /// The currency for the customer.
        /// </summary>
        public string INH_CUR_Code_Customer => _model.INH_CUR_Code_Customer;
        /// <summary>
        /// CUR.CUR_Code.
        /// 
        /// The standard currency.
        /// </summary>
        public string INH_CUR_Code_Standard => _model.INH_CUR_Code_Standard;
        /// <summary>
        /// Foreign Key: CUS.CUS_Id. 
        /// </summary>
        public int INH_CUS_Id => _model.INH_CUS_Id;
        /// <summary>
        /// Foreign Key: INT.INT_Id. 
        /// </summary>
        public int INH_INT_Id => _model.INH_INT_Id;
        /// <summary>
        /// Foreign Key: CPR.CPR_Id. 
        /// </summary>
        public int INH_CPR_Id => _model.INH_CPR_Id;
        /// <summary>
        /// Foreign Key: DEL.DEL_Id. 
        /// </summary>
        public int INH_DEL_Id => _model.INH_DEL_Id;
        /// <summary>
        /// Foreign Key: RPT.RPT_Id. 
        /// 
        /// Determines the invoice row PricingUnitType when the ReferencePricingUnitType is a PeriodType.
        /// </summary>
        public int INH_RPT_Id => _model.INH_RPT_Id;
        /// <summary>
        /// Globally unique ID.
        /// </summary>
        public Guid INH_Guid => _model.INH_Guid;
        /// <summary>
        /// COU.COU_Name.
        /// </summary>
        public string CPR_COU_Name => _model.CPR_COU_Name;
        /// <summary>
        /// CPR.CPR_Name.
        /// </summary>
        public string CPR_Name => _model.CPR_Name;
        /// <summary>
        /// CPR.CPR_Code.
        /// </summary>
        public string CPR_Code => _model.CPR_Code;
        /// <summary>
        /// CPR.CPR_Descr.
        /// </summary>
        public string CPR_Descr => _model.CPR_Descr;
        /// <summary>
        /// CPR.CPR_Company.
        /// </summary>
        public string CPR_Company => _model.CPR_Company;
        /// <summary>
        /// CPR.CPR_AddrLine1.
        /// </summary>
        public string CPR_AddrLine1 => _model.CPR_AddrLine1;
        /// <summary>
        /// CPR.CPR_AddrLine2.
        /// </summary>
        public string CPR_AddrLine2 => _model.CPR_AddrLine2;
        /// <summary>
        /// CPR.CPR_AddrLine3.
        /// </summary>
        public string CPR_AddrLine3 => _model.CPR_AddrLine3;
        /// <summary>
        /// CPR.CPR_Street.
        /// </summary>
        public string CPR_Street => _model.CPR_Street;
        /// <summary>
        /// CPR.CPR_StreetNo.
        /// </summary>
        public string CPR_StreetNo => _model.CPR_StreetNo;
        /// <summary>
        /// CPR.CPR_ZipCode.
        /// </summary>
        public string CPR_ZipCode => _model.CPR_ZipCode;
        /// <summary>
        /// CPR.CPR_City.
        /// </summary>
        public string CPR_City => _model.CPR_City;
        /// <summary>
        /// CPR.CPR_State.
        /// </summary>
        public string CPR_State => _model.CPR_State;
        /// <summary>
        /// CPR.CPR_EntreCode.
        /// </summary>
        public string CPR_EntreCode => _model.CPR_EntreCode;
        /// <summary>
        /// CPR.CPR_Phone1.
        /// </summary>
        public string CPR_Phone1 => _model.CPR_Phone1;
        /// <summary>
        /// CPR.CPR_Phone2.
        /// </summary>
        public string CPR_Phone2 => _model.CPR_Phone2;
        /// <summary>
        /// CPR.CPR_FaxNo.
        /// </summary>
        public string CPR_FaxNo => _model.CPR_FaxNo;
        /// <summary>
        /// CPR.CPR_EmailAddress.
        /// </summary>
        public string CPR_EmailAddress => _model.CPR_EmailAddress;
        /// <summary>
        /// CPR.CPR_InvRef.
        /// </summary>
        public string CPR_InvRef => _model.CPR_InvRef;
        /// <summary>
        /// TAX.TAX_Code.
        /// </summary>
        public string TAX_Code_AdminFee => _model.TAX_Code_AdminFee;
        /// <summary>
        /// TAX.TAX_Name.
        /// </summary>
        public string TAX_Name_AdminFee => _model.TAX_Name_AdminFee;
        /// <summary>
        /// TAX.TAX_TaxRate.
        /// </summary>
        public decimal TAX_TaxRate_AdminFee => _model.TAX_TaxRate_AdminFee;
        /// <summary>
        /// INH.INH_InvoiceNo.
        /// 
        /// The invoice number.
        /// </summary>
        public int INH_InvoiceNo => _model.INH_InvoiceNo;
        /// <summary>
        /// INH.INH_OCRNumber.
        /// 
        /// OCR number for invoice.
        /// </summary>
        public string INH_OCRNumber => _model.INH_OCRNumber;
        /// <summary>
        /// INH.INH_DirectExpenseCount.
        /// 
        /// Number of direct expenses on one or more deliveries.
        /// </summary>
        public int INH_DirectExpenseCount => _model.INH_DirectExpenseCount;
        /// <summary>
        /// Date of report and OCR if any.
        /// </summary>
        public DateTime Today => _model.Today;
        /// <summary>
        /// Date and time of report and OCR if any.
        /// </summary>
        public DateTime Now => _model.Now;
        /// <summary>
        /// INH.INH_CreateDate.
        /// 
        /// When the invoice is created.
        /// </summary>
        public DateTime INH_CreateDate => _model.INH_CreateDate;
        /// <summary>
        /// INH.INH_InvoiceDate.
        /// </summary>
        public LocalDate INH_InvoiceDate => _model.INH_InvoiceDate;
        /// <summary>
        /// INH.INH_AccountingDate.
        /// </summary>
        public LocalDate? INH_AccountingDate => _model.INH_AccountingDate;
        /// <summary>
        /// INH.INH_ValueDate.
        /// </summary>
        public LocalDate INH_ValueDate => _model.INH_ValueDate;
        /// <summary>
        /// INH.INH_MaturityDate.
        /// </summary>
        public LocalDate INH_MaturityDate => _model.INH_MaturityDate;
        /// <summary>
        /// INH.INH_LastDate.
        /// 
        /// NOTE: Used in retriever for generating invoice interests.
        /// </summary>
        public LocalDate? INH_LastDate => _model.INH_LastDate;
        /// <summary>
        /// INH.INH_LastDateNext.
        /// 
        /// NOTE: Used in retriever for generating invoice interests.
        /// </summary>
        public LocalDate? INH_LastDateNext => _model.INH_LastDateNext;
        /// <summary>
        /// INH.INH_Payed.
        /// 
        /// Date of last payment, if any.
        /// </summary>
        public LocalDate? INH_Payed => _model.INH_Payed;
        /// <summary>
        /// INH.INH_LatePaymentInterestRate.
        /// </summary>
        public decimal INH_LatePaymentInterestRate => _model.INH_LatePaymentInterestRate;
        /// <summary>
        /// The administrative invoice fee in the standard currency.
        /// 
        /// Was INH.INH_InvAdmFee.
        /// </summary>
        public decimal INH_InvAdmFee_Standard => _model.INH_InvAdmFee_Standard;
        /// <summary>
        /// The late payment interest in the standard currency.
        /// 
        /// Was INH.INH_LatePaymentInterest.
        /// </summary>
        public decimal INH_LatePaymentInterest_Standard => _model.INH_LatePaymentInterest_Standard;
        /// <summary>
        /// The reminder fee in the standard currency.
        /// 
        /// Was INH.INH_ReminderFee.
        /// </summary>
        public decimal INH_ReminderFee_Standard => _model.INH_ReminderFee_Standard;
        /// <summary>
        /// The invoice total excluding tax and reminder fee in the standard currency.
        /// 
        /// Was INH.INH_Total.
        /// </summary>
        public decimal INH_Total_Standard => _model.INH_Total_Standard;
        /// <summary>
        /// The invoice total including reminder fee but excluding tax in the standard currency.
        /// 
        /// Was INH.INH_TotalIncFee.
        /// </summary>
        public decimal INH_TotalIncFee_Standard => _model.INH_TotalIncFee_Standard;
        /// <summary>
        /// The total tax in the standard currency.
        /// 
        /// Was INH.INH_Tax.
        /// </summary>
        public decimal INH_Tax_Standard => _model.INH_Tax_Standard;
        /// <summary>
        /// The rounded amount in the standard currency. May be zero or a negative amount.
        /// 
        /// Was INH.INH_RoundAmount.
        /// </summary>
        public decimal INH_RoundAmount_Standard => _model.INH_RoundAmount_Standard;
        /// <summary>
        /// The amount to pay in the standard currency.
        /// 
        /// NOTE: INH_PayAmount = INH_TotalIncFee + INH_Tax
        /// </summary>
        public decimal INH_PayAmount_Standard => _model.INH_PayAmount_Standard;
        /// <summary>
        /// The direct expense amount in the standard currency.
        /// 
        /// Was INH.INH_DirectExpense.
        /// </summary>
        public decimal INH_DirectExpense_Standard => _model.INH_DirectExpense_Standard;
        /// <summary>
        /// The estimate for emissions in the invoice.
        /// </summary>
        public decimal EmissionEstimate { get; set; }
        /// <summary>
        /// The forecast for emissions in the invoice.
        /// </summary>
        public decimal EmissionForecast { get; set; }
        /// <summary>
        /// The invoice administrative fee in the customer currency.
        /// 
        /// Was INH.INH_InvAdmFeeCur.
        /// </summary>
        public decimal INH_InvAdmFee_Customer => _model.INH_InvAdmFee_Customer;
        /// <summary>
        /// The late payment interest in the customer currency.
        /// 
        /// Was INH.INH_LatePaymentInterestCur.
        /// </summary>
        public decimal INH_LatePaymentInterest_Customer => _model.INH_LatePaymentInterest_Customer;
        /// <summary>
        /// The reminder fee in the customer currency.
        /// 
        /// Was INH.INH_ReminderFeeCur.
        /// </summary>
        public decimal INH_ReminderFee_Customer => _model.INH_ReminderFee_Customer;
        /// <summary>
        /// The invoice total excluding tax and reminder fee in the customer currency.
        /// 
        /// Was INH.INH_TotalCur.
        /// </summary>
        public decimal INH_Total_Customer => _model.INH_Total_Customer;
        /// <summary>
        /// The invoice total including reminder fee but excluding tax in the customer currency.
        /// 
        /// Was INH.INH_TotalIncFeeCur.
        /// </summary>
        public decimal INH_TotalIncFee_Customer => _model.INH_TotalIncFee_Customer;
        /// <summary>
        /// The total tax in the customer currency.
        /// 
        /// Was INH.INH_TaxCur.
        /// </summary>
        public decimal INH_Tax_Customer => _model.INH_Tax_Customer;
        /// <summary>
        /// The rounded amount in the customer currency. May be zero or a negative amount.
        /// 
        /// Was INH.INH_RoundAmountCur.
        /// </summary>
        public decimal INH_RoundAmount_Customer => _model.INH_RoundAmount_Customer;
        /// <summary>
        /// The amount to pay in the customer currency.
        /// 
        /// NOTE: INH_PayAmount = INH_TotalIncFee + INH_Tax
        /// 
        /// Was INH.INH_PayAmountCur.
        /// </summary>
        public decimal INH_PayAmount_Customer => _model.INH_PayAmount_Customer;
        /// <summary>
        /// The direct expense amount in the customer currency.
        /// 
        /// Was INH.INH_DirectExpenseCur.
        /// </summary>
        public decimal INH_DirectExpense_Customer => _model.INH_DirectExpense_Customer;
        /// <summary>
        /// INH.INH_Text.
        /// </summary>
        public string INH_Text => _model.INH_Text;
        /// <summary>
        /// INH.INH_Reference_Office.
        /// </summary>
        public string INH_Reference_Office => _model.INH_Reference_Office;
        /// <summary>
        /// INH.INH_Reference_Customer.
        /// </summary>
        public string INH_Reference_Customer => _model.INH_Reference_Customer;
        /// <summary>
        /// INP.INP_InvoiceFromDate.
        /// </summary>
        public LocalDate? INP_InvoiceFromDate => _model.INP_InvoiceFromDate;
        /// <summary>
        /// INP.INP_InvoiceUntilDate.
        /// </summary>
        public LocalDate INP_InvoiceUntilDate => _model.INP_InvoiceUntilDate;
        /// <summary>
        /// INP.INP_PeriodNo.
        /// </summary>
        public int INP_PeriodNo => _model.INP_PeriodNo;
        /// <summary>
        /// INP.INP_Complete.
        /// </summary>
        public bool INP_Complete => _model.INP_Complete;
        /// <summary>
        /// IPT.IPT_Id. 
        /// </summary>
        public int IPT_Id => _model.IPT_Id;
        /// <summary>
        /// IPD.IPD_InvoiceText.
        /// </summary>
        public string IPD_InvoiceText => _model.IPD_InvoiceText;
        /// <summary>
        /// IPC.IPC_Days.
        /// </summary>
        public int IPC_Days => _model.IPC_Days;
        /// <summary>
        /// IPC.IPC_Id.
        /// </summary>
        public int IPC_Id => _model.IPC_Id;
        /// <summary>
        /// INH_Referer.INH_InvoiceNo.
        /// </summary>
        public int INH_InvoiceNo_Referer => _model.INH_InvoiceNo_Referer;
        /// <summary>
        /// Employee (person on invoice) first name.
        /// </summary>
        public string EMP_FirstName => _model.EMP_FirstName;
        /// <summary>
        /// Employee (person on invoice) last name.
        /// </summary>
        public string EMP_LastName => _model.EMP_LastName;
        /// <summary>
        /// CUS.CUS_CustomerCode.
        /// </summary>
        public string CUS_CustomerCode => _model.CUS_CustomerCode;
        /// <summary>
        /// CUS.CUS_SUP_Code.
        /// </summary>
        public string CUS_SUP_Code => _model.CUS_SUP_Code;
        /// <summary>
        /// CUS_Main.CUS_CustomerCode.
        /// </summary>
        public string CUS_MainCustomerCode => _model.CUS_MainCustomerCode;
        /// <summary>
        /// CUS.CUS_CustomerNumber.
        /// </summary>
        public string CUS_CustomerNumber => _model.CUS_CustomerNumber;
        /// <summary>
        /// CUS_Main.CUS_CustomerNumber.
        /// </summary>
        public string CUS_MainCustomerNumber => _model.CUS_MainCustomerNumber;
        /// <summary>
        /// CUS.CUS_Name.
        /// </summary>
        public string CUS_Name => _model.CUS_Name;
        /// <summary>
        /// CUS_Main.CUS_Name.
        /// </summary>
        public string CUS_MainName => _model.CUS_MainName;
        /// <summary>
        /// CUS.CUS_InvoiceAttachment.
        /// 
        /// When set to yes PODs are send in a seperate attachment.
        /// </summary>
        public bool CUS_InvoiceAttachment => _model.CUS_InvoiceAttachment;
        /// <summary>
        /// CUS.CUS_OrgNo.
        /// </summary>
        public string CUS_OrgNo => _model.CUS_OrgNo;
        /// <summary>
        /// CUS_Main.CUS_OrgNo.
        /// </summary>
        public string CUS_MainOrgNo => _model.CUS_MainOrgNo;
        /// <summary>
        /// CUS.CUS_VatNumber.
        /// 
        /// Value Added Tax Number.
        /// </summary>
        public string CUS_VatNumber => _model.CUS_VatNumber;
        /// <summary>
        /// CUS.CUS_OvtNumber.
        /// 
        /// Other VAT Number.
        /// </summary>
        public string CUS_OvtNumber => _model.CUS_OvtNumber;
        /// <summary>
        /// CUS.CUS_BankAccountNo.
        /// </summary>
        public string CUS_BankAccountNo => _model.CUS_BankAccountNo;
        /// <summary>
        /// CUS.CUS_IBAN.
        /// </summary>
        public string CUS_IBAN => _model.CUS_IBAN;
        /// <summary>
        /// CUS.CUS_BIC.
        /// </summary>
        public string CUS_BIC => _model.CUS_BIC;
        /// <summary>
        /// CUS.CUS_EdiCode.
        /// </summary>
        public string CUS_EdiCode => _model.CUS_EdiCode;
        /// <summary>
        /// CUS.CUS_InvRef.
        /// </summary>
        public string CUS_InvRef => _model.CUS_InvRef;
        /// <summary>
        /// CUS.CUS_AddrLine1Inv.
        /// </summary>
        public string CUS_AddrLine1Inv => _model.CUS_AddrLine1Inv;
        /// <summary>
        /// CUS.CUS_AddrLine2Inv.
        /// </summary>
        public string CUS_AddrLine2Inv => _model.CUS_AddrLine2Inv;
        /// <summary>
        /// CUS.CUS_AddrLine3Inv.
        /// </summary>
        public string CUS_AddrLine3Inv => _model.CUS_AddrLine3Inv;
        /// <summary>
        /// CUS.CUS_InfoInv.
        /// </summary>
        public string CUS_InfoInv => _model.CUS_InfoInv;
        /// <summary>
        /// CUS.CUS_CompanyInv.
        /// </summary>
        public string CUS_CompanyInv => _model.CUS_CompanyInv;
        /// <summary>
        /// CUS.CUS_StreetInv.
        /// </summary>
        public string CUS_StreetInv => _model.CUS_StreetInv;
        /// <summary>
        /// CUS.CUS_StreetNoInv.
        /// </summary>
        public string CUS_StreetNoInv => _model.CUS_StreetNoInv;
        /// <summary>
        /// CUS.CUS_ZipCodeInv.
        /// </summary>
        public string CUS_ZipCodeInv => _model.CUS_ZipCodeInv;
        /// <summary>
        /// CUS.CUS_CityInv.
        /// </summary>
        public string CUS_CityInv => _model.CUS_CityInv;
        /// <summary>
        /// CUS.CUS_CountryInv.
        /// </summary>
        public string CUS_CountryInv => _model.CUS_CountryInv;
        /// <summary>
        /// CUS.CUS_CountryCodeInv.
        /// </summary>
        public string CUS_CountryCodeInv => _model.CUS_CountryCodeInv;
        /// <summary>
        /// CUS.CUS_CountryAlpha3Inv.
        /// </summary>
        public string CUS_CountryAlpha3Inv => _model.CUS_CountryAlpha3Inv;
        /// <summary>
        /// CUS.CUS_EmailAddress.
        /// </summary>
        public string CUS_EmailAddress => _model.CUS_EmailAddress;
        /// <summary>
        /// CUS.CUS_EmailAddressInv.
        /// </summary>
        public string CUS_EmailAddressInv => _model.CUS_EmailAddressInv;
        /// <summary>
        /// CUS.CUS_Phone1.
        /// </summary>
        public string CUS_Phone1 => _model.CUS_Phone1;
        /// <summary>
        /// CUS.CUS_Phone2.
        /// </summary>
        public string CUS_Phone2 => _model.CUS_Phone2;
        /// <summary>
        /// CUS.CUS_FaxNo.
        /// </summary>
        public string CUS_FaxNo => _model.CUS_FaxNo;
        /// <summary>
        /// CUS.CUS_NoInterest.
        /// 
        /// When set to yes no invoice interests will be applied.
        /// </summary>
        public bool CUS_NoInterest => _model.CUS_NoInterest;
        /// <summary>
        /// CUS.CUS_InternalCustomer.  
        /// 
        /// Internal invoicing.
        /// </summary>
        public bool CUS_InternalCustomer => _model.CUS_InternalCustomer;
        /// <summary>
        /// Foreign Key: IRO.IRO_Id.
        /// </summary>
        public int IRO_Id => _model.IRO_Id;
        /// <summary>
        /// Foreign Key: IRT.IRT_Id.
        /// </summary>
        public int IRT_Id => _model.IRT_Id;
        /// <summary>
        /// IRO.IRO_CreateDate.
        /// 
        /// The exact date and time the invoice reminder was created.
        /// </summary>
        public DateTime IRO_CreateDate => _model.IRO_CreateDate;
        /// <summary>
        /// The amount left to pay in and fee in the standard (office default) currency.
        /// 
        /// Was: IRE.IRE_LeftToPay.
        /// </summary>
        public decimal IRE_LeftToPay_Standard => _model.IRE_LeftToPay_Standard;
        /// <summary>
        /// The amount left to pay in and fee in the customer currency.
        /// 
        /// Was: IRE.IRE_LeftToPayCur.
        /// </summary>
        public decimal IRE_LeftToPay_Customer => _model.IRE_LeftToPay_Customer;
        /// <summary>
        /// IRT.IRT_Name.
        /// </summary>
        public string IRT_Name => _model.IRT_Name;
        /// <summary>
        /// IRT.IRT_Descr.
        /// </summary>
        public string IRT_Descr => _model.IRT_Descr;
        /// <summary>
        /// CCP.CCP_Name.
        /// 
        /// The payment method when paid: Bankgiro, Plusgiro, Cash, etc.
        /// </summary>
        public string CCP_Name => _model.CCP_Name;
        /// <summary>
        /// USR.USR_CompleteName.
        /// 
        /// The user that created the invoice.
        /// </summary>
        public string CreatedBy => _model.CreatedBy;
        /// <summary>
        /// ICC.ICC_Code.
        /// 
        /// The invoice class: Invoice, Credit note, Net, Flat rate.
        /// </summary>
        public string ICC_Code => _model.ICC_Code;
        /// <summary>
        /// ICC.ICC_Name. 
        /// 
        /// The invoice class: Invoice, Credit note, Net, Flat rate.
        /// </summary>
        public string ICC_Name => _model.ICC_Name;
        /// <summary>
        /// BAN.BAN_ClearingCode.
        /// </summary>
        public string BAN_ClearingCode => _model.BAN_ClearingCode;
        /// <summary>
        /// BAN.BAN_Name.
        /// </summary>
        public string BAN_Name => _model.BAN_Name;
        /// <summary>
        /// Unprefixed Foreign Key: REG.REG_Id 
        /// </summary>
        public int REG_Id => _model.REG_Id;
        /// <summary>
        /// These alternate names return the same values as the properties they read. IRE_LeftToPay
        /// gives the standard-currency amount, not the customer one.
        /// </summary>
        public string IPT_InvoiceText => IPD_InvoiceText;
        public decimal IRE_LeftToPay => IRE_LeftToPay_Standard;
        public string CUR_Code_Customer => INH_CUR_Code_Customer;
        public string CUR_Code_Standard => INH_CUR_Code_Standard;

        /// <summary>
        /// Each of these reads Office, which queries the cache again on every access. Most of them
        /// dereference Office directly, so they require the office for OFF_Id to be present in the
        /// cache. Only the two image values use a null-conditional on Office itself.
        /// </summary>
        public string OFF_InvText => Office.OFF_InvText;
        public string OFF_BoardLocation => Office.OFF_BoardLocation;
        public string OFF_AccountNoBG => Office.OFF_AccountNoBG;
        public string OFF_AccountNoPG => Office.OFF_AccountNoPG;
        public string OFF_OrgNo => Office.OFF_OrgNo;
        public string OFF_VatNumber => Office.OFF_VatNumber;
        public string OFF_OvtNumber => Office.OFF_OvtNumber;
        public string OFF_IBAN => Office.OFF_IBAN;
        public string OFF_BIC => Office.OFF_BIC;
        public string OFF_AddrLine1Inv => Office.OFF_AddrLine1Inv;
        public string OFF_AddrLine2Inv => Office.OFF_AddrLine2Inv;
        public string OFF_AddrLine3Inv => Office.OFF_AddrLine3Inv;
        public string OFF_CompanyInv => Office.OFF_CompanyInv;
        public string OFF_StreetInv => Office.OFF_StreetInv;
        public string OFF_StreetNoInv => Office.OFF_StreetNoInv;
        public string OFF_ZipCodeInv => Office.OFF_ZipCodeInv;
        public string OFF_CityInv => Office.OFF_CityInv;
        /// <summary>
        /// The name falls back to an empty string when the office has no country. The code on the
        /// next line is left null in that case.
        /// </summary>
        public string OFF_CountryInv => Office.Country?.COU_Name ?? "";
        public string? OFF_CountryCodeInv => Office.Country?.COU_Code;
        public string OFF_NameInv => Office.OFF_NameInv;
        public string OFF_RemarkTimeInv => Office.OFF_RemarkTimeInv;
        public string OFF_InvoiceReference => Office.OFF_InvoiceReference;
        public string OFF_ContactPhoneInv => Office.OFF_ContactPhoneInv;
        public string OFF_ContactFaxInv => Office.OFF_ContactFaxInv;
        public string OFF_ContactEmailInv => Office.OFF_ContactEmailInv;
        public string OFF_ContactUrlInv => Office.OFF_ContactUrlInv;
        public string OFF_BankDetailsInv => Office.OFF_BankDetailsInv;
        public string OFF_OfficeDetailsInv => Office.OFF_OfficeDetailsInv;
        public bool OFF_InvoicePricesIncludeFuelExtra => Office.OFF_InvoicePricesIncludeFuelExtra;
        public bool OFF_InvoicePricesIncludeCurrencyExtra => Office.OFF_InvoicePricesIncludeCurrencyExtra;
        /// <summary>
        /// These return null either when Office is null or when the office has no image. The
        /// HasSmallImage and HasLargeImage flags below read Office without that guard.
        /// </summary>
        public byte[]? OFF_SmallImage => Office?.OFF_SmallImage;
        public byte[]? OFF_LargeImage => Office?.OFF_LargeImage;
        public bool OFF_HasSmallImage => Office.OFF_HasSmallImage;
        public bool OFF_HasLargeImage => Office.OFF_HasLargeImage;

        /// <summary>
        /// Region is looked up by OFF_Id and REG_Id on each read. When it is missing, every value
        /// here falls back instead of throwing: strings become "", images become null and flags
        /// become false.
        /// </summary>
        public string REG_Name => Region?.REG_Name ?? "";
        public string REG_Code => Region?.REG_Code ?? "";
        public string REG_Descr => Region?.REG_Descr ?? "";
        public string REG_NameInv => Region?.REG_NameInv ?? "";
        public string REG_OrgNo => Region?.REG_OrgNo ?? "";
        public string REG_BoardLocation => Region?.REG_BoardLocation ?? "";
        public string REG_EmailAddress => Region?.REG_EmailAddress ?? "";
        public string REG_PhoneNo => Region?.REG_PhoneNo ?? "";
        public string REG_FaxNo => Region?.REG_FaxNo ?? "";
        public string REG_AccountNoBG => Region?.REG_AccountNoBG ?? "";
        public string REG_AccountNoPG => Region?.REG_AccountNoPG ?? "";
        public string REG_VATNumber => Region?.REG_VATNumber ?? "";
        public string REG_OVTNumber => Region?.REG_OVTNumber ?? "";
        public string REG_IBAN => Region?.REG_IBAN ?? "";
        public string REG_BIC => Region?.REG_BIC ?? "";
        public string REG_AddrLine1Inv => Region?.REG_AddrLine1Inv ?? "";
        public string REG_AddrLine2Inv => Region?.REG_AddrLine2Inv ?? "";
        public string REG_AddrLine3Inv => Region?.REG_AddrLine3Inv ?? "";
        public string REG_CompanyInv => Region?.REG_CompanyInv ?? "";
        public string REG_StreetInv => Region?.REG_StreetInv ?? "";
        public string REG_StreetNoInv => Region?.REG_StreetNoInv ?? "";
        public string REG_CityInv => Region?.REG_CityInv ?? "";
        public string REG_ZipCodeInv => Region?.REG_ZipCodeInv ?? "";
        /// <summary>
        /// The country comes from the region's CountryInvoice. Both the name and the code are ""
        /// when either the region or its invoice country is missing.
        /// </summary>
        public string REG_CountryInv => Region?.CountryInvoice?.COU_Name ?? "";
        public string REG_CountryCodeInv => Region?.CountryInvoice?.COU_Code ?? "";
        public string REG_RemarkTimeInv => Region?.REG_RemarkTimeInv ?? "";
        public string REG_InvText => Region?.REG_InvText ?? "";
        public string REG_InvoiceReference => Region?.REG_InvoiceReference ?? "";
        public string REG_ContactPhoneInv => Region?.REG_ContactPhoneInv ?? "";
        public string REG_ContactFaxInv => Region?.REG_ContactFaxInv ?? "";
        public string REG_ContactEmailInv => Region?.REG_ContactEmailInv ?? "";
        public string REG_ContactUrlInv => Region?.REG_ContactUrlInv ?? "";
        public string REG_BankDetailsInv => Region?.REG_BankDetailsInv ?? "";
        public string REG_OfficeDetailsInv => Region?.REG_OfficeDetailsInv ?? "";
        public byte[]? REG_SmallImage => Region?.REG_SmallImage;
        public byte[]? REG_LargeImage => Region?.REG_LargeImage;
        public bool REG_HasSmallImage => Region?.REG_HasSmallImage ?? false;
        public bool REG_HasLargeImage => Region?.REG_HasLargeImage ?? false;

        /// <summary>
        /// Builds a new list owned by this header on each read. A delivery is kept when at least
        /// one price on its invoice row has a nonzero standard price, and the break stops after
        /// that first hit so each delivery is added once. For example, prices of 0 and 0 drop the
        /// delivery, while 0 and -50 keep it. A delivery with no prices is dropped.
        /// </summary>
        public DeliveryList DeliveriesExcludingNoPrice
        {
            get
            {
                var list = new DeliveryList(this);

                foreach (var d in Deliveries)
                {
                    foreach (var p in d.InvoiceRow.Prices)
                    {
                        if (p.PRI_Price_Standard != 0) // Exclude delivery from delivery list when delivery price is 0.
                        {
                            list.Add(d);
                            break;
                        }
                    }
                }

                return list;
            }
        }

        public string TAX_Code_FuelExtra
        {
            get
            {
                // Removes duplicate tax codes, sorts them, and joins them with commas. For
                // example, fuel extras with codes "B", "A" and "B" give "A,B". When there are no
                // fuel extras the result is an empty string.
                List<string> codes = [.. FuelExtras.Select(item => item.TAX_Code).Distinct()];
                codes.Sort();

                return string.Join(",", codes);
            }
        }

        public string TAX_Code_CurrencyExtra
        {
            get
            {
                // Applies the same distinct, sort and join rule to the currency extras' tax codes,
                // giving "" when the list is empty.
                List<string> codes = [.. CurrencyExtras.Select(item => item.TAX_Code).Distinct()];
                codes.Sort();

                return string.Join(",", codes);
            }
        }

        /// <summary>
        /// Recomputed on every read by summing the standard amount of each fuel extra row; the
        /// result is 0 when there are none.
        /// </summary>
        public decimal INH_FuelExtra_Standard
        {
            get
            {
                decimal amount = 0;

                foreach (var fuelExtra in FuelExtras)
                {
                    amount += fuelExtra.IHF_Amount_Standard;
                }

                return amount;
            }
        }

        /// <summary>
        /// The customer-currency counterpart of INH_FuelExtra_Standard, built by the same summing
        /// loop.
        /// </summary>
        public decimal INH_FuelExtra_Customer
        {
            get
            {
                decimal amount = 0;

                foreach (var fuelExtra in FuelExtras)
                {
                    amount += fuelExtra.IHF_Amount_Customer;
                }

                return amount;
            }
        }

        /// <summary>
        /// Sums the standard amount of each currency extra row on every read, giving 0 for an empty
        /// list.
        /// </summary>
        public decimal INH_CurrencyExtra_Standard
        {
            get
            {
                decimal amount = 0;

                foreach (var currencyExtra in CurrencyExtras)
                {
                    amount += currencyExtra.IHC_Amount_Standard;
                }

                return amount;
            }
        }

        /// <summary>
        /// The customer-currency counterpart of INH_CurrencyExtra_Standard.
        /// </summary>
        public decimal INH_CurrencyExtra_Customer
        {
            get
            {
                decimal amount = 0;

                foreach (var currencyExtra in CurrencyExtras)
                {
                    amount += currencyExtra.IHC_Amount_Customer;
                }

                return amount;
            }
        }

        /// <summary>
        /// Adds the standard price of every price on every row except the two fuel extra price
        /// types, then adds each manual row amount. For example, row prices of 100 (base) and 12
        /// (fuel extra) plus a manual row of 5 give 105. Office settings are ignored here, so
        /// currency extra and delivery option prices are always counted.
        /// </summary>
        public decimal INH_TotalExcludingFuelExtra_Standard
        {
            get
            {
                decimal amount = 0;

                foreach (Row row in Rows)
                {
                    foreach (PriceObject price in row.Prices)
                    {
                        // The negated "and not" pattern is true for any price type other than the
                        // two fuel extra types.
                        if (price.PRI_PPT_Id is not PPT_PricePriceType.FuelExtra_Standard 
                                             and not PPT_PricePriceType.FuelExtra_Customer)
                        {
                            amount += price.PRI_Price_Standard;
                        }
                    }
                }

                foreach (ManualRow mr in ManualRows)
                {
                    amount += mr.IRM_Amount_Standard;
                }

                return amount;
            }
        }

        /// <summary>
        /// Same walk and filter as the standard version, but it sums customer-currency price and
        /// manual row amounts.
        /// </summary>
        public decimal INH_TotalExcludingFuelExtra_Customer
        {
            get
            {
                decimal amount = 0;

                foreach (Row row in Rows)
                {
                    foreach (PriceObject price in row.Prices)
                    {
                        if (price.PRI_PPT_Id is not PPT_PricePriceType.FuelExtra_Standard 
                                             and not PPT_PricePriceType.FuelExtra_Customer)
                        {
                            amount += price.PRI_Price_Customer;
                        }
                    }
                }

                foreach (ManualRow mr in ManualRows)
                {
                    amount += mr.IRM_Amount_Customer;
                }

                return amount;
            }
        }

        /// <summary>
        /// Walks the same rows as the totals above, but keeps only prices that
        /// CheckPriceObjectIncluded accepts with every override off, so the office settings decide.
        /// Manual rows are always added. Example: if the office excludes fuel extra, prices of 100
        /// and 12 (fuel) plus a manual row of 5 give 105; if the office includes it, they give 117.
        /// Delivery option prices are flagged only by Associate, so reading before that counts
        /// them.
        /// </summary>
        public decimal TotalAccordingToOfficeSettings_Standard
        {
            get
            {
                decimal amount = 0;

                foreach (Row row in Rows)
                {
                    foreach (PriceObject price in row.Prices)
                    {
                        if (CheckPriceObjectIncluded(price))
                        {
                            amount += price.PRI_Price_Standard;
                        }
                    }
                }

                foreach (ManualRow mr in ManualRows)
                {
                    amount += mr.IRM_Amount_Standard;
                }

                return amount;
            }
        }

        /// <summary>
        /// The customer-currency counterpart, using the same inclusion check and adding manual rows
        /// in the customer currency.
        /// </summary>
        public decimal TotalAccordingToOfficeSettings_Customer
        {
            get
            {
                decimal amount = 0;

                foreach (Row row in Rows)
                {
                    foreach (PriceObject price in row.Prices)
                    {
                        if (CheckPriceObjectIncluded(price))
                        {
                            amount += price.PRI_Price_Customer;
                        }
                    }
                }

                foreach (ManualRow mr in ManualRows)
                {
                    amount += mr.IRM_Amount_Customer;
                }

                return amount;
            }
        }

        /// <summary>
        /// Sums each row's standard discount. Manual rows carry no discount here, and the result is
        /// 0 when there are no rows.
        /// </summary>
        public decimal RowDiscount_Standard
        {
            get
            {
                decimal rowDiscount = 0;

                foreach (Row row in Rows)
                {
                    rowDiscount += row.Discount_Standard;
                }

                return rowDiscount;
            }
        }

        /// <summary>
        /// Sums each row's customer-currency discount on every read.
        /// </summary>
        public decimal RowDiscount_Customer
        {
            get
            {
                decimal rowDiscount = 0;

                foreach (Row row in Rows)
                {
                    rowDiscount += row.Discount_Customer;
                }

                return rowDiscount;
            }
        }

        /// <summary>
        /// Subtracts the summed row discounts, as stored, from the invoice total. For example, a
        /// total of 900 with discounts summing to 100 gives 800; if the discounts are stored as
        /// -100, the result is 1000.
        /// </summary>
        public decimal TotalNoRowDiscount_Standard => INH_Total_Standard - RowDiscount_Standard;

        public decimal TotalNoRowDiscount_Customer => INH_Total_Customer - RowDiscount_Customer;

        /// <summary>
        /// The invoice total minus the amount left to pay. For example, 1000 - 250 gives 750, and
        /// when the amount left to pay equals the total the result is 0.
        /// </summary>
        public decimal PaidAmount_Standard => INH_Total_Standard - IRE_LeftToPay_Standard;

        public decimal PaidAmount_Customer => INH_Total_Customer - IRE_LeftToPay_Customer;

        /// <summary>
        /// An alternate name that always returns the standard-currency paid amount.
        /// </summary>
        public decimal PayedAmount => PaidAmount_Standard;

        /// <summary>
        /// Builds a new list with a null owner on each read. It contains the attachments of the
        /// top-level deliveries, ordered by delivery and then by attachment. Children held inside a
        /// delivery's combination or consignment lists are not visited.
        /// </summary>
        public DeliveryAttachmentList Attachments
        {
            get
            {
                DeliveryAttachmentList attachmentList = new DeliveryAttachmentList(null);

                foreach (Delivery delivery in Deliveries)
                {
                    foreach (DeliveryAttachment attachment in delivery.Attachments)
                    {
                        attachmentList.Add(attachment);
                    }
                }
                
                return attachmentList;
            }
        }

        /// <summary>
        /// Builds a new list owned by this header on each read. It contains the deliveries from
        /// Deliveries whose DEL_OSC_Id is 0; any nonzero value excludes the delivery. It does not
        /// read the separate ScheduledTemplates list.
        /// </summary>
        public DeliveryList NotScheduledTemplates
        {
            get
            {
                DeliveryList list = new DeliveryList(this);

                foreach (Delivery delivery in Deliveries)
                {
                    if (delivery.DEL_OSC_Id == 0) // Exclude delivery from delivery list when delivery is scheduled template.
                    {
                        list.Add(delivery);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Queries the cache by OFF_Id on every access, including each time one of the OFF_ values
        /// above is read.
        /// </summary>
        public Office? Office => _cache.Offices.GetSingle(OFF_Id);

        /// <summary>
        /// Customer and Region are looked up by the office id together with the header's own
        /// customer or region id.
        /// </summary>
        public Customer? Customer => _cache.Customers.GetSingle(OFF_Id, INH_CUS_Id, true);

        public Region? Region => _cache.Regions.GetSingle(OFF_Id, REG_Id, true);
        /// <summary>
        /// Uses the session user id from the global data, not any user stored on the invoice, so
        /// the result depends on who is running the report.
        /// </summary>
        public ApplicationUser? CurrentUser => _cache.ApplicationUsers.GetSingle(OFF_Id, _globalData.USR_Id, true);

        /// <summary>
        /// Creates a new helper on every read and summarizes the current
        /// SalesLedgerTransactionItems. The result is not cached.
        /// </summary>
        public List<AccountingRow> Accounting
        {
            get
            {
                var accountingRowHelper = _invoicesAccountingRowHelperFactory.Create();
                return accountingRowHelper.GetSummarizedAccountingRows(SalesLedgerTransactionItems);
            }
        }

        /// <summary>
        /// Settable only during construction. The main constructor derives it from the loaded ids;
        /// the second constructor fixes it at (1, 1).
        /// </summary>
        public Key Key { get; init; }

    #endregion

    #region Constructor

        /// <summary>
        /// Main constructor. It stores the dependencies, creates the masked prices and the empty
        /// owned lists, assigns the model, loads it, and finally builds Key. It does not call
        /// Associate, so DeliveryOptions, PriceItems, the emission totals and the delivery option
        /// price flags stay unset until the caller does.
        /// </summary>
        public Header(IRowFactory rowFactory,
                      IAccountingRowHelperFactory invoicesAccountingRowHelperFactory,
                      IHeaderDeliverOptionFactory headerDeliverOptionFactory,
                      ISalesLedgerTransactionItemFactory invoicesSalesLedgerTransactionItemFactory,
                      IDeliveryPackageFactory deliveryPackageFactory,
                      IDeliveryShipmentFactory deliveryShipmentFactory,
                      IDeliveryFactory invoicesDeliveryFactory,
                      IPriceObjectFactory invoicesPriceObjectFactory,
                      IHeaderTaxFactory invoicesHeaderTaxFactory,
                      IDeliveryDirectExpenseFactory deliveryDirectExpenseFactory,
                      IDeliveryExpenseFactory deliveryExpenseFactory,
                      IDeliveryAddServiceFactory deliveryAddServiceFactory,
                      IDeliveryPodFactory deliveryPodFactory,
                      IDeliveryCostPriceItemFactory deliveryCostPriceItemFactory,
                      IDeliveryPriceItemFactory deliveryPriceItemFactory,
                      IDeliveryAttachmentFactory deliveryAttachmentFactory,
                      ICache cache,
                      IGlobalData globalData,
                      Cyritia.Main.Model.ReportData.Invoices.Header model)
        {
            _rowFactory = rowFactory;
            _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
            _headerDeliverOptionFactory = headerDeliverOptionFactory;
            _invoicesSalesLedgerTransactionItemFactory = invoicesSalesLedgerTransactionItemFactory;
            _deliveryPackageFactory = deliveryPackageFactory;
            _deliveryShipmentFactory = deliveryShipmentFactory;
            _invoicesDeliveryFactory = invoicesDeliveryFactory;
            _invoicesPriceObjectFactory = invoicesPriceObjectFactory;
            _invoicesHeaderTaxFactory = invoicesHeaderTaxFactory;
            _deliveryDirectExpenseFactory = deliveryDirectExpenseFactory;
            _deliveryExpenseFactory = deliveryExpenseFactory;
            _deliveryAddServiceFactory = deliveryAddServiceFactory;
            _deliveryPodFactory = deliveryPodFactory;
            _deliveryCostPriceItemFactory = deliveryCostPriceItemFactory;
            _deliveryPriceItemFactory = deliveryPriceItemFactory;
            _deliveryAttachmentFactory = deliveryAttachmentFactory;
            _cache = cache;
            _globalData = globalData;
            
            MaskedPrice_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Price_Customer, this);
            MaskedPrice_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Price_Standard, this);
            MaskedTax_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Tax_Customer, this);
            MaskedTax_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Tax_Standard, this);
            MaskedPriceTaxIncluded_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_PriceTaxIncluded_Customer, this);
            MaskedPriceTaxIncluded_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_PriceTaxIncluded_Standard, this);
            MaskedDiscount_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Discount_Customer, this);
            MaskedDiscount_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Discount_Standard, this);

            // The lists must exist before Load, because LoadLists only adds to them and looks
            // parents up through their indexers.
            Rows = new RowList(this);
            Taxes = new HeaderTaxList(this);
            FuelExtras = new HeaderFuelExtraList(this);
            CurrencyExtras = new HeaderCurrencyExtraList(this);
            Deliveries = new DeliveryList(this);
            ScheduledTemplates = new DeliveryList(this);
            ManualRows = new ManualRowList(this);
            InvoiceInterests = new InvoiceInterestList(this);
            ReminderFees = new ReminderFeeList(this);
            // Stays empty until Associate appends each delivery's price items.
            PriceItems = new DeliveryPriceItemList(null);
            SalesLedgerTransactionItems = [];
            ResourceCredits = [];
            ResourceCorrections = [];

            // _model must be assigned before Load. Load reads INH_RPT_Id, IPT_Id and IRT_Id
            // through pass-through properties, and the later LoadLists loops read PODs, price
            // items, attachments and similar lists from _model rather than from the parameter.
            _model = model;
            Load(model);

            // Built last so that OFF_Id and INH_Id come from the model just assigned.
            Key = new Key(OFF_Id, INH_Id);
        }

        /// <summary>
        /// Builds an empty header over a new blank model and never calls Load, so every list stays
        /// empty. The masked prices and most lists are still created, so the pass-through and
        /// computed properties can be read without loading data.
        /// </summary>
        public Header(IRowFactory rowFactory,
                      IAccountingRowHelperFactory invoicesAccountingRowHelperFactory,
                      IHeaderDeliverOptionFactory headerDeliverOptionFactory,
                      ISalesLedgerTransactionItemFactory invoicesSalesLedgerTransactionItemFactory,
                      IDeliveryPackageFactory deliveryPackageFactory,
                      IDeliveryShipmentFactory deliveryShipmentFactory,
                      IDeliveryFactory invoicesDeliveryFactory,
                      IPriceObjectFactory invoicesPriceObjectFactory,
                      IHeaderTaxFactory invoicesHeaderTaxFactory,
                      ICache cache,
                      IGlobalData globalData)
        {
            _rowFactory = rowFactory;
            _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
            _headerDeliverOptionFactory = headerDeliverOptionFactory;
            _invoicesSalesLedgerTransactionItemFactory = invoicesSalesLedgerTransactionItemFactory;
            _deliveryPackageFactory = deliveryPackageFactory;
            _deliveryShipmentFactory = deliveryShipmentFactory;
            _invoicesDeliveryFactory = invoicesDeliveryFactory;
            _invoicesPriceObjectFactory = invoicesPriceObjectFactory;
            _invoicesHeaderTaxFactory = invoicesHeaderTaxFactory;
            _cache = cache;
            _globalData = globalData;
            
            MaskedPrice_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Price_Customer, this);
            MaskedPrice_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Price_Standard, this);
            MaskedTax_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Tax_Customer, this);
            MaskedTax_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Tax_Standard, this);
            MaskedPriceTaxIncluded_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_PriceTaxIncluded_Customer, this);
            MaskedPriceTaxIncluded_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_PriceTaxIncluded_Standard, this);
            MaskedDiscount_Customer = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Discount_Customer, this);
            MaskedDiscount_Standard = new MaskedPrice(MaskedPrice.UsePriceValue.PRI_Discount_Standard, this);

            Rows = new RowList(this);
            Taxes = new HeaderTaxList(this);
            FuelExtras = new HeaderFuelExtraList(this);
            CurrencyExtras = new HeaderCurrencyExtraList(this);
            Deliveries = new DeliveryList(this);
            ScheduledTemplates = new DeliveryList(this);
            ManualRows = new ManualRowList(this);
            InvoiceInterests = new InvoiceInterestList(this);
            ReminderFees = new ReminderFeeList(this);
            PriceItems = new DeliveryPriceItemList(null);

            _model = new Cyritia.Main.Model.ReportData.Invoices.Header();

            // Fixed at (1, 1) rather than derived from the blank model's ids.
            Key = new Key(1, 1);

            // Built from the ids of the blank model assigned just above, because no Load call sets
            // them here.
            IsReferencePricingUnitType = new ComparisonContainer(INH_RPT_Id);
            IsPeriodType = new ComparisonContainer(IPT_Id);
            IsReminderType = new ComparisonContainer(IRT_Id);
        }
        /// <summary>
        /// Fills the lists first and then captures the three comparison ids. Because the ids are
        /// copied into the containers, later changes to the model are not reflected in them.
        /// </summary>
        private void Load(Cyritia.Main.Model.ReportData.Invoices.Header model)
        {
            LoadLists(model);

            // Comparison Containers

            IsReferencePricingUnitType = new ComparisonContainer(INH_RPT_Id);
            IsPeriodType = new ComparisonContainer(IPT_Id);
            IsReminderType = new ComparisonContainer(IRT_Id);
        }

        /// <summary>
        /// Turns each model list into report objects. The loop order matters: rows come before
        /// prices, deliveries before anything keyed by a delivery, consignment children before
        /// consignment shipments and packages, and plain packages before combination packages. Any
        /// record whose parent cannot be found through an indexer is skipped without error.
        /// </summary>
        private void LoadLists(Cyritia.Main.Model.ReportData.Invoices.Header model)
        {
            // Fuel and currency extras are wrapped directly with their constructors, without a
            // factory.
            foreach (Cyritia.Main.Model.ReportData.Invoices.HeaderFuelExtra fuelExtra in model.FuelExtras)
            {
                FuelExtras.Add(new HeaderFuelExtra(fuelExtra));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.HeaderCurrencyExtra currencyExtra in model.CurrencyExtras)
            {
                CurrencyExtras.Add(new HeaderCurrencyExtra(currencyExtra));
            }

            // Taxes are built through the injected tax factory and stored in model order.
            foreach (Cyritia.Main.Model.ReportData.Invoices.HeaderTax tax in model.Taxes)
            {
                var taxRow = _invoicesHeaderTaxFactory.Create(tax);
                Taxes.Add(taxRow);
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.HeaderRow row in model.Rows)
            {
                Rows.Add(_rowFactory.Create(row));
            }

            // Each price is created with this header and attached to the row found by its office
            // id and PRI_INR_Id. A price whose row is not in Rows is dropped, which is why Rows
            // must already be filled.
            foreach (Cyritia.Main.Model.ReportData.Invoices.PriceObject price in model.Prices)
            {
                PriceObject priceObject = _invoicesPriceObjectFactory.Create(price, this);

                Row row = Rows[priceObject.OFF_Id, priceObject.PRI_INR_Id];

                row?.Prices.Add(priceObject);
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.ManualRow row in model.ManualRows)
            {
                ManualRows.Add(new ManualRow(row));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.InvoiceInterest invoiceInterest in model.InvoiceInterests)
            {
                InvoiceInterests.Add(new InvoiceInterest(invoiceInterest));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.ReminderFee reminder in model.ReminderFees)
            {
                ReminderFees.Add(new ReminderFee(reminder));
            }

            // These become the top-level deliveries that every later loop uses as its lookup
            // target.
            foreach (Cyritia.Main.Model.ReportData.Invoices.Delivery deliveryModel in model.Deliveries)
            {
                var delivery = _invoicesDeliveryFactory.Create(deliveryModel);
                Deliveries.Add(delivery);
            }

            // Attaches plain packages by PAC_DEL_Id. This must run before the CombinationPackages
            // loop, which scans the parent's Packages for a match.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryPackage package in model.Packages)
            {
                Delivery? delivery = Deliveries[package.OFF_Id, package.PAC_DEL_Id];
                delivery?.Packages.Add(_deliveryPackageFactory.Create(package));
            }

            // Each combination child becomes its own Delivery object. It is added to the parent
            // found by DEL_Id_Combination and gets a back reference in Parent, but it is never
            // added to Deliveries. A child whose parent is missing is discarded.
            foreach (Cyritia.Main.Model.ReportData.Invoices.Delivery child in model.CombinationChildren)
            {
                var childDelivery = _invoicesDeliveryFactory.Create(child);

                Delivery? parentDelivery = Deliveries[childDelivery.OFF_Id, childDelivery.DEL_Id_Combination];

                if (parentDelivery != null)
                {
                    parentDelivery.CombinationChildren.Add(childDelivery);
                    childDelivery.Parent = parentDelivery;
                }
            }

            // Consignment children are linked through DEL_Id_Consignment in the same way. They
            // must be in place before the consignment shipment and package loops below look them
            // up.
            foreach (Cyritia.Main.Model.ReportData.Invoices.Delivery child in model.ConsignmentChildren)
            {
                var childDelivery = _invoicesDeliveryFactory.Create(child);
                var parentDelivery = Deliveries[childDelivery.OFF_Id, childDelivery.DEL_Id_Consignment];

                if (parentDelivery != null)
                {
                    parentDelivery.ConsignmentChildren.Add(childDelivery);
                    childDelivery.Parent = parentDelivery;
                }
            }

            // Each shipment is added to the parent's ConsignmentShipments. When the child found by
            // SHI_DEL_Id exists, the same object is also added to that child's Shipments. A
            // shipment with a parent but no matching child stays on the parent only; one without a
            // parent is dropped.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryShipment shipment in model.ConsignmentShipments)
            {
                var deliveryShipment = _deliveryShipmentFactory.Create(shipment);

                Delivery? parentDelivery = Deliveries[shipment.OFF_Id, shipment.SHI_DEL_Id_Consignment];

                if (parentDelivery != null)
                {
                    parentDelivery.ConsignmentShipments.Add(deliveryShipment);

                    Delivery? childDelivery = parentDelivery.ConsignmentChildren[shipment.OFF_Id, shipment.SHI_DEL_Id];

                    childDelivery?.Shipments.Add(deliveryShipment);
                }
            }

            // A consignment package needs both its parent, found by SHI_DEL_Id_Consignment, and
            // its child, found by PAC_DEL_Id. The same object then goes to the child's Packages
            // and the parent's ConsignmentPackages; otherwise it is dropped.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryPackage package in model.ConsignmentPackages)
            {
                var deliveryPackage = _deliveryPackageFactory.Create(package);

                Delivery? parentDelivery = Deliveries[package.OFF_Id, package.SHI_DEL_Id_Consignment];
                // If the parent is missing, the null-conditional makes the child null, and the
                // package is skipped.
                Delivery? childDelivery = parentDelivery?.ConsignmentChildren[package.OFF_Id, package.PAC_DEL_Id];

                if (childDelivery != null)
                {
                    childDelivery.Packages.Add(deliveryPackage);
                    parentDelivery?.ConsignmentPackages.Add(deliveryPackage);
                }
            }
            
            // Finds the parent by DEL_DEL_Id_Combination and the child by PAC_DEL_Id, then links
            // the new package both ways with the first parent package whose PAC_PAC_Id_Combination
            // equals its PAC_Id. For example, a parent package pointing at 42 is paired with
            // combination package 42. The package is added to the child even when no parent
            // package matches.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryPackage package in model.CombinationPackages)
            {
                var deliveryPackage = _deliveryPackageFactory.Create(package);

                Delivery? parentDelivery = Deliveries[package.OFF_Id, package.DEL_DEL_Id_Combination];
                Delivery? childDelivery = parentDelivery?.CombinationChildren[package.OFF_Id, package.PAC_DEL_Id];

                // The null-forgiving operator on parentDelivery holds here, because the child can
                // only be non-null when the parent lookup succeeded.
                if (childDelivery != null)
                {
                    // Set packages as combination parent and child
                    foreach (var parentPackage in parentDelivery!.Packages)
                    {
                        if (deliveryPackage.PAC_Id == parentPackage.PAC_PAC_Id_Combination)
                        {
                            parentPackage.CombinationPackage = deliveryPackage;
                            deliveryPackage.CombinationPackage = parentPackage;
                            break;
                        }
                    }

                    childDelivery.Packages.Add(deliveryPackage);
                }
            }

            // Scheduled templates are built through the same delivery factory but kept in their
            // own list, with no child records attached.
            foreach (Cyritia.Main.Model.ReportData.Invoices.Delivery delivery in model.ScheduledTemplates)
            {
                ScheduledTemplates.Add(_invoicesDeliveryFactory.Create(delivery));
            }

            // These items are the input that the Accounting property summarizes.
            foreach (Cyritia.Main.Model.ReportData.Invoices.SalesLedgerTransactionItem item in model.SalesLedgerTransactionItems)
            {
                SalesLedgerTransactionItems.Add(_invoicesSalesLedgerTransactionItemFactory.Create(item));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.ResourceCredit creditModel in model.ResourceCredits)
            {
                ResourceCredits.Add(new ResourceCredit(creditModel));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.ResourceCredit correctionModel in model.ResourceCorrections)
            {
                ResourceCorrections.Add(new ResourceCredit(correctionModel));
            }
            
            // New "child" lists

            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryShipment shipment in model.Shipments)
            {
                Delivery? delivery = Deliveries[shipment.OFF_Id, shipment.SHI_DEL_Id];
                delivery?.Shipments.Add(_deliveryShipmentFactory.Create(shipment));
            }

            // Addresses are matched on SHI_DEL_Id and passed to AddAddress rather than a plain
            // Add.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryAddress address in model.AddressesFrom)
            {
                Delivery? delivery = Deliveries[address.OFF_Id, address.SHI_DEL_Id];
                delivery?.Addresses.AddAddress(address);
            }

            // Reads _model, which the constructor has already set to the same model passed in, and
            // attaches each POD to its delivery by POD_DEL_Id.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryPod pod in _model.PODs)
            {
                Delivery? delivery = Deliveries[pod.OFF_Id, pod.POD_DEL_Id];
                delivery?.Pod.Add(_deliveryPodFactory.Create(pod));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryCostPriceItem costPriceItem in _model.CostPriceItems)
            {
                Delivery? delivery = Deliveries[costPriceItem.OFF_Id, costPriceItem.PIT_DEL_Id];
                delivery?.CostPriceItems.Add(_deliveryCostPriceItemFactory.Create(costPriceItem));
            }

            // These per-delivery price items are later copied into the header-wide PriceItems by
            // Associate.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryPriceItem priceItem in _model.PriceItems)
            {
                Delivery? delivery = Deliveries[priceItem.OFF_Id, priceItem.PIT_DEL_Id];
                delivery?.PriceItems.Add(_deliveryPriceItemFactory.Create(priceItem));
            }

            // Attachments stored here are what the Attachments property later collects across the
            // deliveries.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryAttachment attachment in _model.Attachments)
            {
                Delivery? delivery = Deliveries[attachment.OFF_Id, attachment.DEA_DEL_Id];
                delivery?.Attachments.Add(_deliveryAttachmentFactory.Create(attachment));
            }

            // Delivery options are only attached to their deliveries here; Associate later groups
            // them by DDO_DEO_Id.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryOption deliveryOption in _model.DeliveryOptions)
            {
                Delivery? delivery = Deliveries[deliveryOption.OFF_Id, deliveryOption.DDO_DEL_Id];
                delivery?.DeliveryOptions.Add(new DeliveryOption(deliveryOption));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryProduct product in _model.Products)
            {
                Delivery? delivery = Deliveries[product.OFF_Id, product.DPR_DEL_Id];
                delivery?.Products.Add(new DeliveryProduct(product));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryCorrection correction in _model.Corrections)
            {
                Delivery? delivery = Deliveries[correction.OFF_Id, correction.DCO_DEL_Id];
                delivery?.Corrections.Add(new DeliveryCorrection(correction));
            }

            // Direct expenses are matched by DEX_DEL_Id and built through their factory.
            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryDirectExpense directExpense in _model.DirectExpenses)
            {
                Delivery? delivery = Deliveries[directExpense.OFF_Id, directExpense.DEX_DEL_Id];
                delivery?.DirectExpenses.Add(_deliveryDirectExpenseFactory.Create(directExpense));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryExpense expense in _model.Expenses)
            {
                Delivery? delivery = Deliveries[expense.OFF_Id, expense.PEX_DEL_Id];
                delivery?.Expenses.Add(_deliveryExpenseFactory.Create(expense));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryAddService addService in _model.AddServices)
            {
                Delivery? delivery = Deliveries[addService.OFF_Id, addService.PAS_DEL_Id];
                delivery?.AddServices.Add(_deliveryAddServiceFactory.Create(addService));
            }

            foreach (Cyritia.Main.Model.ReportData.Invoices.DeliveryExternalField externalField in _model.ExternalFields)
            {
                Delivery? delivery = Deliveries[externalField.OFF_Id, externalField.DEF_DEL_Id];
                delivery?.ExternalFields.Add(new DeliveryExternalField(externalField));
            }
        }

        /// <summary>
        /// Completes the graph after construction; no constructor calls it. Each row's
        /// LateAssociate runs before any delivery's. The method then fills the emission totals,
        /// PriceItems and DeliveryOptions, and flags delivery option prices for
        /// CheckPriceObjectIncluded. A second call would append the delivery price items to
        /// PriceItems again.
        /// </summary>
        internal void Associate()
        {
            var doDictionary = new Dictionary<int, HeaderDeliverOption>();
            decimal emissionEstimateDecimal = 0;
            decimal emissionForecastDecimal = 0;

            foreach (Row row in Rows)
            {
                row.LateAssociate();
            }

            foreach (Delivery delivery in Deliveries)
            {
                delivery.LateAssociate();
                // Each shipment contributes its set estimate, falling back to the calculated
                // estimate and then to 0. The sum is rounded to two decimals toward zero. For
                // example, 1.237 + 2.5 = 3.737 becomes 3.73, and -1.555 becomes -1.55. Only the
                // delivery's own Shipments list is summed.
                delivery.EmissionEstimate = Decimal.Round(delivery.Shipments.Sum(
                                                    s => s.SHI_EmissionEstimate ?? s.SHI_CalculatedEmissionEstimate ?? 0),
                                                    2, MidpointRounding.ToZero);
                // A null delivery estimate or forecast counts as 0. The forecast is taken as the
                // delivery already holds it and is not recomputed here.
                emissionEstimateDecimal += delivery.EmissionEstimate.GetValueOrDefault();
                emissionForecastDecimal += delivery.EmissionForecast.GetValueOrDefault();

                foreach(DeliveryPriceItem priceItem in delivery.PriceItems)
                {
                    PriceItems.Add(priceItem);
                }

                // Groups options by DDO_DEO_Id. The first occurrence creates a HeaderDeliverOption
                // with that option's office id, and later ones are added to the same entry. For
                // example, options with ids 5, 7 and 5 give two header options, with id 5 holding
                // two entries.
                foreach (DeliveryOption deliveryOption in delivery.DeliveryOptions)
                {
                    if (!doDictionary.TryGetValue(deliveryOption.DDO_DEO_Id, out var headerDeliveryOption))
                    {
                        headerDeliveryOption = _headerDeliverOptionFactory.Create(this, deliveryOption.OFF_Id, deliveryOption.DDO_DEO_Id);
                        doDictionary.Add(deliveryOption.DDO_DEO_Id, headerDeliveryOption);
                    }
                    
                    headerDeliveryOption.Add(deliveryOption);

                    // Marks every price reached through an option's price items and their invoice
                    // rows. This lets CheckPriceObjectIncluded drop those prices when the office
                    // excludes delivery options.
                    foreach (var deliveryOptionPriceItem in deliveryOption.PriceItems)
                    {
                        foreach (PriceObject deliveryOptionPrice in deliveryOptionPriceItem.InvoiceRow.Prices)
                        {
                            deliveryOptionPrice.IsDeliveryOptionPrice = true;
                        }
                    }
                }
            }

            // Header totals are rounded toward zero to two decimals again. The forecasts were not
            // rounded per delivery, so this is the only rounding they receive.
            EmissionEstimate = Decimal.Round(emissionEstimateDecimal, 2, MidpointRounding.ToZero);
            EmissionForecast = Decimal.Round(emissionForecastDecimal, 2, MidpointRounding.ToZero);
            // Replaces DeliveryOptions with a new list on each call, so earlier groupings are
            // discarded.
            DeliveryOptions = doDictionary.Values.ToList();
        }

    #endregion

        /// <summary>
        /// The office-settings form of the check, with no override flags set.
        /// </summary>
        internal bool CheckPriceObjectIncluded(PriceObject p)
        {
            return CheckPriceObjectIncluded(p, false, false, false);
        }

        /// <summary>
        /// Applies three filters in order and returns false at the first one that excludes the
        /// price; each override flag skips its filter. Example: if the office excludes fuel extra
        /// and the price type is FuelExtra_Customer, the result is false. Passing
        /// alwaysIncludeFuelExtra = true lets the same price go on to the currency extra and
        /// delivery option checks.
        /// </summary>
        internal bool CheckPriceObjectIncluded(PriceObject p, bool alwaysIncludeFuelExtra, bool alwaysIncludeCurrencyExtra, bool alwaysIncludeDeliveryOption)
        {
            if (!alwaysIncludeFuelExtra && !OFF_InvoicePricesIncludeFuelExtra)
            {
                if (p.PRI_PPT_Id == PPT_PricePriceType.FuelExtra_Standard || p.PRI_PPT_Id == PPT_PricePriceType.FuelExtra_Customer)
                {
                    return false;
                }
            }

            if (!alwaysIncludeCurrencyExtra && !OFF_InvoicePricesIncludeCurrencyExtra)
            {
                // Only the two exchange-rate profit price types count as currency extra for this
                // filter.
                if (p.PRI_PPT_Id == PPT_PricePriceType.ExchangeRateProfit_Standard || p.PRI_PPT_Id == PPT_PricePriceType.ExchangeRateProfit_Customer)
                {
                    return false;
                }
            }

            // Office is read with the null-forgiving operator, so this check requires the office
            // to be in the cache. Short-circuiting means it is read only when the override is off.
            // IsDeliveryOptionPrice is set only by Associate, so before that call this filter
            // excludes nothing.
            if (!alwaysIncludeDeliveryOption && !Office!.OFF_InvoicePricesIncludeDeliveryOptions && p.IsDeliveryOptionPrice)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Holds one integer and answers equality tests through its indexer. The header uses it for
        /// the reference pricing unit, period and reminder type ids.
        /// </summary>
        public class ComparisonContainer
        {
            public int CompareValue;

            /// <summary>
            /// With no argument, the compare value is 0, so only an id of 0 matches.
            /// </summary>
            public ComparisonContainer()
            {
                this.CompareValue = 0;
            }
            
            public ComparisonContainer(int _compareValue)
            {
                this.CompareValue = _compareValue;
            }

            /// <summary>
            /// Tells whether the id equals the compare value.
            /// </summary>
            public bool this[int id]
            {
                get
                {
                   // The comparison already yields a bool, and Convert.ToBoolean returns that
                   // value unchanged.
                   return Convert.ToBoolean(id == this.CompareValue);
                }
            }
        }
    }
}
