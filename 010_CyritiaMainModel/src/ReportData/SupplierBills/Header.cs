/*
 * Holds one supplier bill's header values and collects that bill's child records from a stream of
 * DataRows. The DataRow constructor creates every collection and then reads the header, supplier,
 * contractor, period and total columns. Each later row goes to AddData, which switches on its
 * "Identifier" column and adds the row to the matching list. Employee and vehicle rows are also
 * indexed by id in private dictionaries so that driver and vehicle yearly summary rows can find
 * their target. This means an EMPLOYEE or VEHICLE row must arrive before its summary row.
 * Shipments pass through a tuple set that keeps only the first row per key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    /// <summary>
    /// After either constructor every list below is a new empty list. AddData can therefore append
    /// without null checks, unless a caller replaces one of these public fields.
    /// </summary>
    public class Header
    {
        public List<HeaderRow> Rows;


        public List<PriceObject> Prices;

        /// <summary>
        /// Holds only deliveries whose RegularOrder flag is set. AddData tests the four delivery
        /// flags one by one, so the same delivery can also be in the consignment or combination
        /// lists.
        /// </summary>
        public List<Delivery> Deliveries;

        /// <summary>
        /// Filled from DELIVERY rows with ConsignmentMember set, whatever their other flags are.
        /// </summary>
        public List<Delivery> ConsignmentMemberDeliveries;

        /// <summary>
        /// Filled from DELIVERY rows with ConsignmentParent set, whatever their other flags are.
        /// </summary>
        public List<Delivery> ConsignmentParentDeliveries;

        /// <summary>
        /// Filled from DELIVERY rows with CombinationChild set, whatever their other flags are.
        /// </summary>
        public List<Delivery> CombinationChildren;

        /// <summary>
        /// Holds SHIPMENT and CONSIGNEDSHIPMENT rows in arrival order, minus any row whose six-id
        /// key is already in _shipmentHash.
        /// </summary>
        public List<Shipment> Shipments;

        public List<AddService> AddServices;

        public List<Address> Addresses;

        public List<PriceItem> PriceItems;

        public List<DeliveryProduct> Products;

        /// <summary>
        /// Holds employees in arrival order; _employeeLookup indexes the same entries by EMP_Id.
        /// </summary>
        public List<Employee> Employees;

        public List<Vehicle> Vehicles;

        /// <summary>
        /// Keyed by EMP_Id. Dictionary.Add throws ArgumentException on a repeated key, so a second
        /// EMPLOYEE row with the same id makes AddData throw.
        /// </summary>
        private Dictionary<int, Employee> _employeeLookup;
        /// <summary>
        /// Keyed by VHC_Id and filled only by VEHICLE rows. A repeated VHC_Id throws in the same
        /// way as for employees.
        /// </summary>
        private Dictionary<int, Vehicle> _vehicleLookup;


        /// <summary>
        /// ValueTuple equality compares all six elements in order, so two shipment rows count as
        /// the same only when every id matches.
        /// </summary>
        private HashSet<(int offId, int shiId, int offIdResource, int empId, int vhcId, int scoId)> _shipmentHash;

        public List<Correction> Corrections;

        public List<OrderCorrection> OrderCorrections;

        public List<SalesLedgerTransactionItem> SalesLedgerTransactionItems;

        public List<BillAddition> BillAdditions;

        public List<HeaderTax> HeaderTaxes;

        public List<HeaderCostPool> HeaderCostPools;

        public List<DeliveryPackage> Packages;

        public List<DeliveryPod> PODs;

        public int OFF_Id { get; set; }
        public int SBI_Id { get; set; }
        public int SBI_SUP_Id { get; set; }
        public int SBI_SCO_Id { get; set; }
        public int SBI_SBP_Id { get; set; }
        public int SBI_BillNo { get; set; }
        public DateTime SBI_CreateDate { get; set; }
        public NodaTime.LocalDate SBI_BillDate { get; set; }
        public NodaTime.LocalDate SBI_MaturityDate { get; set; }

        /// <summary>
        /// These standard amounts are read from the columns without a suffix, for example
        /// SBI_TransportAmount, and not from "_Standard" columns.
        /// </summary>
        public decimal SBI_TransportAmount_Standard { get; set; }
        public decimal SBI_TransportTax_Standard { get; set; }
        public decimal SBI_AdditionAmount_Standard { get; set; }
        public decimal SBI_AdditionTax_Standard { get; set; }
        public decimal SBI_TotalTax_Standard { get; set; }
        public decimal SBI_RoundAmount_Standard { get; set; }
        public decimal SBI_Total_Standard { get; set; }

        /// <summary>
        /// These customer amounts are read from the columns that end in "_Customer".
        /// </summary>
        public decimal SBI_TransportAmount_Customer { get; set; }
        public decimal SBI_TransportTax_Customer { get; set; }
        public decimal SBI_AdditionAmount_Customer { get; set; }
        public decimal SBI_AdditionTax_Customer { get; set; }
        public decimal SBI_TotalTax_Customer { get; set; }
        public decimal SBI_RoundAmount_Customer { get; set; }
        public decimal SBI_Total_Customer { get; set; }

        public string SBI_Text { get; set; }
        /// <summary>
        /// Read from the "PreviousBillDate" column as a DateTime, unlike the LocalDate bill dates
        /// above.
        /// </summary>
        public DateTime mPreviousBillDate { get; set; }
        public int SBI_CUR_Id { get; set; }
        public int SBP_SPT_Id { get; set; }
        public DateTime SBP_CreateDate { get; set; }
        public NodaTime.LocalDate SBP_EndDate { get; set; }
        public bool SBP_Closed { get; set; }
        public int SUP_Id { get; set; }
        public string SUP_Country { get; set; }
        public int SUP_CUR_Id { get; set; }
        public string SUP_IPC_Name { get; set; }
        public int SUP_IPC_Days { get; set; }
        public bool SUP_IPC_CountFromLastDayOfMonth { get; set; }

        public int SUP_RPA_Id { get; set; }
        public bool SUP_SendsInvoice { get; set; }
        public string SUP_Code { get; set; }
        public string SUP_LedgerNumber { get; set; }
        public string SUP_Name { get; set; }
        public string SUP_OrganizationNumber { get; set; }
        public string SUP_VatNumber { get; set; }
        public NodaTime.LocalDate SUP_TaxRegistrationEndDate { get; set; }

        public string SUP_BankAccountNumber { get; set; }
        public string SUP_AccountNoBG { get; set; }
        public string SUP_AccountNoPG { get; set; }
        public string SUP_IBAN { get; set; }
        public string SUP_BIC { get; set; }
        public string SUP_AddrLine1 { get; set; }
        public string SUP_AddrLine2 { get; set; }
        public string SUP_AddrLine3 { get; set; }
        public string SUP_Company { get; set; }
        public string SUP_Street { get; set; }
        public string SUP_StreetNo { get; set; }
        public string SUP_ZipCode { get; set; }
        public string SUP_City { get; set; }
        public string SUP_State { get; set; }
        public string SUP_Reference { get; set; }
        public string SUP_Phone1 { get; set; }
        public string SUP_Phone2 { get; set; }
        public string SUP_EmailAddress { get; set; }
        public string SUP_EmailAddressSupplierBill { get; set; }
        public bool SUP_WithholdVAT { get; set; }
        public string SUP_VATAccountNo { get; set; }

        public int SCO_Id { get; set; }
        public string SCO_Country { get; set; }
        public string SCO_IPC_Name { get; set; }
        public int SCO_IPC_Days { get; set; }
        public bool SCO_IPC_CountFromLastDayOfMonth { get; set; }

        public int SCO_RPA_Id { get; set; }
        public bool SCO_SendsInvoice { get; set; }
        public string SCO_Code { get; set; }
        public string SCO_LedgerNumber { get; set; }
        public string SCO_Name { get; set; }
        public string SCO_OrganizationNumber { get; set; }
        public string SCO_VatNumber { get; set; }
        public NodaTime.LocalDate SCO_TaxRegistrationEndDate { get; set; }

        public string SCO_BankAccountNumber { get; set; }
        public string SCO_AccountNoBG { get; set; }
        public string SCO_AccountNoPG { get; set; }
        public string SCO_IBAN { get; set; }
        public string SCO_BIC { get; set; }
        public string SCO_AddrLine1 { get; set; }
        public string SCO_AddrLine2 { get; set; }
        public string SCO_AddrLine3 { get; set; }
        public string SCO_Company { get; set; }
        public string SCO_Street { get; set; }
        public string SCO_StreetNo { get; set; }
        public string SCO_ZipCode { get; set; }
        public string SCO_City { get; set; }
        public string SCO_State { get; set; }
        public string SCO_Reference { get; set; }
        public string SCO_Phone1 { get; set; }
        public string SCO_Phone2 { get; set; }
        public string SCO_EmailAddress { get; set; }
        public string SCO_EmailAddressSupplierBill { get; set; }
        public bool SCO_WithholdVAT { get; set; }
        public string SCO_VATAccountNo { get; set; }

        public int REG_Id { get; set; }

        public string CreatedBy { get; set; }

        /// <summary>
        /// All yearly totals stay zero until a TOTALYEARSUMMARY row passes through AddData.
        /// </summary>
        public decimal YearlyTotalSBR_InvoicedAmount_Standard { get; set; }
        public decimal YearlyTotalSBR_InvoicedAmount_Customer { get; set; }

        public decimal YearlyTotalPRI_Price_Standard { get; set; }
        public decimal YearlyTotalPRI_Price_Customer { get; set; }


        public decimal YearlyTotalPRI_Tax_Standard { get; set; }
        public decimal YearlyTotalPRI_Tax_Customer { get; set; }


        public decimal YearlyTotalPRI_ResourceValue_Standard { get; set; }
        public decimal YearlyTotalPRI_ResourceValue_Customer { get; set; }


        public decimal YearlyTotalRCU_ResourceValue_Standard { get; set; }
        public decimal YearlyTotalRCU_ResourceValue_Customer { get; set; }


        public decimal YearlyTotalPRI_FuelExtra_Standard { get; set; }
        public decimal YearlyTotalPRI_FuelExtra_Customer { get; set; }


        /// <summary>
        /// The "ExcludingFuelExtra" pairs below are not read from the row; LoadYearlySummaryValues
        /// computes them by subtraction.
        /// </summary>
        public decimal YearlyTotalPRI_PriceExcludingFuelExtra_Standard { get; set; }
        public decimal YearlyTotalPRI_PriceExcludingFuelExtra_Customer { get; set; }


        public decimal YearlyTotalPRI_ResourceValueExcludingFuelExtra_Standard { get; set; }
        public decimal YearlyTotalPRI_ResourceValueExcludingFuelExtra_Customer { get; set; }

        /// <summary>
        /// Only creates the empty collections and leaves every header value at its default. AddData
        /// and LoadYearlySummaryValues can still be used afterwards.
        /// </summary>
        public Header()
        {
            InitLists();
        }

        /// <summary>
        /// Calls InitLists before Load, so a header read from a row can receive AddData calls right
        /// away.
        /// </summary>
        public Header(DataRow dr)
        {
            InitLists();
            Load(dr);
        }
        
        /// <summary>
        /// Replaces every collection, including the private lookups and the shipment set. Calling
        /// it after rows were added would drop all collected data, so only the constructors call
        /// it.
        /// </summary>
        private void InitLists()
        {
            Rows = new List<HeaderRow>();
            Prices = new List<PriceObject>();
            Shipments = new List<Shipment>();
            Deliveries = new List<Delivery>();
            ConsignmentMemberDeliveries = new List<Delivery>();
            ConsignmentParentDeliveries = new List<Delivery>();
            CombinationChildren = new List<Delivery>();
            AddServices = new List<AddService>();
            Addresses = new List<Address>();
            PriceItems = new List<PriceItem>();
            Products = new List<DeliveryProduct>();
            Employees = new List<Employee>();
            Vehicles = new List<Vehicle>();
            _employeeLookup = new Dictionary<int, Employee>();
            _vehicleLookup = new Dictionary<int, Vehicle>();
            _shipmentHash = new HashSet<(int offId, int shiId, int offIdResource, int empId, int vhcId, int scoId)>();
            Corrections = new List<Correction>();
            OrderCorrections = new List<OrderCorrection>();
            SalesLedgerTransactionItems = new List<SalesLedgerTransactionItem>();
            BillAdditions = new List<BillAddition>();
            HeaderTaxes = new List<HeaderTax>();
            HeaderCostPools = new List<HeaderCostPool>();
            Packages = new List<DeliveryPackage>();
            PODs = new List<DeliveryPod>();
        }


        /// <summary>
        /// Casts all twelve columns straight to decimal. A DBNull in any of them throws
        /// InvalidCastException, and the values already assigned stay set. A second call overwrites
        /// every yearly total.
        /// </summary>
        public void LoadYearlySummaryValues(DataRow dr)
        {
            YearlyTotalSBR_InvoicedAmount_Standard = (decimal)dr["SBR_InvoicedAmount_Standard"];
            YearlyTotalSBR_InvoicedAmount_Customer = (decimal)dr["SBR_InvoicedAmount_Customer"];

            YearlyTotalPRI_Price_Standard = (decimal)dr["PRI_Price_Standard"];
            YearlyTotalPRI_Price_Customer = (decimal)dr["PRI_Price_Customer"];

            YearlyTotalPRI_Tax_Standard = (decimal)dr["PRI_Tax_Standard"];
            YearlyTotalPRI_Tax_Customer = (decimal)dr["PRI_Tax_Customer"];

            YearlyTotalPRI_ResourceValue_Standard = (decimal)dr["PRI_ResourceValue_Standard"];
            YearlyTotalPRI_ResourceValue_Customer = (decimal)dr["PRI_ResourceValue_Customer"];

            YearlyTotalRCU_ResourceValue_Standard = (decimal)dr["RCU_ResourceValue_Standard"];
            YearlyTotalRCU_ResourceValue_Customer = (decimal)dr["RCU_ResourceValue_Customer"];


            YearlyTotalPRI_FuelExtra_Standard = (decimal)dr["PRI_FuelExtra_Standard"];
            YearlyTotalPRI_FuelExtra_Customer = (decimal)dr["PRI_FuelExtra_Customer"];


            // The price without fuel extra is price minus fuel extra. For example,
            // PRI_Price_Standard 1000 with PRI_FuelExtra_Standard 120 gives 880.
            YearlyTotalPRI_PriceExcludingFuelExtra_Standard = YearlyTotalPRI_Price_Standard - YearlyTotalPRI_FuelExtra_Standard;
            YearlyTotalPRI_PriceExcludingFuelExtra_Customer = YearlyTotalPRI_Price_Customer - YearlyTotalPRI_FuelExtra_Customer;

            // The same fuel extra is also subtracted from the resource value. A resource value of
            // 700 with a fuel extra of 120 gives 580, and the result can go below zero.
            YearlyTotalPRI_ResourceValueExcludingFuelExtra_Standard = YearlyTotalPRI_ResourceValue_Standard - YearlyTotalPRI_FuelExtra_Standard;
            YearlyTotalPRI_ResourceValueExcludingFuelExtra_Customer = YearlyTotalPRI_ResourceValue_Customer - YearlyTotalPRI_FuelExtra_Customer;

        }

        /// <summary>
        /// Columns cast directly, such as OFF_Id, SBI_Id, SBI_SBP_Id, the totals, SBP_Closed and
        /// CreatedBy, throw InvalidCastException on DBNull. The other columns go through the Util
        /// null checks.
        /// </summary>
        private void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SBI_Id = (int)dr["SBI_Id"];
            // SBI_SUP_Id and SBI_SCO_Id go through the null check while SBI_Id is cast directly.
            // Either of these two columns may therefore be DBNull.
            SBI_SUP_Id = Util.CheckForNullInteger(dr["SBI_SUP_Id"]);
            SBI_SCO_Id = Util.CheckForNullInteger(dr["SBI_SCO_Id"]);
            SBI_SBP_Id = (int)dr["SBI_SBP_Id"];
            SBI_BillNo = (int)dr["SBI_BillNo"];
            SBI_CreateDate = (DateTime)dr["SBI_CreateDate"];
            SBI_BillDate = Util.CheckForNullLocalDate(dr["SBI_BillDate"]);
            SBI_MaturityDate = Util.CheckForNullLocalDate(dr["SBI_MaturityDate"]);

            // The standard columns carry no suffix, while the matching customer columns end in
            // "_Customer".
            SBI_TransportAmount_Standard = (decimal)dr["SBI_TransportAmount"];
            SBI_TransportTax_Standard = (decimal)dr["SBI_TransportTax"];
            SBI_AdditionAmount_Standard = (decimal)dr["SBI_AdditionAmount"];
            SBI_AdditionTax_Standard = (decimal)dr["SBI_AdditionTax"];
            SBI_TotalTax_Standard = (decimal)dr["SBI_TotalTax"];
            SBI_RoundAmount_Standard = (decimal)dr["SBI_RoundAmount"];
            SBI_Total_Standard = (decimal)dr["SBI_Total"];

            SBI_TransportAmount_Customer = (decimal)dr["SBI_TransportAmount_Customer"];
            SBI_TransportTax_Customer = (decimal)dr["SBI_TransportTax_Customer"];
            SBI_AdditionAmount_Customer = (decimal)dr["SBI_AdditionAmount_Customer"];
            SBI_AdditionTax_Customer = (decimal)dr["SBI_AdditionTax_Customer"];
            SBI_TotalTax_Customer = (decimal)dr["SBI_TotalTax_Customer"];
            SBI_RoundAmount_Customer = (decimal)dr["SBI_RoundAmount_Customer"];
            SBI_Total_Customer = (decimal)dr["SBI_Total_Customer"];

            SBI_Text = Util.CheckForNullString(dr["SBI_Text"]);

            // Uses CheckForNullDate, not CheckForNullLocalDate, to match this field's DateTime
            // type.
            mPreviousBillDate = Util.CheckForNullDate(dr["PreviousBillDate"]);
            SBI_CUR_Id = Util.CheckForNullInteger(dr["SBI_CUR_Id"]);

            // These period columns are cast directly except SBP_EndDate, so the other three must
            // not be DBNull.
            SBP_SPT_Id = (int)dr["SBP_SPT_Id"];
            SBP_CreateDate = (DateTime)dr["SBP_CreateDate"];
            SBP_EndDate = Util.CheckForNullLocalDate(dr["SBP_EndDate"]);
            SBP_Closed = (bool)dr["SBP_Closed"];

            SUP_Id = Util.CheckForNullInteger(dr["SUP_Id"]);
            SUP_Country = Util.CheckForNullString(dr["SUP_Country"]);
            SUP_IPC_Name = Util.CheckForNullString(dr["SUP_IPC_Name"]);
            SUP_IPC_Days = Util.CheckForNullInteger(dr["SUP_IPC_Days"]);
            SUP_IPC_CountFromLastDayOfMonth = Util.CheckForNullBool(dr["SUP_IPC_CountFromLastDayOfMonth"]);
            SUP_RPA_Id = Util.CheckForNullInteger(dr["SUP_RPA_Id"]);
            // The flag comes in as an integer column. Convert.ToBoolean maps 0 to false and any
            // other value to true, so 2 also reads as true.
            SUP_SendsInvoice = Convert.ToBoolean(Util.CheckForNullInteger(dr["SUP_SendsInvoice"]));
            SUP_Code = Util.CheckForNullString(dr["SUP_Code"]);
            SUP_LedgerNumber = Util.CheckForNullString(dr["SUP_LedgerNumber"]);
            SUP_Name = Util.CheckForNullString(dr["SUP_Name"]);
            SUP_OrganizationNumber = Util.CheckForNullString(dr["SUP_OrganizationNumber"]);
            SUP_VatNumber = Util.CheckForNullString(dr["SUP_VatNumber"]);
            SUP_TaxRegistrationEndDate = Util.CheckForNullLocalDate(dr["SUP_TaxRegistrationEndDate"]);
            SUP_BankAccountNumber = Util.CheckForNullString(dr["SUP_BankAccountNumber"]);
            SUP_AccountNoBG = Util.CheckForNullString(dr["SUP_AccountNoBG"]);
            SUP_AccountNoPG = Util.CheckForNullString(dr["SUP_AccountNoPG"]);
            SUP_IBAN = Util.CheckForNullString(dr["SUP_IBAN"]);
            SUP_BIC = Util.CheckForNullString(dr["SUP_BIC"]);
            SUP_AddrLine1 = Util.CheckForNullString(dr["SUP_AddrLine1"]);
            SUP_AddrLine2 = Util.CheckForNullString(dr["SUP_AddrLine2"]);
            SUP_AddrLine3 = Util.CheckForNullString(dr["SUP_AddrLine3"]);
            SUP_Company = Util.CheckForNullString(dr["SUP_Company"]);
            SUP_Street = Util.CheckForNullString(dr["SUP_Street"]);
            SUP_StreetNo = Util.CheckForNullString(dr["SUP_StreetNo"]);
            SUP_ZipCode = Util.CheckForNullString(dr["SUP_ZipCode"]);
            SUP_City = Util.CheckForNullString(dr["SUP_City"]);
            SUP_State = Util.CheckForNullString(dr["SUP_State"]);
            SUP_Reference = Util.CheckForNullString(dr["SUP_Reference"]);
            SUP_Phone1 = Util.CheckForNullString(dr["SUP_Phone1"]);
            SUP_Phone2 = Util.CheckForNullString(dr["SUP_Phone2"]);
            SUP_EmailAddress = Util.CheckForNullString(dr["SUP_EmailAddress"]);
            SUP_EmailAddressSupplierBill = Util.CheckForNullString(dr["SUP_EmailAddressSupplierBill"]);
            SUP_VATAccountNo = Util.CheckForNullString(dr["SUP_VATAccountNo"]);
            // Read the same way as SUP_SendsInvoice: integer to Convert.ToBoolean, where any
            // non-zero value is true.
            SUP_WithholdVAT = Convert.ToBoolean(Util.CheckForNullInteger(dr["SUP_WithholdVAT"]));

            // The contractor block repeats the supplier block column for column with the "SCO_"
            // prefix. It has no currency column, unlike SUP_CUR_Id.
            SCO_Id = Util.CheckForNullInteger(dr["SCO_Id"]);
            SCO_Country = Util.CheckForNullString(dr["SCO_Country"]);
            SCO_IPC_Name = Util.CheckForNullString(dr["SCO_IPC_Name"]);
            SCO_IPC_Days = Util.CheckForNullInteger(dr["SCO_IPC_Days"]);
            SCO_IPC_CountFromLastDayOfMonth = Util.CheckForNullBool(dr["SCO_IPC_CountFromLastDayOfMonth"]);

            SCO_RPA_Id = Util.CheckForNullInteger(dr["SCO_RPA_Id"]);
            SCO_SendsInvoice = Convert.ToBoolean(Util.CheckForNullInteger(dr["SCO_SendsInvoice"]));
            SCO_Code = Util.CheckForNullString(dr["SCO_Code"]);
            SCO_LedgerNumber = Util.CheckForNullString(dr["SCO_LedgerNumber"]);
            SCO_Name = Util.CheckForNullString(dr["SCO_Name"]);
            SCO_OrganizationNumber = Util.CheckForNullString(dr["SCO_OrganizationNumber"]);
            SCO_VatNumber = Util.CheckForNullString(dr["SCO_VatNumber"]);
            SCO_TaxRegistrationEndDate = Util.CheckForNullLocalDate(dr["SCO_TaxRegistrationEndDate"]);
            SCO_BankAccountNumber = Util.CheckForNullString(dr["SCO_BankAccountNumber"]);
            SCO_AccountNoBG = Util.CheckForNullString(dr["SCO_AccountNoBG"]);
            SCO_AccountNoPG = Util.CheckForNullString(dr["SCO_AccountNoPG"]);
            SCO_IBAN = Util.CheckForNullString(dr["SCO_IBAN"]);
            SCO_BIC = Util.CheckForNullString(dr["SCO_BIC"]);
            SCO_AddrLine1 = Util.CheckForNullString(dr["SCO_AddrLine1"]);
            SCO_AddrLine2 = Util.CheckForNullString(dr["SCO_AddrLine2"]);
            SCO_AddrLine3 = Util.CheckForNullString(dr["SCO_AddrLine3"]);
            SCO_Company = Util.CheckForNullString(dr["SCO_Company"]);
            SCO_Street = Util.CheckForNullString(dr["SCO_Street"]);
            SCO_StreetNo = Util.CheckForNullString(dr["SCO_StreetNo"]);
            SCO_ZipCode = Util.CheckForNullString(dr["SCO_ZipCode"]);
            SCO_City = Util.CheckForNullString(dr["SCO_City"]);
            SCO_State = Util.CheckForNullString(dr["SCO_State"]);
            SCO_Reference = Util.CheckForNullString(dr["SCO_Reference"]);
            SCO_Phone1 = Util.CheckForNullString(dr["SCO_Phone1"]);
            SCO_Phone2 = Util.CheckForNullString(dr["SCO_Phone2"]);
            SCO_EmailAddress = Util.CheckForNullString(dr["SCO_EmailAddress"]);
            SCO_EmailAddressSupplierBill = Util.CheckForNullString(dr["SCO_EmailAddressSupplierBill"]);
            SCO_VATAccountNo = Util.CheckForNullString(dr["SCO_VATAccountNo"]);
            SCO_WithholdVAT = Convert.ToBoolean(Util.CheckForNullInteger(dr["SCO_WithholdVAT"]));
            

            // This is a direct string cast, so a DBNull in CreatedBy throws InvalidCastException.
            CreatedBy = (string)dr["CreatedBy"];

            // REG_Id is read from the period column SBP_REG_Id; no column named REG_Id is read.
            REG_Id = Util.CheckForNullInteger(dr["SBP_REG_Id"]);
            

        }

        /// <summary>
        /// Turns the Identifier column into a string and switches on it, which is case-sensitive.
        /// The switch has no default branch, so an unknown identifier adds nothing and raises no
        /// error.
        /// </summary>
        public void AddData(DataRow dr)
        {
            var drKey = dr["Identifier"].ToString();

            switch (drKey)
            {
                case "HEADERTAX":
                    HeaderTaxes.Add(new HeaderTax(dr));
                    break;
                case "HEADERCOSTPOOL":
                    HeaderCostPools.Add(new HeaderCostPool(dr));
                    break;
                case "BILLADDITION":
                    BillAdditions.Add(new BillAddition(dr));
                    break;
                case "DELIVERY":
                    // The four flag tests are separate ifs with no else. A delivery with two flags
                    // set lands in two lists, and one with none of the four is dropped.
                    Delivery del = new Delivery(dr);

                    if (del.ConsignmentMember)
                    {
                        ConsignmentMemberDeliveries.Add(del);
                    }

                    if (del.ConsignmentParent)
                    {
                        ConsignmentParentDeliveries.Add(del);
                    }

                    if (del.CombinationChild)
                    {
                        CombinationChildren.Add(del);
                    }

                    if (del.RegularOrder)
                    {
                        Deliveries.Add(del);
                    }

                    break;
                // Both identifiers build the same Shipment type and share one list and one
                // duplicate check.
                case "SHIPMENT":
                case "CONSIGNEDSHIPMENT":
                    Shipment shp = new Shipment(dr);

                    // HashSet.Add returns false if the key is already present. For example, two
                    // rows with OFF_Id 5, SHI_Id 9 and the same resource, employee, vehicle and
                    // contractor ids keep only the first, even when other columns differ.
                    if (_shipmentHash.Add((shp.OFF_Id, shp.SHI_Id, shp.OFF_Id_Resource, shp.EMP_Id, shp.VHC_Id, shp.SCO_Id)))
                    {
                        Shipments.Add(shp);
                    }
                    break;
                case "PRODUCT":
                    Products.Add(new DeliveryProduct(dr));
                    break;
                case "PACKAGE":
                    Packages.Add(new DeliveryPackage(dr));
                    break;
                case "POD":
                    PODs.Add(new DeliveryPod(dr));
                    break;
                case "ADDSERVICE":
                    AddServices.Add(new AddService(dr));
                    break;
                case "PRICEITEM":
                    PriceItems.Add(new PriceItem(dr));
                    break;
                case "ADDRESS":
                    Addresses.Add(new Address(dr));
                    break;
                case "ROW":
                    Rows.Add(new HeaderRow(dr));
                    break;
                case "ROWPRICE":
                    Prices.Add(new PriceObject(dr));
                    break;
                case "EMPLOYEE":
                    // The employee is appended to the list before it is put into the lookup. If
                    // the lookup add throws on a repeated EMP_Id, the list already holds the
                    // second entry.
                    var emp = new Employee(dr);
                    Employees.Add(emp);

                    _employeeLookup.Add(emp.EMP_Id, emp);
                    break;
                case "VEHICLE":
                    // Same order as for employees: the list add happens before the lookup add,
                    // which can throw on a repeated VHC_Id.
                    var vhc = new Vehicle(dr);
                    Vehicles.Add(vhc);

                    _vehicleLookup.Add(vhc.VHC_Id, vhc);
                    break;
                case "CORRECTION":
                    Corrections.Add(new Correction(dr));
                    break;
                case "ORDERCORRECTION":
                    OrderCorrections.Add(new OrderCorrection(dr));
                    break;
                // Writes into this header's yearly totals; a later TOTALYEARSUMMARY row replaces
                // the earlier values.
                case "TOTALYEARSUMMARY":
                    LoadYearlySummaryValues(dr);
                    break;
                case "DRIVERYEARSUMMARY":
                    // EMP_Id is cast directly, so a DBNull value throws. An id that no earlier
                    // EMPLOYEE row added is skipped without error.
                    if (_employeeLookup.TryGetValue((int)dr["EMP_Id"], out var employee) && employee != null)
                    {
                        employee.LoadYearlySummaryValues(dr);
                    }
                    break;
                case "VEHICLEYEARSUMMARY":
                    // Matched through _vehicleLookup the same way: the VHC_Id cast throws on
                    // DBNull, and an unknown vehicle id is skipped.
                    if (_vehicleLookup.TryGetValue((int)dr["VHC_Id"], out var vehicle) && vehicle != null)
                    {
                        vehicle.LoadYearlySummaryValues(dr);
                    }
                    break;
                case "SLI":
                    SalesLedgerTransactionItems.Add(new SalesLedgerTransactionItem(dr));
                    break;
            }
        }
    }
}
