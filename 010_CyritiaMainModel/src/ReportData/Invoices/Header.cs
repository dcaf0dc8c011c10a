#pragma warning disable IDE1006

using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices
{
    /// <summary>
    /// In-memory shape of one invoice for reports.
    /// Holds the header row (INH_*) plus all details (rows, taxes, shipments,
    /// packages, ...) loaded from the detail rows in any order.
    /// </summary>
    public class Header
    {
        /// <summary>
        /// Office that owns the invoice. Load reads it with a direct int cast, so a DBNull in
        /// OFF_Id makes the load throw.
        /// </summary>
        public int OFF_Id;
        public int INH_Id;
        /// <summary>
        /// Every amount below comes in a _Customer variant, in the currency identified here, and a
        /// _Standard variant, in the currency identified on the next line.
        /// </summary>
        public int INH_CUR_Id_Customer;
        public int INH_CUR_Id_Standard;
        /// <summary>
        /// The codes start as string.Empty, so a header built without a row never exposes null
        /// codes. Load replaces them with the CUR_Code_* columns, not with INH_-prefixed ones.
        /// </summary>
        public string INH_CUR_Code_Customer = string.Empty;
        public string INH_CUR_Code_Standard = string.Empty;
        public int INH_CUS_Id;
        public int INH_INT_Id;
        /// <summary>
        /// Zero here is treated as no CPR record: Load reads the CPR_* block only when this value
        /// is nonzero.
        /// </summary>
        public int INH_CPR_Id;
        public int INH_DEL_Id;
        public int INH_RPT_Id;
        public Guid INH_Guid;

        // Tax code and rate for the administration fee.
        public string TAX_Code_AdminFee;
        /// <summary>
        /// Filled from the same header row as the code on the previous line. The rate is read with
        /// a direct decimal cast, so the column must not be DBNull.
        /// </summary>
        public string TAX_Name_AdminFee;
        public decimal TAX_TaxRate_AdminFee;

        public int INH_InvoiceNo;
        public string INH_OCRNumber;
        public int INH_DirectExpenseCount;

        public DateTime INH_CreateDate;
        /// <summary>
        /// The non-nullable LocalDate fields are filled through Util.CheckForNullLocalDate. The
        /// nullable ones use Util.CheckForNullableLocalDate, so their columns may hold NULL.
        /// </summary>
        public LocalDate INH_InvoiceDate;
        public LocalDate? INH_AccountingDate;
        public LocalDate INH_ValueDate;
        public LocalDate INH_MaturityDate;
        public LocalDate? INH_LastDate;
        public LocalDate? INH_LastDateNext;
        public LocalDate? INH_Payed;
        /// <summary>
        /// Read with a direct decimal cast, so the column must always hold a value.
        /// </summary>
        public decimal INH_LatePaymentInterestRate;

        /// <summary>
        /// Amounts in the standard currency. Each one has a twin in the _Customer block below, and
        /// both are read straight from the row with no conversion in this class.
        /// </summary>
        public decimal INH_InvAdmFee_Standard;
        public decimal INH_LatePaymentInterest_Standard;
        public decimal INH_ReminderFee_Standard;
        public decimal INH_Total_Standard;
        public decimal INH_TotalIncFee_Standard;
        public decimal INH_Tax_Standard;
        public decimal INH_RoundAmount_Standard;
        public decimal INH_PayAmount_Standard;
        public decimal INH_DirectExpense_Standard;

        /// <summary>
        /// The same nine amounts in the customer's currency, read with direct decimal casts just
        /// like the standard block.
        /// </summary>
        public decimal INH_InvAdmFee_Customer;
        public decimal INH_LatePaymentInterest_Customer;
        public decimal INH_ReminderFee_Customer;
        public decimal INH_Total_Customer;
        public decimal INH_TotalIncFee_Customer;
        public decimal INH_Tax_Customer;
        public decimal INH_RoundAmount_Customer;
        public decimal INH_PayAmount_Customer;
        public decimal INH_DirectExpense_Customer;

        public string INH_Text;
        public string INH_Reference_Office;
        public string INH_Reference_Customer;

        /// <summary>
        /// Only the period's start date is nullable. The until date goes through the non-nullable
        /// date helper.
        /// </summary>
        public LocalDate? INP_InvoiceFromDate;
        public LocalDate INP_InvoiceUntilDate;
        public int INP_PeriodNo;
        public bool INP_Complete;

        public int IPT_Id;
        /// <summary>
        /// Also exposed as IPT_InvoiceText through the accessor further down.
        /// </summary>
        public string IPD_InvoiceText;
        public int IPC_Days;
        public int IPC_Id;

        /// <summary>
        /// Read through Util.CheckForNullInteger, so a NULL column does not throw here, unlike
        /// INH_InvoiceNo above.
        /// </summary>
        public int INH_InvoiceNo_Referer;

        public string EMP_FirstName;
        public string EMP_LastName;

        // Recipient / billing customer fields.
        public string CUS_CustomerCode;
        public string CUS_SUP_Code;
        public string CUS_MainCustomerCode;
        public string CUS_CustomerNumber;
        public string CUS_MainCustomerNumber;
        public string CUS_Name;
        public string CUS_MainName;
        /// <summary>
        /// Comes from a bool column read with a direct cast.
        /// </summary>
        public bool CUS_InvoiceAttachment;

        public string CUS_OrgNo;
        public string CUS_MainOrgNo;
        public string CUS_VatNumber;
        public string CUS_OvtNumber;
        public string CUS_BankAccountNo;
        public string CUS_IBAN;
        public string CUS_BIC;
        public string CUS_EdiCode;
        public string CUS_InvRef;

        /// <summary>
        /// The CUS_*Inv address fields come either from the customer's own invoice columns or from
        /// the office's OFF_*Inv columns, depending on the flag passed to the loading constructor.
        /// </summary>
        public string CUS_AddrLine1Inv;
        public string CUS_AddrLine2Inv;
        public string CUS_AddrLine3Inv;
        /// <summary>
        /// Only the customer branch of Load assigns this field. With the office address as
        /// recipient it keeps its default value.
        /// </summary>
        public string CUS_InfoInv;
        public string CUS_CompanyInv;
        public string CUS_StreetInv;
        public string CUS_StreetNoInv;
        public string CUS_ZipCodeInv;
        public string CUS_CityInv;
        public string CUS_CountryInv;
        public string CUS_CountryCodeInv;
        public string CUS_CountryAlpha3Inv;
        public string CUS_EmailAddress;
        public string CUS_EmailAddressInv;
        public string CUS_Phone1;
        public string CUS_Phone2;
        public string CUS_FaxNo;
        /// <summary>
        /// Load reads this flag and the next one through Convert.ToBoolean rather than a cast, so
        /// numeric column values such as 1 are also accepted.
        /// </summary>
        public bool CUS_NoInterest;
        public bool CUS_InternalCustomer;

        /// <summary>
        /// All the IRO/IRT/IRE/CCP/ICC/BAN fields below go through the Util.CheckForNull* helpers,
        /// so their columns may be NULL in the header row.
        /// </summary>
        public int IRO_Id, IRT_Id;
        public DateTime IRO_CreateDate;
        public decimal IRE_LeftToPay_Standard;
        public decimal IRE_LeftToPay_Customer;
        public string IRT_Name, IRT_Descr, CCP_Name;
        public string CreatedBy;
        public string ICC_Code, ICC_Name;
        public string BAN_ClearingCode, BAN_Name;
        /// <summary>
        /// Defaults to string.Empty and is overwritten only when INH_CPR_Id is nonzero.
        /// </summary>
        public string CPR_COU_Name = string.Empty;

        /// <summary>
        /// Each CPR_* string starts as string.Empty. When the header has no CPR record, report code
        /// still sees these empty values rather than null.
        /// </summary>
        public string CPR_Name = string.Empty;
        public string CPR_Code = string.Empty;
        public string CPR_Descr = string.Empty;
        public string CPR_Company = string.Empty;
        public string CPR_AddrLine1 = string.Empty;
        public string CPR_AddrLine2 = string.Empty;
        public string CPR_AddrLine3 = string.Empty;
        public string CPR_Street = string.Empty;
        public string CPR_StreetNo = string.Empty;
        public string CPR_ZipCode = string.Empty;
        public string CPR_City = string.Empty;
        public string CPR_State = string.Empty;
        public string CPR_EntreCode = string.Empty;
        public string CPR_Phone1 = string.Empty;
        public string CPR_Phone2 = string.Empty;
        public string CPR_FaxNo = string.Empty;
        public string CPR_EmailAddress = string.Empty;
        public string CPR_InvRef = string.Empty;

        /// <summary>
        /// Captured once, when the object is constructed, from Cyritia.Main.AdjustedTime. All uses
        /// of one Header therefore share the same moment, even if the report runs for a while.
        /// </summary>
        public DateTime Today = Cyritia.Main.AdjustedTime.Time.Today;
        public DateTime Now = Cyritia.Main.AdjustedTime.Time.Now;

        /// <summary>
        /// Header-level lists, filled by AddData as detail rows arrive. Both constructors create
        /// them, so callers can add to them without checking for null.
        /// </summary>
        public List<HeaderRow> Rows;
        public List<HeaderTax> Taxes;
        public List<HeaderFuelExtra> FuelExtras;
        public List<HeaderCurrencyExtra> CurrencyExtras;
        public List<Delivery> Deliveries;
        public List<Delivery> ScheduledTemplates;
        public List<ManualRow> ManualRows;
        public List<InvoiceInterest> InvoiceInterests;
        public List<ReminderFee> ReminderFees;
        public List<DeliveryPriceItem> PriceItems;
        public List<DeliveryOption> DeliveryOptions;
        public List<SalesLedgerTransactionItem> SalesLedgerTransactionItems;
        public List<ResourceCredit> ResourceCredits;
        public List<ResourceCredit> ResourceCorrections;
        /// <summary>
        /// The field initializer creates this list for the parameterless constructor. The DataRow
        /// constructor replaces it with a fresh list.
        /// </summary>
        public List<PriceObject> Prices = new List<PriceObject>();

        // Per-delivery children
        public List<Delivery> CombinationChildren;
        /// <summary>
        /// Unlike the header-level lists above, these per-delivery lists and ExternalFields are
        /// created only by the DataRow constructor.
        /// </summary>
        public List<Delivery> ConsignmentChildren;
        public List<DeliveryAddress> AddressesFrom;
        public List<DeliveryAddress> AddressesTo;
        public List<DeliveryAddService> AddServices;
        public List<DeliveryExpense> Expenses;
        public List<DeliveryDirectExpense> DirectExpenses;
        public List<DeliveryCorrection> Corrections;
        public List<DeliveryProduct> Products;
        public List<DeliveryShipment> Shipments;
        public List<DeliveryShipment> ConsignmentShipments;
        public List<DeliveryAttachment> Attachments;
        public List<DeliveryCostPriceItem> CostPriceItems;
        public List<DeliveryPod> PODs;
        public List<DeliveryPackage> Packages;
        public List<DeliveryPackage> ConsignmentPackages;
        public List<DeliveryPackage> CombinationPackages;
        public List<DeliveryExternalField> ExternalFields;

        /// <summary>
        /// Creates only the header-level lists and leaves every field at its default. The
        /// per-delivery lists from CombinationChildren down to ExternalFields are not created here.
        /// </summary>
        public Header()
        {
            Rows = new List<HeaderRow>();
            Taxes = new List<HeaderTax>();
            FuelExtras = new List<HeaderFuelExtra>();
            CurrencyExtras = new List<HeaderCurrencyExtra>();
            Deliveries = new List<Delivery>();
            ScheduledTemplates = new List<Delivery>();
            ManualRows = new List<ManualRow>();
            InvoiceInterests = new List<InvoiceInterest>();
            ReminderFees = new List<ReminderFee>();
            PriceItems = new List<DeliveryPriceItem>();
            DeliveryOptions = new List<DeliveryOption>();
            SalesLedgerTransactionItems = new List<SalesLedgerTransactionItem>();
            ResourceCredits = new List<ResourceCredit>();
            ResourceCorrections = new List<ResourceCredit>();
        }

        #region Convenience accessors

        /// <summary>
        /// Alias for IPD_InvoiceText. It holds no value of its own.
        /// </summary>
        public string IPT_InvoiceText => IPD_InvoiceText;
        /// <summary>
        /// Returns the standard-currency remaining amount only. Callers who need the
        /// customer-currency figure must read IRE_LeftToPay_Customer.
        /// </summary>
        public decimal IRE_LeftToPay => IRE_LeftToPay_Standard;

        /// <summary>
        /// Currency code of the customer's currency, as stored on the header
        /// row.
        /// </summary>
        public string CUR_Code_Customer => INH_CUR_Code_Customer;
        /// <summary>
        /// Same alias pattern for the standard currency code.
        /// </summary>
        public string CUR_Code_Standard => INH_CUR_Code_Standard;

        /// <summary>
        /// Region of the invoice period; 0 if not set.
        /// </summary>
        public int REG_Id { get; set; }

        #endregion

        /// <summary>Loads the header row. When
        /// <paramref name="useOfficeAddressAsRecipient"/> is set, the office
        /// invoice address is put into the CUS_*Inv fields.</summary>
        public Header(DataRow dr, bool useOfficeAddressAsRecipient)
        {
            // Every list is created before Load runs. This way a failed cast in Load never leaves
            // a half-built object with null lists, and AddData can be called right after
            // construction.
            Rows = new List<HeaderRow>();
            Taxes = new List<HeaderTax>();
            FuelExtras = new List<HeaderFuelExtra>();
            CurrencyExtras = new List<HeaderCurrencyExtra>();
            Deliveries = new List<Delivery>();
            ScheduledTemplates = new List<Delivery>();
            ManualRows = new List<ManualRow>();
            InvoiceInterests = new List<InvoiceInterest>();
            ReminderFees = new List<ReminderFee>();
            PriceItems = new List<DeliveryPriceItem>();
            DeliveryOptions = new List<DeliveryOption>();
            SalesLedgerTransactionItems = new List<SalesLedgerTransactionItem>();
            CombinationChildren = new List<Delivery>();
            ConsignmentChildren = new List<Delivery>();
            AddressesFrom = new List<DeliveryAddress>();
            AddressesTo = new List<DeliveryAddress>();
            AddServices = new List<DeliveryAddService>();
            Expenses = new List<DeliveryExpense>();
            DirectExpenses = new List<DeliveryDirectExpense>();
            Corrections = new List<DeliveryCorrection>();
            Products = new List<DeliveryProduct>();
            Shipments = new List<DeliveryShipment>();
            ConsignmentShipments = new List<DeliveryShipment>();
            Attachments = new List<DeliveryAttachment>();
            CostPriceItems = new List<DeliveryCostPriceItem>();
            PODs = new List<DeliveryPod>();
            Packages = new List<DeliveryPackage>();
            ConsignmentPackages = new List<DeliveryPackage>();
            CombinationPackages = new List<DeliveryPackage>();
            ResourceCredits = new List<ResourceCredit>();
            ResourceCorrections = new List<ResourceCredit>();
            ExternalFields = new List<DeliveryExternalField>();
            // Replaces the list made by the field initializer, so each loaded header starts with
            // an empty Prices list.
            Prices = new List<PriceObject>();
            Load(dr, useOfficeAddressAsRecipient);
        }

        /// <summary>
        /// Copies the header row into the fields. Columns read with a direct cast must be non-NULL
        /// and of the exact type, or an InvalidCastException is thrown. Columns passed through a
        /// Util.CheckForNull* helper may be NULL.
        /// </summary>
        private void Load(DataRow dr, bool useOfficeAddressAsRecipient)
        {
            OFF_Id = (int)dr["OFF_Id"];
            INH_Id = (int)dr["INH_Id"];
            INH_CUS_Id = (int)dr["INH_CUS_Id"];
            INH_INT_Id = (int)dr["INH_INT_Id"];
            // The CPR, DEL and RPT ids may be NULL. Later code treats an INH_CPR_Id of 0 as no CPR
            // record.
            INH_CPR_Id = Util.CheckForNullInteger(dr["INH_CPR_Id"]);
            INH_DEL_Id = Util.CheckForNullInteger(dr["INH_DEL_Id"]);
            INH_RPT_Id = Util.CheckForNullInteger(dr["INH_RPT_Id"]);
            INH_CUR_Id_Customer = (int)dr["INH_CUR_Id_Customer"];
            INH_CUR_Id_Standard = (int)dr["INH_CUR_Id_Standard"];
            // The codes come from the joined CUR_Code_* columns, not from INH_-prefixed columns.
            INH_CUR_Code_Customer = (string)dr["CUR_Code_Customer"];
            INH_CUR_Code_Standard = (string)dr["CUR_Code_Standard"];
            TAX_Code_AdminFee = (string)dr["TAX_Code_AdminFee"];
            TAX_Name_AdminFee = (string)dr["TAX_Name_AdminFee"];
            TAX_TaxRate_AdminFee = (decimal)dr["TAX_TaxRate_AdminFee"];

            INH_InvoiceNo = (int)dr["INH_InvoiceNo"];
            INH_OCRNumber = (string)dr["INH_OCRNumber"];
            INH_DirectExpenseCount = (int)dr["INH_DirectExpenseCount"];
            INH_CreateDate = (DateTime)dr["INH_CreateDate"];
            // The invoice, value and maturity dates go through the non-nullable helper. The
            // accounting, last and payed dates stay nullable.
            INH_InvoiceDate = Util.CheckForNullLocalDate(dr["INH_InvoiceDate"]);
            INH_AccountingDate = Util.CheckForNullableLocalDate(dr["INH_AccountingDate"]);
            INH_ValueDate = Util.CheckForNullLocalDate(dr["INH_ValueDate"]);
            INH_MaturityDate = Util.CheckForNullLocalDate(dr["INH_MaturityDate"]);
            INH_LastDate = Util.CheckForNullableLocalDate(dr["INH_LastDate"]);
            INH_LastDateNext = Util.CheckForNullableLocalDate(dr["INH_LastDateNext"]);
            INH_Payed = Util.CheckForNullableLocalDate(dr["INH_Payed"]);
            INH_LatePaymentInterestRate = (decimal)dr["INH_LatePaymentInterestRate"];

            INH_InvAdmFee_Standard = (decimal)dr["INH_InvAdmFee_Standard"];
            INH_LatePaymentInterest_Standard = (decimal)dr["INH_LatePaymentInterest_Standard"];
            INH_ReminderFee_Standard = (decimal)dr["INH_ReminderFee_Standard"];
            INH_Total_Standard = (decimal)dr["INH_Total_Standard"];
            INH_TotalIncFee_Standard = (decimal)dr["INH_TotalIncFee_Standard"];
            INH_Tax_Standard = (decimal)dr["INH_Tax_Standard"];
            INH_RoundAmount_Standard = (decimal)dr["INH_RoundAmount_Standard"];
            INH_PayAmount_Standard = (decimal)dr["INH_PayAmount_Standard"];
            INH_DirectExpense_Standard = (decimal)dr["INH_DirectExpense_Standard"];

            INH_InvAdmFee_Customer = (decimal)dr["INH_InvAdmFee_Customer"];
            INH_LatePaymentInterest_Customer = (decimal)dr["INH_LatePaymentInterest_Customer"];
            INH_ReminderFee_Customer = (decimal)dr["INH_ReminderFee_Customer"];
            INH_Total_Customer = (decimal)dr["INH_Total_Customer"];
            INH_TotalIncFee_Customer = (decimal)dr["INH_TotalIncFee_Customer"];
            INH_Tax_Customer = (decimal)dr["INH_Tax_Customer"];
            INH_RoundAmount_Customer = (decimal)dr["INH_RoundAmount_Customer"];
            INH_PayAmount_Customer = (decimal)dr["INH_PayAmount_Customer"];
            INH_DirectExpense_Customer = (decimal)dr["INH_DirectExpense_Customer"];

            INH_Text = (string)dr["INH_Text"];
            INH_Reference_Office = (string)dr["INH_Reference_Office"];
            INH_Reference_Customer = (string)dr["INH_Reference_Customer"];
            // The column is turned into a string and then parsed, so it may hold either a Guid or
            // its text form. A value that does not parse as a GUID makes the load throw.
            INH_Guid = Guid.Parse(dr["INH_Guid"].ToString());
            INP_InvoiceFromDate = Util.CheckForNullableLocalDate(dr["INP_InvoiceFromDate"]);
            INP_InvoiceUntilDate = Util.CheckForNullLocalDate(dr["INP_InvoiceUntilDate"]);
            INP_PeriodNo = (int)dr["INP_PeriodNo"];
            INP_Complete = (bool)dr["INP_Complete"];

            IPT_Id = (int)dr["IPT_Id"];
            IPD_InvoiceText = (string)dr["IPD_InvoiceText"];
            IPC_Days = (int)dr["IPC_Days"];
            IPC_Id = (int)dr["IPC_Id"];

            INH_InvoiceNo_Referer = Util.CheckForNullInteger(dr["INH_InvoiceNo_Referer"]);

            // The employee names are read here and read again below, when the office address
            // becomes the recipient.
            EMP_FirstName = Util.CheckForNullString(dr["EMP_FirstName"]);
            EMP_LastName = Util.CheckForNullString(dr["EMP_LastName"]);

            CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
            CUS_SUP_Code = (string)dr["CUS_SUP_Code"];
            CUS_MainCustomerCode = (string)dr["CUS_MainCustomerCode"];
            CUS_CustomerNumber = (string)dr["CUS_CustomerNumber"];
            CUS_MainCustomerNumber = (string)dr["CUS_MainCustomerNumber"];
            CUS_Name = (string)dr["CUS_Name"];
            CUS_MainName = (string)dr["CUS_MainName"];
            CUS_InvoiceAttachment = (bool)dr["CUS_InvoiceAttachment"];
            CUS_OrgNo = (string)dr["CUS_OrgNo"];
            CUS_MainOrgNo = (string)dr["CUS_MainOrgNo"];
            // The column names differ in case from the field names (VATNumber, OVTNumber). Lookups
            // by column name in a DataRow ignore case unless the table is set to be
            // case-sensitive.
            CUS_VatNumber = (string)dr["CUS_VATNumber"];
            CUS_OvtNumber = (string)dr["CUS_OVTNumber"];
            CUS_BankAccountNo = (string)dr["CUS_BankAccountNo"];
            CUS_IBAN = (string)dr["CUS_IBAN"];
            CUS_BIC = (string)dr["CUS_BIC"];
            CUS_EdiCode = (string)dr["CUS_EdiCode"];
            CUS_EmailAddress = (string)dr["CUS_EmailAddress"];
            CUS_EmailAddressInv = (string)dr["CUS_EmailAddressInv"];
            CUS_Phone1 = (string)dr["CUS_Phone1"];
            CUS_Phone2 = (string)dr["CUS_Phone2"];
            CUS_FaxNo = (string)dr["CUS_FaxNo"];
            // Convert.ToBoolean is used here instead of a cast. It accepts a bool or a number, for
            // example 0 gives false and 1 gives true.
            CUS_NoInterest = Convert.ToBoolean(dr["CUS_NoInterest"]);
            CUS_InternalCustomer = Convert.ToBoolean(dr["CUS_InternalCustomer"]);

            // Chooses where the invoice address comes from. In both branches the same CUS_*Inv
            // fields are filled, so report code can always read the recipient from them.
            if (useOfficeAddressAsRecipient)
            {
                // Office address as recipient.
                CUS_InvRef = Util.CheckForNullString(dr["EMP_FirstName"]) + " " + Util.CheckForNullString(dr["EMP_LastName"]);
                // The office branch reads the OFF_*Inv columns, so the row must contain them
                // whenever the flag is set. It does not set CUS_InfoInv.
                CUS_AddrLine1Inv = (string)dr["OFF_AddrLine1Inv"];
                CUS_AddrLine2Inv = (string)dr["OFF_AddrLine2Inv"];
                CUS_AddrLine3Inv = (string)dr["OFF_AddrLine3Inv"];
                CUS_CompanyInv = (string)dr["OFF_CompanyInv"];
                CUS_StreetInv = (string)dr["OFF_StreetInv"];
                CUS_StreetNoInv = (string)dr["OFF_StreetNoInv"];
                CUS_ZipCodeInv = (string)dr["OFF_ZipCodeInv"];
                CUS_CityInv = (string)dr["OFF_CityInv"];
                CUS_CountryInv = (string)dr["OFF_CountryInv"];
                CUS_CountryCodeInv = (string)dr["OFF_CountryCodeInv"];
                CUS_CountryAlpha3Inv = (string)dr["OFF_CountryAlpha3Inv"];
            }
            else
            {
                // The customer branch reads the customer's own invoice columns, including
                // CUS_InfoInv.
                CUS_InvRef = (string)dr["CUS_InvRef"];
                CUS_AddrLine1Inv = (string)dr["CUS_AddrLine1Inv"];
                CUS_AddrLine2Inv = (string)dr["CUS_AddrLine2Inv"];
                CUS_AddrLine3Inv = (string)dr["CUS_AddrLine3Inv"];
                CUS_InfoInv = (string)dr["CUS_InfoInv"];
                CUS_CompanyInv = (string)dr["CUS_CompanyInv"];
                CUS_StreetInv = (string)dr["CUS_StreetInv"];
                CUS_StreetNoInv = (string)dr["CUS_StreetNoInv"];
                CUS_ZipCodeInv = (string)dr["CUS_ZipCodeInv"];
                CUS_CityInv = (string)dr["CUS_CityInv"];
                CUS_CountryInv = (string)dr["CUS_CountryInv"];
                CUS_CountryCodeInv = (string)dr["CUS_CountryCodeInv"];
                CUS_CountryAlpha3Inv = (string)dr["CUS_CountryAlpha3Inv"];
            }

            // The CPR columns are read only when the header references a CPR record. Otherwise the
            // CPR_* fields keep their string.Empty defaults, and the columns may be NULL.
            if (INH_CPR_Id != 0)
            {
                CPR_COU_Name = (string)dr["CPR_COU_Name"];
                CPR_Name = (string)dr["CPR_Name"];
                CPR_Code = (string)dr["CPR_Code"];
                CPR_Descr = (string)dr["CPR_Descr"];
                CPR_Company = (string)dr["CPR_Company"];
                CPR_AddrLine1 = (string)dr["CPR_AddrLine1"];
                CPR_AddrLine2 = (string)dr["CPR_AddrLine2"];
                CPR_AddrLine3 = (string)dr["CPR_AddrLine3"];
                CPR_Street = (string)dr["CPR_Street"];
                CPR_StreetNo = (string)dr["CPR_StreetNo"];
                CPR_ZipCode = (string)dr["CPR_ZipCode"];
                CPR_City = (string)dr["CPR_City"];
                CPR_State = (string)dr["CPR_State"];
                CPR_EntreCode = (string)dr["CPR_EntreCode"];
                CPR_Phone1 = (string)dr["CPR_Phone1"];
                CPR_Phone2 = (string)dr["CPR_Phone2"];
                CPR_FaxNo = (string)dr["CPR_FaxNo"];
                CPR_EmailAddress = (string)dr["CPR_EmailAddress"];
                CPR_InvRef = (string)dr["CPR_InvRef"];
            }

            // Every column from here on is read through a null-tolerant helper, so a header row
            // without the joined data still loads.
            IRO_Id = Util.CheckForNullInteger(dr["IRO_Id"]);
            IRT_Id = Util.CheckForNullInteger(dr["IRT_Id"]);
            IRO_CreateDate = Util.CheckForNullDate(dr["IRO_CreateDate"]);
            IRE_LeftToPay_Standard = Util.CheckForNullDecimal(dr["IRE_LeftToPay_Standard"]);
            IRE_LeftToPay_Customer = Util.CheckForNullDecimal(dr["IRE_LeftToPay_Customer"]);
            IRT_Name = Util.CheckForNullString(dr["IRT_Name"]);
            IRT_Descr = Util.CheckForNullString(dr["IRT_Descr"]);
            CCP_Name = Util.CheckForNullString(dr["CCP_Name"]);

            ICC_Code = Util.CheckForNullString(dr["ICC_Code"]);
            ICC_Name = Util.CheckForNullString(dr["ICC_Name"]);
            BAN_ClearingCode = Util.CheckForNullString(dr["BAN_ClearingCode"]);
            BAN_Name = Util.CheckForNullString(dr["BAN_Name"]);

            // Taken through ToString, so any column type is accepted.
            CreatedBy = dr["CreatedBy"].ToString();

            // Backs the REG_Id property. It is read from the INP_REG_Id column of the period.
            REG_Id = Util.CheckForNullInteger(dr["INP_REG_Id"]);
        }

        /// <summary>Dispatches a single detail row based on the
        /// "Identifier" column.</summary>
        public void AddData(DataRow dr)
        {
            // Exact matches on the Identifier text come first. Only identifiers with no exact case
            // reach the default prefix checks.
            switch (dr["Identifier"].ToString())
            {
                case "HEADERFUELEXTRA":
                {
                    // Each case builds one child object from the same row and appends it. Rows
                    // with the same identifier keep their arrival order in the list.
                    FuelExtras.Add(new HeaderFuelExtra(dr));
                    break;
                }
                case "HEADERCURRENCYEXTRA":
                {
                    CurrencyExtras.Add(new HeaderCurrencyExtra(dr));
                    break;
                }
                case "HEADERTAX":
                {
                    Taxes.Add(new HeaderTax(dr));
                    break;
                }
                case "ROW":
                {
                    Rows.Add(new HeaderRow(dr));
                    break;
                }
                case "ROWPRICE":
                {
                    // ROWPRICE rows go into Prices. Nothing here links them to a particular
                    // HeaderRow.
                    Prices.Add(new PriceObject(dr));
                    break;
                }
                case "MANUALROW":
                {
                    ManualRows.Add(new ManualRow(dr));
                    break;
                }
                case "INTEREST":
                {
                    InvoiceInterests.Add(new InvoiceInterest(dr));
                    break;
                }
                case "REMINDERFEE":
                {
                    ReminderFees.Add(new ReminderFee(dr));
                    break;
                }
                case "DELIVERY":
                {
                    // The exact identifier DELIVERY is caught here. So it creates a Delivery
                    // rather than falling through to AddDeliveryData in the default branch.
                    Deliveries.Add(new Delivery(dr));
                    break;
                }
                case "SCHEDULEDTEMPLATE":
                {
                    // Scheduled templates use the same Delivery type as real deliveries but go
                    // into a separate list.
                    ScheduledTemplates.Add(new Delivery(dr));
                    break;
                }
                case "COMBINATIONCHILD":
                {
                    // The exact identifier COMBINATIONCHILD creates a child delivery. Longer
                    // identifiers that start with it are handled in the default branch as
                    // packages.
                    CombinationChildren.Add(new Delivery(dr));
                    break;
                }
                case "CONSIGNMENTCHILD":
                {
                    ConsignmentChildren.Add(new Delivery(dr));
                    break;
                }
                case "CONSIGNMENTSHIPMENT":
                {
                    // The same DeliveryShipment instance goes into both lists. Shipments therefore
                    // holds consignment shipments along with delivery shipments, and a change made
                    // through one list shows in the other.
                    var s = new DeliveryShipment(dr);
                    ConsignmentShipments.Add(s);
                    Shipments.Add(s);
                    break;
                }
                case "CONSIGNMENTPACKAGE":
                {
                    // Same shared-instance pattern as above: Packages holds consignment packages
                    // as well as plain delivery packages.
                    var p = new DeliveryPackage(dr);
                    Packages.Add(p);
                    ConsignmentPackages.Add(p);
                    break;
                }
                case "SLI":
                {
                    SalesLedgerTransactionItems.Add(new SalesLedgerTransactionItem(dr));
                    break;
                }
                case "RESOURCECREDITS":
                {
                    ResourceCredits.Add(new ResourceCredit(dr));
                    break;
                }
                case "RESOURCECORRECTIONS":
                {
                    ResourceCorrections.Add(new ResourceCredit(dr));
                    break;
                }
                default:
                {
                    // A prefix check catches the remaining identifiers. DELIVERY-prefixed ones,
                    // such as DELIVERYPOD, go to AddDeliveryData. Other COMBINATIONCHILD-prefixed
                    // ones become combination packages. Any other identifier is silently ignored.
                    if (((string)dr["Identifier"]).StartsWith("DELIVERY"))
                        AddDeliveryData(dr);
                    else if (((string)dr["Identifier"]).StartsWith("COMBINATIONCHILD"))
                        CombinationPackages.Add(new DeliveryPackage(dr));
                    break;
                }
            }
        }

        /// <summary>
        /// Routes delivery detail rows by their exact Identifier. It is public and can also be
        /// called directly. An identifier with no matching case adds nothing.
        /// </summary>
        public void AddDeliveryData(DataRow dr)
        {
            // This method has no default branch, so an unknown DELIVERY* identifier is dropped
            // without an error.
            switch (dr["Identifier"].ToString())
            {
                case "DELIVERYADDSERVICE":
                {
                    AddServices.Add(new DeliveryAddService(dr));
                    break;
                }
                case "DELIVERYEXPENSE":
                {
                    Expenses.Add(new DeliveryExpense(dr));
                    break;
                }
                case "DELIVERYDIRECTEXPENSE":
                {
                    DirectExpenses.Add(new DeliveryDirectExpense(dr));
                    break;
                }
                case "DELIVERYCORRECTION":
                {
                    Corrections.Add(new DeliveryCorrection(dr));
                    break;
                }
                case "DELIVERYPRODUCT":
                {
                    Products.Add(new DeliveryProduct(dr));
                    break;
                }
                case "DELIVERYOPTION":
                {
                    DeliveryOptions.Add(new DeliveryOption(dr));
                    break;
                }
                case "DELIVERYSHIPMENT":
                {
                    // One shipment row yields three objects: the shipment and two addresses built
                    // from the same row, with true for the From list and false for the To list.
                    // AddressesFrom and AddressesTo therefore gain one entry each per
                    // DELIVERYSHIPMENT row and stay paired by index. Shipments does not, because
                    // it also receives consignment shipments.
                    Shipments.Add(new DeliveryShipment(dr));
                    AddressesFrom.Add(new DeliveryAddress(dr, true));
                    AddressesTo.Add(new DeliveryAddress(dr, false));
                    break;
                }
                case "DELIVERYATTACHMENT":
                {
                    Attachments.Add(new DeliveryAttachment(dr));
                    break;
                }
                case "DELIVERYPRICEITEM":
                {
                    PriceItems.Add(new DeliveryPriceItem(dr));
                    break;
                }
                case "DELIVERYCOSTPRICEITEM":
                {
                    CostPriceItems.Add(new DeliveryCostPriceItem(dr));
                    break;
                }
                // Several rows can describe the same POD. They are merged into one DeliveryPod
                // keyed by POD_Id and OFF_Id.
                case "DELIVERYPOD":
                {
                    // Both key columns are read with direct casts, so they must be non-NULL on
                    // every DELIVERYPOD row.
                    int podId = (int)dr["POD_Id"];
                    int offId = (int)dr["OFF_Id"];
                    // A linear search, so merging costs grow with the number of PODs already
                    // collected.
                    var existing = PODs.Find(p => p.POD_Id == podId && p.OFF_Id == offId);
                    if (existing != null)
                    {
                        // A later row with the same key only adds its PDA_DEA_Id, and only when it
                        // is nonzero. For example, rows keyed (7, 1) with ids 10, 11 and 0: the
                        // first row builds the pod, the second appends 11, and the third adds
                        // nothing.
                        int deaId = Util.CheckForNullInteger(dr["PDA_DEA_Id"]);
                        if (deaId != 0)
                            existing.PDA_DEA_Ids.Add(deaId);
                    }
                    else
                    {
                        // The first row for a key builds the pod from that row. Whatever
                        // DeliveryPod's constructor stores for that row is what later rows add to.
                        PODs.Add(new DeliveryPod(dr));
                    }
                    break;
                }
                case "DELIVERYPACKAGE":
                {
                    // Plain delivery packages. Consignment packages also end up in this same list
                    // through AddData.
                    Packages.Add(new DeliveryPackage(dr));
                    break;
                }
                case "DELIVERYEXTERNALFIELD":
                {
                    ExternalFields.Add(new DeliveryExternalField(dr));
                    break;
                }
            }
        }
    }

    /// <summary>
    /// One currency-extra line of an invoice header. AddData creates one for each
    /// HEADERCURRENCYEXTRA row.
    /// </summary>
    public class HeaderCurrencyExtra
    {
        public int OFF_Id;
        public int IHC_Id;
        public int IHC_INH_Id;
        public string TAX_Code;
        public string TAX_Name;
        public decimal IHC_TaxRate;
        public decimal IHC_CurrencyExtraRate;
        public decimal IHC_Amount_Standard;
        public decimal IHC_Amount_Customer;

        /// <summary>
        /// The parameterless constructor leaves every field at its default. Load can be called on
        /// such an instance later.
        /// </summary>
        public HeaderCurrencyExtra() { }
        public HeaderCurrencyExtra(DataRow dr) { Load(dr); }

        /// <summary>
        /// Every column is read with a direct cast, so each one must be present and non-NULL.
        /// Calling Load again overwrites all fields.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            IHC_Id = (int)dr["IHC_Id"];
            IHC_INH_Id = (int)dr["IHC_INH_Id"];
            TAX_Code = (string)dr["TAX_Code"];
            TAX_Name = (string)dr["TAX_Name"];
            IHC_TaxRate = (decimal)dr["IHC_TaxRate"];
            IHC_CurrencyExtraRate = (decimal)dr["IHC_CurrencyExtraRate"];
            IHC_Amount_Standard = (decimal)dr["IHC_Amount_Standard"];
            IHC_Amount_Customer = (decimal)dr["IHC_Amount_Customer"];
        }
    }

    /// <summary>
    /// One fuel-extra line of an invoice header, built by AddData for each HEADERFUELEXTRA row. It
    /// has the same layout as HeaderCurrencyExtra, with IHF-prefixed columns.
    /// </summary>
    public class HeaderFuelExtra
    {
        public int OFF_Id;
        public int IHF_Id;
        public int IHF_INH_Id;
        public string TAX_Code;
        public string TAX_Name;
        public decimal IHF_TaxRate;
        public decimal IHF_FuelExtraRate;
        public decimal IHF_Amount_Standard;
        public decimal IHF_Amount_Customer;

        public HeaderFuelExtra() { }
        public HeaderFuelExtra(DataRow dr) { Load(dr); }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            // The owning header id is read from the INH_Id column. HeaderCurrencyExtra instead
            // reads IHC_INH_Id, so the two row types need different column sets.
            IHF_INH_Id = (int)dr["INH_Id"];
            IHF_Id = (int)dr["IHF_Id"];
            TAX_Code = (string)dr["TAX_Code"];
            TAX_Name = (string)dr["TAX_Name"];
            IHF_TaxRate = (decimal)dr["IHF_TaxRate"];
            IHF_FuelExtraRate = (decimal)dr["IHF_FuelExtraRate"];
            IHF_Amount_Standard = (decimal)dr["IHF_Amount_Standard"];
            IHF_Amount_Customer = (decimal)dr["IHF_Amount_Customer"];
        }
    }
}
