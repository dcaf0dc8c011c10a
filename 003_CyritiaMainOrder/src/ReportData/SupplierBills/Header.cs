/*
 * Wraps one supplier bill's flat model as a report header. Plain properties read and write
 * straight through to the model. Amounts come in _Standard and _Customer pairs, and the unsuffixed
 * aliases return the _Customer figure. The Res* properties pick subcontractor data over supplier
 * data when SCO_Id is nonzero. Associate must run after construction: it turns the model's rows,
 * deliveries, shipments, prices and resources into linked objects, adds virtual shipments for
 * unmatched price items, builds employee and vehicle summaries, and ends with SummarizePrices,
 * which groups prices and bill additions into per-tax totals. Most totals are recomputed on every
 * read, and office, region, currency and user data come from the shared cache on each access.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.ReportData.SupplierBills;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;
using Cyritia.Main.Utility;
using NodaTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Row = Cyritia.Main.Order.ReportData.SupplierBills.Row;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    /// <summary>
    /// One instance per supplier bill. It owns every list it creates, and each list is constructed
    /// with this header as its owner.
    /// </summary>
    public class Header
    {
		#region Protected Fields

		/// <summary>
		/// These factories are used while Associate converts model items into report objects and
		/// while SummarizePrices creates HeaderTax entries per tax id. They are stored exactly as
		/// passed in and are not checked for null here.
		/// </summary>
		protected readonly IAccountingRowHelperFactory _supplierBillsAccountingRowHelperFactory;
		protected readonly ISalesLedgerTransactionItemFactory _supplierBillsSalesLedgerTransactionItemFactory;
		/// <summary>
		/// The correction factory builds Correction objects in Associate. OrderCorrection, Product,
		/// Employee, Vehicle, BillAddition and HeaderCostPool objects are constructed directly
		/// instead.
		/// </summary>
		protected readonly ICorrectionFactory _correctionFactory;
		protected readonly IPriceObjectFactory _supplierBillsPriceObjectFactory;
		protected readonly IAddressFactory _supplierBillsAddressFactory;
		protected readonly IPriceItemFactory _supplierBillsPriceItemFactory;
		protected readonly IAddServiceFactory _supplierBillsAddServiceFactory;
		protected readonly IDeliveryFactory _supplierBillsDeliveryFactory;
		/// <summary>
		/// Used both for HeaderTax entries copied from the model and for the fresh per-tax entries
		/// that SummarizePrices creates and then copies into each group.
		/// </summary>
		protected readonly IHeaderTaxFactory _supplierBillsHeaderTaxFactory;
		protected readonly IShipmentFactory _supplierBillsShipmentFactory;
		protected readonly IPODFactory _supplierBillsPODFactory;
		protected readonly IPackageFactory _supplierBillsPackageFactory;
		/// <summary>
		/// _cache answers lookups by id for offices, suppliers, subcontractors, regions, currencies
		/// and users, and those lookups repeat on every property read that needs them. _globalData
		/// only supplies the current user id.
		/// </summary>
		protected readonly ICache _cache;
		protected readonly IGlobalData _globalData;

        /// <summary>
        /// Backing model. Every plain SBI_, SBP_, SUP_, SCO_, OFF_Id, REG_Id and yearly property
        /// reads and writes this object directly, and Associate reads all of its collections.
        /// </summary>
        protected readonly Cyritia.Main.Model.ReportData.SupplierBills.Header _model;

        #endregion

        #region Public Fields

        /// <summary>
        /// Filled by Associate and empty until then. The keyed lists are indexed by an office id
        /// plus an item id, as in Deliveries[OFF_Id, DEL_Id], and Shipments is also indexed by a
        /// shipment key.
        /// </summary>
        public RowList Rows;
        /// <summary>
        /// Deliveries holds every delivery from the model's main delivery list, including those
        /// also flagged as consignment members or parents.
        /// </summary>
        public BillItemList<Delivery> Deliveries;
        /// <summary>
        /// Consignment members and parents appear both here and, when flagged, in Deliveries.
        /// GetDelivery searches Deliveries, then members, then parents.
        /// </summary>
        public BillItemList<Delivery> ConsignmentMemberDeliveries;
        public BillItemList<Delivery> ConsignmentParentDeliveries;
        /// <summary>
        /// Apart from the model's shipments, this list also receives virtual shipments that
        /// CreateForPriceItem makes, which carry negative SHI_Id values.
        /// </summary>
        public ShipmentList Shipments;
        public BillItemList<AddService> AddServices;
        public BillItemList<Address> Addresses;
        public BillItemList<PriceItem> PriceItems;
        public BillItemList<Product> Products;
        public BillItemList<Employee> Employees;
        public BillItemList<Vehicle> Vehicles;
        /// <summary>
        /// Each correction is linked to up to three rows in the final row pass of Associate, and is
        /// then added to the shipment found under its ShipmentKey.
        /// </summary>
        public BillItemList<Correction> Corrections;
        public BillItemList<OrderCorrection> OrderCorrections;
        /// <summary>
        /// Feeds the Accounting property, which summarizes these items again on every read.
        /// </summary>
        public List<SalesLedgerTransactionItem> SalesLedgerTransactionItems;
        public BillItemList<BillAddition> BillAdditions;
        
        /// <summary>
        /// Copied from the model as they are. The per-tax groupings that the totals use are
        /// computed separately by SummarizePrices into the private lists below.
        /// </summary>
        public List<HeaderTax> HeaderTaxes;
        public List<HeaderCostPool> HeaderCostPools;
        /// <summary>
        /// All four summary lists are assigned at the end of Associate, so they are null before it
        /// runs. They stay empty unless SBP_SPT_Id is 1.
        /// </summary>
        public List<EmployeeSummary> EmployeeSummaryPerDay;
        public List<EmployeeSummary> EmployeeSummaryTotal;
        public List<VehicleSummary> VehicleSummaryPerDay;
        public List<VehicleSummary> VehicleSummaryTotal;
        /// <summary>
        /// Lazy cache for the property below. It is computed on the first read and never reset
        /// afterwards.
        /// </summary>
        private List<Shipment> _shipmentsNotConsignedAndNotConsignments;

        /// <summary>
        /// Shipments that are neither consigned into another delivery nor carrying consigned
        /// shipments themselves. Reading it before Associate caches an empty list for good, because
        /// a null field is the only trigger for building it.
        /// </summary>
        public List<Shipment> ShipmentsNotConsignedAndNotConsignments
        {
            get
            {
                if (_shipmentsNotConsignedAndNotConsignments == null)
                {
                    _shipmentsNotConsignedAndNotConsignments = new List<Shipment>();
                    foreach (var shipment in Shipments)
                    {
                        // A zero SHI_DEL_Id_Consignment means the shipment is not consigned. An
                        // empty ConsignedShipments on its delivery means that delivery carries
                        // none. Both conditions must hold for the shipment to be listed.
                        if (shipment.SHI_DEL_Id_Consignment == 0 && shipment.Delivery.ConsignedShipments.Count == 0)
                            _shipmentsNotConsignedAndNotConsignments.Add(shipment);
                    }
                }
                return _shipmentsNotConsignedAndNotConsignments;
            }
        }
        
        /// <summary>
        /// Built in the constructor from ResRPA_Id, so it compares against the resource price
        /// access id as it stood then. Later changes to SCO_Id or the RPA fields do not update it.
        /// </summary>
        public ComparisonContainer IsResourcePriceAccess;

        #endregion

        #region Private Fields

        /// <summary>
        /// These lists are assigned only by SummarizePrices at the end of Associate. Until then
        /// they are null, and any total property that loops over one of them throws.
        /// </summary>
        private List<FuelExtra> _fuelExtras;
        private List<HeaderTax> _fuelExtraTaxes;
        private List<CurrencyExtra> _currencyExtras;
        private List<HeaderTax> _currencyExtraTaxes;
        /// <summary>
        /// Shipment, gross and commission groups each come in two forms. One form gets the prices
        /// that CheckFuelExtraPriceIncluded accepts. The ExcludingFuelExtra form gets prices with
        /// zero fuel and currency extra rates.
        /// </summary>
        private List<HeaderTax> _shipmentTaxes;
        private List<HeaderTax> _shipmentTaxesExcludingFuelExtra;
        private List<HeaderTax> _grossTaxes;
        private List<HeaderTax> _grossTaxesExcludingFuelExtra;
        private List<HeaderTax> _commissionTaxes;
        private List<HeaderTax> _commissionTaxesExcludingFuelExtra;
        /// <summary>
        /// Addition tax groups are keyed by the addition's tax id and split by the sign of the
        /// Standard amount.
        /// </summary>
        private List<HeaderTax> _additionTaxes;
        private List<HeaderTax> _negativeAdditionTaxes;
        private List<HeaderTax> _positiveAdditionTaxes;

        #endregion

		#region Public Properties

        /// <summary>
        /// Pass-through properties. Each getter and setter works on the same-named member of
        /// _model, so a write here is seen by anything else holding that model.
        /// </summary>
        public int OFF_Id { get { return _model.OFF_Id; } set { _model.OFF_Id = value; } }

        public int SBI_Id { get { return _model.SBI_Id; } set { _model.SBI_Id = value; } }
        
        public int SBI_SUP_Id { get { return _model.SBI_SUP_Id; } set { _model.SBI_SUP_Id = value; } }
        
        public int SBI_SCO_Id { get { return _model.SBI_SCO_Id; } set { _model.SBI_SCO_Id = value; } }
        
        /// <summary>
        /// SBI_SBP_Id links the bill to its period. The SBP_ properties further down carry that
        /// period's data as copied into the model.
        /// </summary>
        public int SBI_SBP_Id { get { return _model.SBI_SBP_Id; } set { _model.SBI_SBP_Id = value; } }
        
        public int SBI_BillNo { get { return _model.SBI_BillNo; } set { _model.SBI_BillNo = value; } }
        
        public DateTime SBI_CreateDate { get { return _model.SBI_CreateDate; } set { _model.SBI_CreateDate = value; } }
        
        public LocalDate SBI_BillDate { get { return _model.SBI_BillDate; } set { _model.SBI_BillDate = value; } }
        
        public LocalDate SBI_MaturityDate { get { return _model.SBI_MaturityDate; } set { _model.SBI_MaturityDate = value; } }
        
        /// <summary>
        /// Each _Standard and _Customer pair is stored separately on the model. Nothing in this
        /// class converts one figure into the other.
        /// </summary>
        public decimal SBI_TransportAmount_Standard { get { return _model.SBI_TransportAmount_Standard; } set { _model.SBI_TransportAmount_Standard = value; } }
        
        public decimal SBI_TransportTax_Standard { get { return _model.SBI_TransportTax_Standard; } set { _model.SBI_TransportTax_Standard = value; } }
        
        public decimal SBI_AdditionAmount_Standard { get { return _model.SBI_AdditionAmount_Standard; } set { _model.SBI_AdditionAmount_Standard = value; } }
        
        public decimal SBI_AdditionTax_Standard { get { return _model.SBI_AdditionTax_Standard; } set { _model.SBI_AdditionTax_Standard = value; } }
        
        public decimal SBI_TotalTax_Standard { get { return _model.SBI_TotalTax_Standard; } set { _model.SBI_TotalTax_Standard = value; } }
        
        /// <summary>
        /// Rounding amount, added in by the SBI_TotalIncTax properties together with the total and
        /// the total tax.
        /// </summary>
        public decimal SBI_RoundAmount_Standard { get { return _model.SBI_RoundAmount_Standard; } set { _model.SBI_RoundAmount_Standard = value; } }
        
        public decimal SBI_Total_Standard { get { return _model.SBI_Total_Standard; } set { _model.SBI_Total_Standard = value; } }
        
        public decimal SBI_TransportAmount_Customer { get { return _model.SBI_TransportAmount_Customer; } set { _model.SBI_TransportAmount_Customer = value; } }
        
        public decimal SBI_TransportTax_Customer { get { return _model.SBI_TransportTax_Customer; } set { _model.SBI_TransportTax_Customer = value; } }
        
        public decimal SBI_AdditionAmount_Customer { get { return _model.SBI_AdditionAmount_Customer; } set { _model.SBI_AdditionAmount_Customer = value; } }
        
        public decimal SBI_AdditionTax_Customer { get { return _model.SBI_AdditionTax_Customer; } set { _model.SBI_AdditionTax_Customer = value; } }
        
        public decimal SBI_TotalTax_Customer { get { return _model.SBI_TotalTax_Customer; } set { _model.SBI_TotalTax_Customer = value; } }
        
        public decimal SBI_RoundAmount_Customer { get { return _model.SBI_RoundAmount_Customer; } set { _model.SBI_RoundAmount_Customer = value; } }
        
        public decimal SBI_Total_Customer { get { return _model.SBI_Total_Customer; } set { _model.SBI_Total_Customer = value; } }
        
        public string SBI_Text { get { return _model.SBI_Text; } set { _model.SBI_Text = value; } }
        
        /// <summary>
        /// PreviousBillDate compares this value against the null-date value.
        /// </summary>
        public DateTime mPreviousBillDate { get { return _model.mPreviousBillDate; } set { _model.mPreviousBillDate = value; } }
        
        public int SBI_CUR_Id { get { return _model.SBI_CUR_Id; } set { _model.SBI_CUR_Id = value; } }
        
        /// <summary>
        /// SBP_SPT_Id decides whether Associate builds employee and vehicle summaries. It does so
        /// only when the value is 1.
        /// </summary>
        public int SBP_SPT_Id { get { return _model.SBP_SPT_Id; } set { _model.SBP_SPT_Id = value; } }
        
        public DateTime SBP_CreateDate { get { return _model.SBP_CreateDate; } set { _model.SBP_CreateDate = value; } }
        
        public LocalDate SBP_EndDate { get { return _model.SBP_EndDate; } set { _model.SBP_EndDate = value; } }
        
        public bool SBP_Closed { get { return _model.SBP_Closed; } set { _model.SBP_Closed = value; } }
        
        /// <summary>
        /// SUP_ fields describe the supplier and SCO_ fields the subcontractor. The Res* properties
        /// further down choose between the two sets.
        /// </summary>
        public int SUP_Id { get { return _model.SUP_Id; } set { _model.SUP_Id = value; } }
        
        public string SUP_Country { get { return _model.SUP_Country; } set { _model.SUP_Country = value; } }
        
        public int SUP_CUR_Id { get { return _model.SUP_CUR_Id; } set { _model.SUP_CUR_Id = value; } }

        public string SUP_IPC_Name { get { return _model.SUP_IPC_Name; } set { _model.SUP_IPC_Name = value; } }
        
        /// <summary>
        /// Payment condition days and month-end flag are exposed per party. ResIPC_Days and
        /// ResIPC_CountFromLastDayOfMonth pick the right pair.
        /// </summary>
        public int SUP_IPC_Days { get { return _model.SUP_IPC_Days; } set { _model.SUP_IPC_Days = value; } }
        
        public bool SUP_IPC_CountFromLastDayOfMonth { get { return _model.SUP_IPC_CountFromLastDayOfMonth; } set { _model.SUP_IPC_CountFromLastDayOfMonth = value; } }
        
        public int SUP_RPA_Id { get { return _model.SUP_RPA_Id; } set { _model.SUP_RPA_Id = value; } }
        
        public bool SUP_SendsInvoice { get { return _model.SUP_SendsInvoice; } set { _model.SUP_SendsInvoice = value; } }
        
        public string SUP_Code { get { return _model.SUP_Code; } set { _model.SUP_Code = value; } }
        
        public string SUP_LedgerNumber { get { return _model.SUP_LedgerNumber; } set { _model.SUP_LedgerNumber = value; } }
        
        public string SUP_Name { get { return _model.SUP_Name; } set { _model.SUP_Name = value; } }
        
        public string SUP_OrganizationNumber { get { return _model.SUP_OrganizationNumber; } set { _model.SUP_OrganizationNumber = value; } }
        
        public string SUP_VatNumber { get { return _model.SUP_VatNumber; } set { _model.SUP_VatNumber = value; } }
        
        public LocalDate SUP_TaxRegistrationEndDate { get { return _model.SUP_TaxRegistrationEndDate; } set { _model.SUP_TaxRegistrationEndDate = value; } }
        
        public string SUP_BankAccountNumber { get { return _model.SUP_BankAccountNumber; } set { _model.SUP_BankAccountNumber = value; } }
        
        public string SUP_AccountNoBG { get { return _model.SUP_AccountNoBG; } set { _model.SUP_AccountNoBG = value; } }
        
        public string SUP_AccountNoPG { get { return _model.SUP_AccountNoPG; } set { _model.SUP_AccountNoPG = value; } }
        
        public string SUP_IBAN { get { return _model.SUP_IBAN; } set { _model.SUP_IBAN = value; } }
        
        public string SUP_BIC { get { return _model.SUP_BIC; } set { _model.SUP_BIC = value; } }
        
        public string SUP_AddrLine1 { get { return _model.SUP_AddrLine1; } set { _model.SUP_AddrLine1 = value; } }
        
        public string SUP_AddrLine2 { get { return _model.SUP_AddrLine2; } set { _model.SUP_AddrLine2 = value; } }
        
        public string SUP_AddrLine3 { get { return _model.SUP_AddrLine3; } set { _model.SUP_AddrLine3 = value; } }
        
        public string SUP_Company { get { return _model.SUP_Company; } set { _model.SUP_Company = value; } }
        
        public string SUP_Street { get { return _model.SUP_Street; } set { _model.SUP_Street = value; } }
        
        public string SUP_StreetNo { get { return _model.SUP_StreetNo; } set { _model.SUP_StreetNo = value; } }
        
        public string SUP_ZipCode { get { return _model.SUP_ZipCode; } set { _model.SUP_ZipCode = value; } }
        
        public string SUP_City { get { return _model.SUP_City; } set { _model.SUP_City = value; } }
        
        public string SUP_State { get { return _model.SUP_State; } set { _model.SUP_State = value; } }
        
        public string SUP_Reference { get { return _model.SUP_Reference; } set { _model.SUP_Reference = value; } }
        
        public string SUP_Phone1 { get { return _model.SUP_Phone1; } set { _model.SUP_Phone1 = value; } }
        
        public string SUP_Phone2 { get { return _model.SUP_Phone2; } set { _model.SUP_Phone2 = value; } }
        
        public string SUP_EmailAddress { get { return _model.SUP_EmailAddress; } set { _model.SUP_EmailAddress = value; } }
        
        public bool SUP_WithholdVAT { get { return _model.SUP_WithholdVAT; } set { _model.SUP_WithholdVAT = value; } }
        
        public string SUP_EmailAddressSupplierBill { get { return _model.SUP_EmailAddressSupplierBill; } set { _model.SUP_EmailAddressSupplierBill = value; } }
        
        public string SUP_VATAccountNo { get { return _model.SUP_VATAccountNo; } set { _model.SUP_VATAccountNo = value; } }
        
        /// <summary>
        /// SCO_Id is the model's subcontractor field that every Res* property tests. The supplier
        /// and subcontractor cache lookups use SBI_SUP_Id and SBI_SCO_Id instead.
        /// </summary>
        public int SCO_Id { get { return _model.SCO_Id; } set { _model.SCO_Id = value; } }
        
        public string SCO_Country { get { return _model.SCO_Country; } set { _model.SCO_Country = value; } }

        public string SCO_IPC_Name { get { return _model.SCO_IPC_Name; } set { _model.SCO_IPC_Name = value; } }
        
        public int SCO_IPC_Days { get { return _model.SCO_IPC_Days; } set { _model.SCO_IPC_Days = value; } }
        
        public bool SCO_IPC_CountFromLastDayOfMonth { get { return _model.SCO_IPC_CountFromLastDayOfMonth; } set { _model.SCO_IPC_CountFromLastDayOfMonth = value; } }
        
        public int SCO_RPA_Id { get { return _model.SCO_RPA_Id; } set { _model.SCO_RPA_Id = value; } }
        
        public bool SCO_SendsInvoice { get { return _model.SCO_SendsInvoice; } set { _model.SCO_SendsInvoice = value; } }
        
        public string SCO_Code { get { return _model.SCO_Code; } set { _model.SCO_Code = value; } }
        
        public string SCO_LedgerNumber { get { return _model.SCO_LedgerNumber; } set { _model.SCO_LedgerNumber = value; } }
        
        public string SCO_Name { get { return _model.SCO_Name; } set { _model.SCO_Name = value; } }
        
        public string SCO_OrganizationNumber { get { return _model.SCO_OrganizationNumber; } set { _model.SCO_OrganizationNumber = value; } }
        
        public string SCO_VatNumber { get { return _model.SCO_VatNumber; } set { _model.SCO_VatNumber = value; } }
        
        public LocalDate SCO_TaxRegistrationEndDate { get { return _model.SCO_TaxRegistrationEndDate; } set { _model.SCO_TaxRegistrationEndDate = value; } }
        
        public string SCO_BankAccountNumber { get { return _model.SCO_BankAccountNumber; } set { _model.SCO_BankAccountNumber = value; } }
        
        public string SCO_AccountNoBG { get { return _model.SCO_AccountNoBG; } set { _model.SCO_AccountNoBG = value; } }
        
        public string SCO_AccountNoPG { get { return _model.SCO_AccountNoPG; } set { _model.SCO_AccountNoPG = value; } }
        
        public string SCO_IBAN { get { return _model.SCO_IBAN; } set { _model.SCO_IBAN = value; } }
        
        public string SCO_BIC { get { return _model.SCO_BIC; } set { _model.SCO_BIC = value; } }
        
        public string SCO_AddrLine1 { get { return _model.SCO_AddrLine1; } set { _model.SCO_AddrLine1 = value; } }
        
        public string SCO_AddrLine2 { get { return _model.SCO_AddrLine2; } set { _model.SCO_AddrLine2 = value; } }
        
        public string SCO_AddrLine3 { get { return _model.SCO_AddrLine3; } set { _model.SCO_AddrLine3 = value; } }
        
        public string SCO_Company { get { return _model.SCO_Company; } set { _model.SCO_Company = value; } }
        
        public string SCO_Street { get { return _model.SCO_Street; } set { _model.SCO_Street = value; } }
        
        public string SCO_StreetNo { get { return _model.SCO_StreetNo; } set { _model.SCO_StreetNo = value; } }
        
        public string SCO_ZipCode { get { return _model.SCO_ZipCode; } set { _model.SCO_ZipCode = value; } }
        
        public string SCO_City { get { return _model.SCO_City; } set { _model.SCO_City = value; } }
        
        public string SCO_State { get { return _model.SCO_State; } set { _model.SCO_State = value; } }
        
        public string SCO_Reference { get { return _model.SCO_Reference; } set { _model.SCO_Reference = value; } }
        
        public string SCO_Phone1 { get { return _model.SCO_Phone1; } set { _model.SCO_Phone1 = value; } }
        
        public string SCO_Phone2 { get { return _model.SCO_Phone2; } set { _model.SCO_Phone2 = value; } }
        
        public string SCO_EmailAddress { get { return _model.SCO_EmailAddress; } set { _model.SCO_EmailAddress = value; } }
        
        public string SCO_EmailAddressSupplierBill { get { return _model.SCO_EmailAddressSupplierBill; } set { _model.SCO_EmailAddressSupplierBill = value; } }
        
        public bool SCO_WithholdVAT { get { return _model.SCO_WithholdVAT; } set { _model.SCO_WithholdVAT = value; } }
        
        public string SCO_VATAccountNo { get { return _model.SCO_VATAccountNo; } set { _model.SCO_VATAccountNo = value; } }
        
        /// <summary>
        /// Region id for the Region cache lookup. A zero or unknown id makes the REG_ getters fall
        /// back to empty values.
        /// </summary>
        public int REG_Id { get { return _model.REG_Id; } set { _model.REG_Id = value; } }
        
        public string CreatedBy { get { return _model.CreatedBy; } set { _model.CreatedBy = value; } }

        /// <summary>
        /// Yearly totals are values stored on the model, not sums over Rows. The YearlySummary
        /// properties further down only rename or combine them.
        /// </summary>
        public decimal YearlyTotalSBR_InvoicedAmount_Standard { get { return _model.YearlyTotalSBR_InvoicedAmount_Standard; } set { _model.YearlyTotalSBR_InvoicedAmount_Standard = value; } }
        
        public decimal YearlyTotalSBR_InvoicedAmount_Customer { get { return _model.YearlyTotalSBR_InvoicedAmount_Customer; } set { _model.YearlyTotalSBR_InvoicedAmount_Customer = value; } }
        
        public decimal YearlyTotalPRI_Price_Standard { get { return _model.YearlyTotalPRI_Price_Standard; } set { _model.YearlyTotalPRI_Price_Standard = value; } }
        
        public decimal YearlyTotalPRI_Price_Customer { get { return _model.YearlyTotalPRI_Price_Customer; } set { _model.YearlyTotalPRI_Price_Customer = value; } }
        
        public decimal YearlyTotalPRI_Tax_Standard { get { return _model.YearlyTotalPRI_Tax_Standard; } set { _model.YearlyTotalPRI_Tax_Standard = value; } }
        
        public decimal YearlyTotalPRI_Tax_Customer { get { return _model.YearlyTotalPRI_Tax_Customer; } set { _model.YearlyTotalPRI_Tax_Customer = value; } }
        
        public decimal YearlyTotalPRI_ResourceValue_Standard { get { return _model.YearlyTotalPRI_ResourceValue_Standard; } set { _model.YearlyTotalPRI_ResourceValue_Standard = value; } }
        
        public decimal YearlyTotalPRI_ResourceValue_Customer { get { return _model.YearlyTotalPRI_ResourceValue_Customer; } set { _model.YearlyTotalPRI_ResourceValue_Customer = value; } }
        
        public decimal YearlyTotalRCU_ResourceValue_Standard { get { return _model.YearlyTotalRCU_ResourceValue_Standard; } set { _model.YearlyTotalRCU_ResourceValue_Standard = value; } }
        
        public decimal YearlyTotalRCU_ResourceValue_Customer { get { return _model.YearlyTotalRCU_ResourceValue_Customer; } set { _model.YearlyTotalRCU_ResourceValue_Customer = value; } }
        
        public decimal YearlyTotalPRI_FuelExtra_Standard { get { return _model.YearlyTotalPRI_FuelExtra_Standard; } set { _model.YearlyTotalPRI_FuelExtra_Standard = value; } }
        
        public decimal YearlyTotalPRI_FuelExtra_Customer { get { return _model.YearlyTotalPRI_FuelExtra_Customer; } set { _model.YearlyTotalPRI_FuelExtra_Customer = value; } }
        
        public decimal YearlyTotalPRI_PriceExcludingFuelExtra_Standard { get { return _model.YearlyTotalPRI_PriceExcludingFuelExtra_Standard; } set { _model.YearlyTotalPRI_PriceExcludingFuelExtra_Standard = value; } }
        
        public decimal YearlyTotalPRI_PriceExcludingFuelExtra_Customer { get { return _model.YearlyTotalPRI_PriceExcludingFuelExtra_Customer; } set { _model.YearlyTotalPRI_PriceExcludingFuelExtra_Customer = value; } }
        
        public decimal YearlyTotalPRI_ResourceValueExcludingFuelExtra_Standard { get { return _model.YearlyTotalPRI_ResourceValueExcludingFuelExtra_Standard; } set { _model.YearlyTotalPRI_ResourceValueExcludingFuelExtra_Standard = value; } }
        
        public decimal YearlyTotalPRI_ResourceValueExcludingFuelExtra_Customer { get { return _model.YearlyTotalPRI_ResourceValueExcludingFuelExtra_Customer; } set { _model.YearlyTotalPRI_ResourceValueExcludingFuelExtra_Customer = value; } }

        /// <summary>
        /// Unsuffixed SBI_ amounts are aliases for the _Customer values. A report that wants the
        /// Standard figure must use the _Standard property.
        /// </summary>
        public decimal SBI_TransportAmount { get { return SBI_TransportAmount_Customer; } }
        
        public decimal SBI_TransportTax { get { return SBI_TransportTax_Customer; } }
        
        public decimal SBI_AdditionAmount { get { return SBI_AdditionAmount_Customer; } }
        
        public decimal SBI_AdditionTax { get { return SBI_AdditionTax_Customer; } }
        
        public decimal SBI_TotalTax { get { return SBI_TotalTax_Customer; } }
        
        public decimal SBI_RoundAmount { get { return SBI_RoundAmount_Customer; } }
        
        public decimal SBI_Total { get { return SBI_Total_Customer; } }
        
        /// <summary>
        /// Standard total divided by Customer total. For example, 1100 Standard over 100 Customer
        /// gives 11. When the Customer total is zero it returns 1 instead of dividing.
        /// </summary>
        public decimal AverageCurrencyRate
        {
            get { return (SBI_Total_Customer != decimal.Zero) ? SBI_Total_Standard/SBI_Total_Customer : decimal.One; }
        }
        
        /// <summary>
        /// Each OFF_ getter goes through Office, which asks the cache again on every read. Only
        /// OFF_SmallImage and OFF_LargeImage return null when the office is not found; the rest
        /// dereference Office directly.
        /// </summary>
        public int OFF_CUR_Id { get { return Office.OFF_CUR_Id; } }
        
        public string OFF_InvText { get { return Office.OFF_InvText; } }
        
        public string OFF_OrgNo { get { return Office.OFF_OrgNo; } }
        
        public string OFF_BoardLocation { get { return Office.OFF_BoardLocation; } }
        
        public string OFF_AccountNoBG { get { return Office.OFF_AccountNoBG; } }
        
        public string OFF_AccountNoPG { get { return Office.OFF_AccountNoPG; } }
        
        public string OFF_AddrLine1Inv { get { return Office.OFF_AddrLine1Inv; } }
        
        public string OFF_AddrLine2Inv { get { return Office.OFF_AddrLine2Inv; } }
        
        public string OFF_AddrLine3Inv { get { return Office.OFF_AddrLine3Inv; } }
        
        public string OFF_CompanyInv { get { return Office.OFF_CompanyInv; } }
        
        public string OFF_StreetInv { get { return Office.OFF_StreetInv; } }
        
        public string OFF_StreetNoInv { get { return Office.OFF_StreetNoInv; } }
        
        public string OFF_ZipCodeInv { get { return Office.OFF_ZipCodeInv; } }
        
        public string OFF_CityInv { get { return Office.OFF_CityInv; } }
        
        /// <summary>
        /// Takes the country name from the Country object of the cached office. The local holds the
        /// Country object for this read only.
        /// </summary>
        public string OFF_CountryInv { get { var c = this.Office.Country; return c.COU_Name; } }
        
        public string OFF_NameInv { get { return Office.OFF_NameInv; } }
        
        public string OFF_RemarkTimeInv { get { return Office.OFF_RemarkTimeInv; } }
        
        public string OFF_ContactPhoneInv { get { return Office.OFF_ContactPhoneInv; } }
        
        public string OFF_ContactFaxInv { get { return Office.OFF_ContactFaxInv; } }
        
        public string OFF_ContactEmailInv { get { return Office.OFF_ContactEmailInv; } }
        
        public string OFF_ContactUrlInv { get { return Office.OFF_ContactUrlInv; } }
        
        public string OFF_BankDetailsInv { get { return Office.OFF_BankDetailsInv; } }
        
        public string OFF_OfficeDetailsInv { get { return Office.OFF_OfficeDetailsInv; } }
        
        /// <summary>
        /// The images return null both when the office is missing and when the office has no image
        /// data.
        /// </summary>
        public byte[] OFF_SmallImage { get { return Office != null ? Office.OFF_SmallImage : null; } }
        
        public byte[] OFF_LargeImage { get { return Office != null ? Office.OFF_LargeImage : null; } }
        
        public bool OFF_HasSmallImage { get { return Office.OFF_HasSmallImage; } }
        
        public bool OFF_HasLargeImage { get { return Office.OFF_HasLargeImage; } }
        
        /// <summary>
        /// These two office flags feed CheckFuelExtraPriceIncluded. That method decides whether
        /// fuel and currency extra prices count in the shipment, gross and commission tax groups
        /// and in product price lists.
        /// </summary>
        public bool OFF_SupplierBillPricesIncludeFuelExtra { get { return Office.OFF_SupplierBillPricesIncludeFuelExtra; } }

        public bool OFF_SupplierBillPricesIncludeCurrencyExtra
        {
            get { return Office.OFF_SupplierBillPricesIncludeCurrencyExtra; }
        }

        /// <summary>
        /// Master resource type of this bill's own office. GetResourceOfficeMRT falls back to it.
        /// </summary>
        internal MRT_MasterResourceType OFF_MRT_Id { get { return Office.OFF_MRT_Id; } }

        /// <summary>
        /// Returns the master resource type of another office, given by id. When the cache has no
        /// such office, it returns this bill's office type instead of failing the lookup.
        /// </summary>
        internal MRT_MasterResourceType GetResourceOfficeMRT(int OFF_Id)
        {
            var resOffice = _cache.Offices.GetSingle(OFF_Id);
            return resOffice != null ? resOffice.OFF_MRT_Id : OFF_MRT_Id;
        }

        /// <summary>
        /// Yearly aliases return the _Customer figure, just as the SBI_ aliases do.
        /// </summary>
        public decimal YearlyTotalSBR_InvoicedAmount
        {
            get { return YearlyTotalSBR_InvoicedAmount_Customer; }
        }

        public decimal YearlyTotalPRI_Price { get { return YearlyTotalPRI_Price_Customer; } }
        
        public decimal YearlyTotalPRI_Tax { get { return YearlyTotalPRI_Tax_Customer; } }
        
        public decimal YearlyTotalPRI_ResourceValue { get { return YearlyTotalPRI_ResourceValue_Customer; } }
        
        public decimal YearlyTotalRCU_ResourceValue { get { return YearlyTotalRCU_ResourceValue_Customer; } }
        
        public decimal YearlyTotalPRI_FuelExtra { get { return YearlyTotalPRI_FuelExtra_Customer; } }
        
        public decimal YearlyTotalPRI_PriceExcludingFuelExtra { get { return YearlyTotalPRI_PriceExcludingFuelExtra_Customer; } }

        public decimal YearlyTotalPRI_ResourceValueExcludingFuelExtra
        {
            get { return YearlyTotalPRI_ResourceValueExcludingFuelExtra_Customer; }
        }
        
        /// <summary>
        /// Resolves the bill currency from the cache by office and SBI_CUR_Id. If no currency is
        /// found, or its code is null, the code of the office's own currency is used.
        /// </summary>
        public string SBI_CUR_Code
        {
            get
            {
                var c = _cache.Currencies.GetSingle(OFF_Id, SBI_CUR_Id, true);
                return c?.CUR_Code ?? Office.Currency.CUR_Code;
            }
        }
        
        /// <summary>
        /// Same fallback rule as SBI_CUR_Code, applied to the currency name.
        /// </summary>
        public string SBI_CUR_Name
        {
            get
            {
                var c = _cache.Currencies.GetSingle(OFF_Id, SBI_CUR_Id, true);
                return c?.CUR_Name ?? Office.Currency.CUR_Name;
            }
        }
        
        /// <summary>
        /// Currency of the bill's office, read through the cached Office without any fallback.
        /// </summary>
        public string OFF_CUR_Code { get { return Office.Currency.CUR_Code; } }
        
        public string OFF_CUR_Name { get { return Office.Currency.CUR_Name; } }
        
        /// <summary>
        /// Each Res* property returns the subcontractor value when SCO_Id is nonzero and the
        /// supplier value otherwise. For example, SCO_Id 7 makes ResName return SCO_Name, and
        /// SCO_Id 0 makes it return SUP_Name.
        /// </summary>
        public string ResCountry { get { return SCO_Id != 0 ? SCO_Country : SUP_Country; } }
        
        public string ResIPC_Name { get { return SCO_Id != 0 ? SCO_IPC_Name : SUP_IPC_Name; } }
        
        public int ResIPC_Days { get { return SCO_Id != 0 ? SCO_IPC_Days : SUP_IPC_Days; } }
        
        public bool ResIPC_CountFromLastDayOfMonth { get { return SCO_Id != 0 ? SCO_IPC_CountFromLastDayOfMonth : SUP_IPC_CountFromLastDayOfMonth; } }
        
        /// <summary>
        /// The resource price access id chosen here is also what the constructor passes to
        /// IsResourcePriceAccess.
        /// </summary>
        public int ResRPA_Id { get { return SCO_Id != 0 ? SCO_RPA_Id : SUP_RPA_Id; } }
        
        public bool ResSendsInvoice { get { return SCO_Id != 0 ? SCO_SendsInvoice : SUP_SendsInvoice; } }

        public string ResCode { get { return SCO_Id != 0 ? SCO_Code : SUP_Code; } }
        
        public string ResName { get { return SCO_Id != 0 ? SCO_Name : SUP_Name; } }

        public string ResOrganizationNumber
        {
            get { return SCO_Id != 0 ? SCO_OrganizationNumber : SUP_OrganizationNumber; }
        }
        
        public string ResVatNumber { get { return SCO_Id != 0 ? SCO_VatNumber : SUP_VatNumber; } }
        
        public string ResVATAccountNo { get { return SCO_Id != 0 ? SCO_VATAccountNo : SUP_VATAccountNo; } }
        
        /// <summary>
        /// When a subcontractor is set, its flag decides VAT withholding and the supplier's flag is
        /// ignored.
        /// </summary>
        public bool ResWithholdVAT { get { return SCO_Id != 0 ? SCO_WithholdVAT : SUP_WithholdVAT; } }
        
        public LocalDate ResTaxRegistrationEndDate { get { return SCO_Id != 0 ? SCO_TaxRegistrationEndDate : SUP_TaxRegistrationEndDate; } }
        
        public string ResBankAccountNumber { get { return SCO_Id != 0 ? SCO_BankAccountNumber : SUP_BankAccountNumber; } }
        
        public string ResAccountNoBG { get { return SCO_Id != 0 ? SCO_AccountNoBG : SUP_AccountNoBG; } }
        
        public string ResAccountNoPG { get { return SCO_Id != 0 ? SCO_AccountNoPG : SUP_AccountNoPG; } }

        public string ResIBAN { get { return SCO_Id != 0 ? SCO_IBAN : SUP_IBAN; } }
        
        public string ResBIC { get { return SCO_Id != 0 ? SCO_BIC : SUP_BIC; } }
        
        public string ResAddrLine1 { get { return SCO_Id != 0 ? SCO_AddrLine1 : SUP_AddrLine1; } }
        
        public string ResAddrLine2 { get { return SCO_Id != 0 ? SCO_AddrLine2 : SUP_AddrLine2; } }
        
        public string ResAddrLine3 { get { return SCO_Id != 0 ? SCO_AddrLine3 : SUP_AddrLine3; } }
        
        public string ResCompany { get { return SCO_Id != 0 ? SCO_Company : SUP_Company; } }
        
        public string ResStreet { get { return SCO_Id != 0 ? SCO_Street : SUP_Street; } }
        
        public string ResStreetNo { get { return SCO_Id != 0 ? SCO_StreetNo : SUP_StreetNo; } }
        
        public string ResZipCode { get { return SCO_Id != 0 ? SCO_ZipCode : SUP_ZipCode; } }
        
        public string ResCity { get { return SCO_Id != 0 ? SCO_City : SUP_City; } }
        
        public string ResState { get { return SCO_Id != 0 ? SCO_State : SUP_State; } }
        
        public string ResReference { get { return SCO_Id != 0 ? SCO_Reference : SUP_Reference; } }
        
        #region Non-database properties

        /// <summary>
        /// True when the chosen party's tax registration end date differs from default(LocalDate).
        /// The default value stands for no date.
        /// </summary>
        public bool HasTaxRegistrationEndDate { get { return ResTaxRegistrationEndDate != default(LocalDate); } }
        
        /// <summary>
        /// Returns the previous bill date boxed as an object, or null when mPreviousBillDate equals
        /// what Util.CheckForNullDate returns for DBNull, so a report can show an empty field.
        /// </summary>
        public object PreviousBillDate
        {
            get { return (mPreviousBillDate != Util.CheckForNullDate(System.DBNull.Value)) ? (object)mPreviousBillDate : (object)null; }
        }
        
        /// <summary>
        /// Joins the call numbers of all employees with commas and skips those equal to the empty
        /// string. For example, "A1", "" and "B2" give "A1,B2", and no employees give "".
        /// </summary>
        public string AllEmployeeCodes
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (Employee empl in Employees)
                {
                    if (empl.EMP_CallNo != "")
                    {
                        sb.Append(empl.EMP_CallNo);
                        sb.Append(',');
                    }
                }

                // The trailing comma is cut by reading Length - 1 characters. The length check
                // avoids asking for -1 characters when nothing was appended.
                return (sb.Length > 0) ? sb.ToString(0, sb.Length - 1) : "";
            }
        }
        
        public decimal SBI_TotalIncTax { get { return SBI_TotalIncTaxCustomer; } }

        /// <summary>
        /// Total including tax is the net total plus the total tax plus the rounding amount. For
        /// example, 1000 + 250 + 0.40 gives 1250.40.
        /// </summary>
        public decimal SBI_TotalIncTaxStandard { get { return SBI_Total_Standard + SBI_TotalTax_Standard + SBI_RoundAmount_Standard; } }

        public decimal SBI_TotalIncTaxCustomer { get { return SBI_Total_Customer + SBI_TotalTax_Customer + SBI_RoundAmount_Customer; } }
        
        /// <summary>
        /// Sum of row prices divided by sum of row invoiced amounts, both in Standard. For example,
        /// prices of 80 against invoiced amounts of 100 give 0.8.
        /// </summary>
        public decimal ShareForAllRows
        {
            get
            {
                Decimal sumPriceAllStds = 0;
                Decimal sumSummedInvAmountStds = 0;

                foreach (Row row in Rows) {
                    sumPriceAllStds += row.Price_Standard;
                    sumSummedInvAmountStds += row.SBR_InvoicedAmount_Standard;
                }

                // An invoiced sum of zero returns 0 instead of dividing by zero.
                return sumSummedInvAmountStds == 0 ? 0 : sumPriceAllStds/sumSummedInvAmountStds;
            }
        }
        
        /// <summary>
        /// The row totals below loop over Rows on every read. Nothing is cached, so each repeated
        /// read repeats the loop.
        /// </summary>
        public decimal TotalPrice { get { return TotalPriceCustomer; } }

        /// <summary>
        /// Adds Price_Standard of every row, including rows tied to additional services.
        /// </summary>
        public decimal TotalPriceStandard
        {
            get { decimal price = 0; foreach (Row row in Rows) price += row.Price_Standard; return price; }
        }
        
        public decimal TotalPriceCustomer
        {
            get { decimal price = 0; foreach (Row row in Rows) price += row.Price_Customer; return price; }
        }

        public decimal TotalPriceExcludingFuelExtra { get { return TotalPriceExcludingFuelExtraCustomer; } }

        /// <summary>
        /// Same sum as TotalPriceStandard, but over the row prices with the fuel extra removed.
        /// </summary>
        public decimal TotalPriceExcludingFuelExtraStandard
        {
            get
            {
                decimal price = 0; 
                foreach (Row row in Rows) price += row.PriceExcludingFuelExtra_Standard; 
                return price;
            }
        }
        
        public decimal TotalPriceExcludingFuelExtraCustomer
        {
            get
            {
                decimal price = 0; 
                foreach (Row row in Rows) price += row.PriceExcludingFuelExtra_Customer; 
                return price;
            }
        }

        public decimal ShipmentPrice { get { return ShipmentPriceCustomer; } }

        /// <summary>
        /// Counts only rows whose RCU_PAS_Id is zero, which leaves out rows tied to an additional
        /// service. Associate links rows with a nonzero id to AddServices instead.
        /// </summary>
        public decimal ShipmentPriceStandard
        {
            get
            {
                decimal price = 0; 
                foreach (Row row in Rows) if (row.RCU_PAS_Id == 0) price += row.Price_Standard; 
                return price;
            }
        }
        
        public decimal ShipmentPriceCustomer
        {
            get { decimal price = 0; 
                foreach (Row row in Rows) if (row.RCU_PAS_Id == 0) price += row.Price_Customer; 
                return price;
            }
        }

        public decimal ShipmentPriceExcludingFuelExtra { get { return ShipmentPriceExcludingFuelExtraCustomer; } }
        
        /// <summary>
        /// Applies the same RCU_PAS_Id filter to the prices with the fuel extra removed.
        /// </summary>
        public decimal ShipmentPriceExcludingFuelExtraStandard
        {
            get
            {
                decimal price = 0; 
                foreach (Row row in Rows) if (row.RCU_PAS_Id == 0) price += row.PriceExcludingFuelExtra_Standard; 
                return price;
            }
        }
        
        public decimal ShipmentPriceExcludingFuelExtraCustomer
        {
            get
            {
                decimal price = 0; 
                foreach (Row row in Rows) if (row.RCU_PAS_Id == 0) price += row.PriceExcludingFuelExtra_Customer; 
                return price;
            }
        }

        public decimal ResourceValue { get { return ResourceValueCustomer; } }
        
        /// <summary>
        /// Sums the stored resource value of each row. The Actual variants further down sum a
        /// separate row field.
        /// </summary>
        public decimal ResourceValueStandard
        {
            get { decimal value = 0; foreach (Row row in Rows) value += row.ResourceValue_Standard; return value; }
        }
        
        public decimal ResourceValueCustomer
        {
            get { decimal value = 0; foreach (Row row in Rows) value += row.ResourceValue_Customer; return value; }
        }

        public decimal ResourceValueExcludingFuelExtra { get { return ResourceValueExcludingFuelExtraCustomer; } }

        public decimal ResourceValueExcludingFuelExtraStandard
        {
            get
            {
                decimal value = 0; 
                foreach (Row row in Rows) value += row.ResourceValueExcludingFuelExtra_Standard; 
                return value;
            }
        }
        
        public decimal ResourceValueExcludingFuelExtraCustomer
        {
            get
            {
                decimal value = 0; 
                foreach (Row row in Rows) value += row.ResourceValueExcludingFuelExtra_Customer; 
                return value;
            }
        }

        /// <summary>
        /// Actual resource value comes from the rows' own ActualResourceValue fields and may differ
        /// from ResourceValue.
        /// </summary>
        public decimal ActualResourceValueStandard
        {
            get { decimal value = 0; foreach (Row row in Rows) value += row.ActualResourceValue_Standard; return value; }
        }

        public decimal ActualResourceValueCustomer
        {
            get { decimal value = 0; foreach (Row row in Rows) value += row.ActualResourceValue_Customer; return value; }
        }

        public decimal ActualResourceValue { get { return ActualResourceValueCustomer; } }
        
        public decimal ActualResourceValueExcludingFuelExtraStandard
        {
            get
            {
                decimal value = 0; 
                foreach (Row row in Rows) value += row.ActualResourceValueExcludingFuelExtra_Standard; 
                return value;
            }
        }

        public decimal ActualResourceValueExcludingFuelExtraCustomer
        {
            get
            {
                decimal value = 0; 
                foreach (Row row in Rows) value += row.ActualResourceValueExcludingFuelExtra_Customer; 
                return value;
            }
        }

        public decimal ActualResourceValueExcludingFuelExtra { get { return ActualResourceValueExcludingFuelExtraCustomer; } }
        
        public decimal Commission { get { return CommissionCustomer; } }

        /// <summary>
        /// Commission is resource value minus price, summed over the rows. For example, a row with
        /// resource value 1000 and price 800 adds 200.
        /// </summary>
        public decimal CommissionStandard
        {
            get { decimal com = 0; foreach (Row row in Rows) com += row.ResourceValue_Standard - row.Price_Standard; return com; }
        }
        
        public decimal CommissionCustomer
        {
            get { decimal com = 0; foreach (Row row in Rows) com += row.ResourceValue_Customer - row.Price_Customer; return com; }
        }

        public decimal CommissionExcludingFuelExtra { get { return CommissionExcludingFuelExtraCustomer; } }

        /// <summary>
        /// Same as CommissionStandard, but using the row figures with the fuel extra removed.
        /// </summary>
        public decimal CommissionExcludingFuelExtraStandard
        {
            get
            {
                decimal price = 0;
                foreach (Row row in Rows)
                    price += row.ResourceValueExcludingFuelExtra_Standard - row.PriceExcludingFuelExtra_Standard;
                return price;
            }
        }
        
        public decimal CommissionExcludingFuelExtraCustomer
        {
            get
            {
                decimal price = 0;
                foreach (Row row in Rows)
                    price += row.ResourceValueExcludingFuelExtra_Customer - row.PriceExcludingFuelExtra_Customer;
                return price;
            }
        }

        /// <summary>
        /// Commission as a share of resource value, both in Standard. A commission of 200 on a
        /// resource value of 1000 gives 0.2, and a zero resource value gives 0.
        /// </summary>
        public decimal CommissionShare
        {
            get { return (ResourceValueStandard != 0) ? (CommissionStandard/ResourceValueStandard) : 0; }
        }
        
        /// <summary>
        /// Same ratio computed on the figures excluding fuel extra, with the same zero guard.
        /// </summary>
        public decimal CommissionShareExcludingFuelExtra
        {
			get { return (ResourceValueExcludingFuelExtraStandard != 0) ? (CommissionExcludingFuelExtraStandard / ResourceValueExcludingFuelExtraStandard) : 0; }
		}

		/// <summary>
		/// Actual commission subtracts the price from the actual resource value rather than from
		/// the stored resource value.
		/// </summary>
		public decimal ActualCommissionStandard
		{
			get { decimal com = 0; foreach (Row row in Rows) com += row.ActualResourceValue_Standard - row.Price_Standard; return com; }
		}

		public decimal ActualCommissionCustomer
		{
			get { decimal com = 0; foreach (Row row in Rows) com += row.ActualResourceValue_Customer - row.Price_Customer; return com; }
		}

		public decimal ActualCommission { get { return ActualCommissionCustomer; } }

        /// <summary>
        /// Same as ActualCommissionStandard, but on the figures excluding fuel extra.
        /// </summary>
        public decimal ActualCommissionExcludingFuelExtraStandard
        {
            get
            {
                decimal price = 0;
                foreach (Row row in Rows)
                    price += row.ActualResourceValueExcludingFuelExtra_Standard - row.PriceExcludingFuelExtra_Standard;
                return price;
            }
		}
        
        public decimal ActualCommissionExcludingFuelExtraCustomer
		{
			get
			{
				decimal price = 0;
				foreach (Row row in Rows)
					price += row.ActualResourceValueExcludingFuelExtra_Customer - row.PriceExcludingFuelExtra_Customer;
				return price;
			}
        }

        public decimal ActualCommissionExcludingFuelExtra { get { return ActualCommissionExcludingFuelExtraCustomer; } }
        
        /// <summary>
        /// Actual commission share. For example, an actual resource value of 900 and a price of 800
        /// give 100 / 900. A zero actual resource value gives 0.
        /// </summary>
        public decimal ActualCommissionShare
        {
            get { return (ActualResourceValueStandard != 0) ? (ActualCommissionStandard / ActualResourceValueStandard) : 0; }
        }
        
        public decimal ActualCommissionShareExcludingFuelExtra
		{
			get
			{
				return (ActualResourceValueExcludingFuelExtraStandard != 0) ?
					(ActualCommissionExcludingFuelExtraStandard / ActualResourceValueExcludingFuelExtraStandard) : 0;
			}
		}

		public decimal TransportAmountAndTax { get { return TransportAmountAndTaxCustomer; } }

		public decimal AdditionAmountAndTax { get { return AdditionAmountAndTaxCustomer; } }

		/// <summary>
		/// Transport amount plus transport tax, taken from the stored header fields rather than
		/// from Rows.
		/// </summary>
		public decimal TransportAmountAndTaxStandard
		{
			get { return SBI_TransportAmount_Standard + SBI_TransportTax_Standard; }
		}

		/// <summary>
		/// Addition amount plus addition tax, taken from the header fields. The split into positive
		/// and negative additions further down loops over BillAdditions instead.
		/// </summary>
		public decimal AdditionAmountAndTaxStandard
		{
			get { return SBI_AdditionAmount_Standard + SBI_AdditionTax_Standard; }
		}

		public decimal TransportAmountAndTaxCustomer
		{
			get { return SBI_TransportAmount_Customer + SBI_TransportTax_Customer; }
		}

		public decimal AdditionAmountAndTaxCustomer
		{
			get { return SBI_AdditionAmount_Customer + SBI_AdditionTax_Customer; }
		}
        
        public decimal TotalFuelExtra { get { return TotalFuelExtraCustomer; } }
        
        /// <summary>
        /// Sums the FuelExtra groups that SummarizePrices builds. There is one group for each pair
        /// of tax id and fuel extra rate seen among the row prices.
        /// </summary>
        public decimal TotalFuelExtraStandard
        {
            get
            {
                decimal fuelExtraAmount = 0;
                foreach (FuelExtra fuelExtra in _fuelExtras)
                    fuelExtraAmount += fuelExtra.AmountStandard;

                return fuelExtraAmount;
            }
        }
        
        public decimal TotalFuelExtraCustomer
        {
            get
            {
                decimal fuelExtraAmount = 0;
                foreach (FuelExtra fuelExtra in _fuelExtras)
                    fuelExtraAmount += fuelExtra.AmountCustomer;

                return fuelExtraAmount;
            }
        }

        public decimal TotalFuelExtraTax { get { return TotalFuelExtraTaxCustomer; } }

        /// <summary>
        /// Sums the per-tax fuel extra HeaderTax entries. SummarizePrices fills their tax with the
        /// stored PRI_Tax amounts instead of recomputing it from the tax rate.
        /// </summary>
        public decimal TotalFuelExtraTaxStandard
        {
            get
            {
                decimal fuelExtraTaxAmount = 0;
                foreach (HeaderTax fuelExtraTx in _fuelExtraTaxes)
                    fuelExtraTaxAmount += fuelExtraTx.TotalTaxStandard;

                return fuelExtraTaxAmount;
            }
        }
        
        public decimal TotalFuelExtraTaxCustomer
        {
            get
            {
                decimal fuelExtraTaxAmount = 0;
                foreach (HeaderTax fuelExtraTx in _fuelExtraTaxes)
                    fuelExtraTaxAmount += fuelExtraTx.TotalTaxCustomer;

                return fuelExtraTaxAmount;
            }
        }

        public decimal TotalCurrencyExtra { get { return TotalCurrencyExtraCustomer; } }

        /// <summary>
        /// Currency extra totals mirror the fuel extra ones. A price with both rates nonzero counts
        /// only as fuel extra, because SummarizePrices tests the fuel extra rate first.
        /// </summary>
        public decimal TotalCurrencyExtraStandard
        {
            get
            {
                decimal currencyExtraAmount = 0;
                foreach (CurrencyExtra currencyExtra in _currencyExtras)
                    currencyExtraAmount += currencyExtra.AmountStandard;

                return currencyExtraAmount;
            }
        }
        
        public decimal TotalCurrencyExtraCustomer
        {
            get
            {
                decimal currencyExtraAmount = 0;
                foreach (CurrencyExtra currencyExtra in _currencyExtras)
                    currencyExtraAmount += currencyExtra.AmountCustomer;

                return currencyExtraAmount;
            }
        }

        public decimal TotalCurrencyExtraTax { get { return TotalCurrencyExtraTaxCustomer; } }

        public decimal TotalCurrencyExtraTaxStandard
        {
            get
            {
                decimal currencyExtraTaxAmount = 0;
                foreach (HeaderTax currencyExtraTx in _currencyExtraTaxes)
                    currencyExtraTaxAmount += currencyExtraTx.TotalTaxStandard;

                return currencyExtraTaxAmount;
            }
        }

        public decimal TotalCurrencyExtraTaxCustomer
        {
            get
            {
                decimal currencyExtraTaxAmount = 0;
                foreach (HeaderTax currencyExtraTx in _currencyExtraTaxes)
                    currencyExtraTaxAmount += currencyExtraTx.TotalTaxCustomer;

                return currencyExtraTaxAmount;
            }
        }
        
        public decimal TotalShipmentTax { get { return TotalShipmentTaxCustomer; } }

        /// <summary>
        /// The shipment tax groups collect prices that CheckFuelExtraPriceIncluded accepts, with
        /// the tax computed as price times PRI_TaxRate.
        /// </summary>
        public decimal TotalShipmentTaxStandard
        {
            get
            {
                decimal shipmentTaxAmount = 0;
                foreach (HeaderTax shipmentTx in _shipmentTaxes)
                    shipmentTaxAmount += shipmentTx.TotalTaxStandard;

                return shipmentTaxAmount;
            }
        }

        public decimal TotalShipmentTaxCustomer
        {
            get
            {
                decimal shipmentTaxAmount = 0;
                foreach (HeaderTax shipmentTx in _shipmentTaxes)
                    shipmentTaxAmount += shipmentTx.TotalTaxCustomer;

                return shipmentTaxAmount;
            }
        }

        public decimal TotalShipmentTaxExcludingFuelExtra { get { return TotalShipmentTaxExcludingFuelExtraCustomer; } }

        /// <summary>
        /// The excluding-fuel-extra groups get only prices whose fuel extra rate and currency extra
        /// rate are both zero, whatever the office's extra settings are.
        /// </summary>
        public decimal TotalShipmentTaxExcludingFuelExtraStandard
        {
            get
            {
                decimal shipmentTaxExcludingFuelExtraAmount = 0;
                foreach (HeaderTax shipmentTax in _shipmentTaxesExcludingFuelExtra)
                    shipmentTaxExcludingFuelExtraAmount += shipmentTax.TotalTaxStandard;

                return shipmentTaxExcludingFuelExtraAmount;
            }
        }
        
        public decimal TotalShipmentTaxExcludingFuelExtraCustomer
        {
            get
            {
                decimal shipmentTaxExcludingFuelExtraAmount = 0;
                foreach (HeaderTax shipmentTax in _shipmentTaxesExcludingFuelExtra)
                    shipmentTaxExcludingFuelExtraAmount += shipmentTax.TotalTaxCustomer;

                return shipmentTaxExcludingFuelExtraAmount;
            }
        }

        public decimal TotalGrossTax { get { return TotalGrossTaxCustomer; } }
        
        /// <summary>
        /// Gross tax is computed on resource value instead of price. For example, a resource value
        /// of 120 at rate 0.25 adds 30.
        /// </summary>
        public decimal TotalGrossTaxStandard
        {
            get
            {
                decimal grossTaxAmount = 0;
                foreach (HeaderTax grossTax in _grossTaxes)
                    grossTaxAmount += grossTax.TotalTaxStandard;

                return grossTaxAmount;
            }
        }
        
        public decimal TotalGrossTaxCustomer
        {
            get
            {
                decimal grossTaxAmount = 0;
                foreach (HeaderTax grossTax in _grossTaxes)
                    grossTaxAmount += grossTax.TotalTaxCustomer;

                return grossTaxAmount;
            }
        }

        public decimal TotalGrossTaxExcludingFuelExtra { get { return TotalGrossTaxExcludingFuelExtraCustomer; } }

        public decimal TotalGrossTaxExcludingFuelExtraStandard
        {
            get
            {
                decimal grossTaxAmountExcludingFuelExtra = 0;
                foreach (HeaderTax grossTax in _grossTaxesExcludingFuelExtra)
                    grossTaxAmountExcludingFuelExtra += grossTax.TotalTaxStandard;

                return grossTaxAmountExcludingFuelExtra;
            }
        }
        
        public decimal TotalGrossTaxExcludingFuelExtraCustomer
        {
            get
            {
                decimal grossTaxAmountExcludingFuelExtra = 0;
                foreach (HeaderTax grossTax in _grossTaxesExcludingFuelExtra)
                    grossTaxAmountExcludingFuelExtra += grossTax.TotalTaxCustomer;

                return grossTaxAmountExcludingFuelExtra;
            }
        }

        public decimal TotalCommissionTax { get { return TotalCommissionTaxCustomer; } }

        /// <summary>
        /// Commission tax is charged on resource value minus price. A resource value of 120 and a
        /// price of 100 at rate 0.25 add 5 on a base of 20.
        /// </summary>
        public decimal TotalCommissionTaxStandard
        {
            get
            {
                decimal commissionTaxAmount = 0;
                foreach (HeaderTax commissionTax in _commissionTaxes)
                    commissionTaxAmount += commissionTax.TotalTaxStandard;

                return commissionTaxAmount;
            }
        }
        
        public decimal TotalCommissionTaxCustomer
        {
            get
            {
                decimal commissionTaxAmount = 0;
                foreach (HeaderTax commissionTax in _commissionTaxes)
                    commissionTaxAmount += commissionTax.TotalTaxCustomer;

                return commissionTaxAmount;
            }
        }

        public decimal TotalCommissionTaxExcludingFuelExtra { get { return TotalCommissionTaxExcludingFuelExtraCustomer; } }

        public decimal TotalCommissionTaxExcludingFuelExtraStandard
        {
            get
            {
                decimal commissionTaxAmountExcludingFuelExtra = 0;
                foreach (HeaderTax commissionTax in _commissionTaxesExcludingFuelExtra)
                    commissionTaxAmountExcludingFuelExtra += commissionTax.TotalTaxStandard;

                return commissionTaxAmountExcludingFuelExtra;
            }
        }
        
        public decimal TotalCommissionTaxExcludingFuelExtraCustomer
        {
            get
            {
                decimal commissionTaxAmountExcludingFuelExtra = 0;
                foreach (HeaderTax commissionTax in _commissionTaxesExcludingFuelExtra)
                    commissionTaxAmountExcludingFuelExtra += commissionTax.TotalTaxCustomer;

                return commissionTaxAmountExcludingFuelExtra;
            }
        }

        /// <summary>
        /// These getters hand out the lists built by SummarizePrices directly, not copies. They
        /// return null before Associate runs.
        /// </summary>
        public List<FuelExtra> FuelExtras { get { return _fuelExtras; } }
        
        /// <summary>
        /// Holds an entry for every tax id seen in any row price, so entries with zero totals are
        /// normal. The same applies to the shipment, gross, commission and currency extra tax
        /// lists.
        /// </summary>
        public List<HeaderTax> FuelExtraTaxes { get { return _fuelExtraTaxes; } }

        public List<CurrencyExtra> CurrencyExtras { get { return _currencyExtras; } }
        
        public List<HeaderTax> CurrencyExtraTaxes { get { return _currencyExtraTaxes; } }
        
        public List<HeaderTax> ShipmentTaxes { get { return _shipmentTaxes; } }

        public List<HeaderTax> ShipmentTaxesExcludingFuelExtra { get { return _shipmentTaxesExcludingFuelExtra; } }

        public List<HeaderTax> GrossTaxes { get { return _grossTaxes; } }
        
        public List<HeaderTax> GrossTaxesExcludingFuelExtra { get { return _grossTaxesExcludingFuelExtra; } }
        
        public List<HeaderTax> CommissionTaxes { get { return _commissionTaxes; } }
        
        public List<HeaderTax> CommissionTaxesExcludingFuelExtra { get { return _commissionTaxesExcludingFuelExtra; } }
        
        /// <summary>
        /// AdditionTaxes has one entry per BAT_TAX_Id. The negative and positive lists only hold
        /// tax ids that have at least one addition of that sign.
        /// </summary>
        public List<HeaderTax> AdditionTaxes { get { return _additionTaxes; } }
        
        public List<HeaderTax> NegativeAdditionTaxes { get { return _negativeAdditionTaxes; } }
        
        public List<HeaderTax> PositiveAdditionTaxes { get { return _positiveAdditionTaxes; } }
        
        /// <summary>
        /// Region data comes from the cache by REG_Id. When no region is found, or a field is null,
        /// string getters return "" and flags return false, so reports can print them without
        /// checks.
        /// </summary>
        public string REG_Name { get { return Region?.REG_Name ?? ""; } }
        
        public string REG_Code { get { return Region?.REG_Code ?? ""; } }
        
        public string REG_Descr { get { return Region?.REG_Descr ?? ""; } }
        
        public string REG_NameInv { get { return Region?.REG_NameInv ?? ""; } }
        
        public string REG_OrgNo { get { return Region?.REG_OrgNo ?? ""; } }
        
        public string REG_BoardLocation { get { return Region?.REG_BoardLocation ?? ""; } }

        public string REG_EmailAddress { get { return Region?.REG_EmailAddress ?? ""; } }
        
        public string REG_PhoneNo { get { return Region?.REG_PhoneNo ?? ""; } }
        
        public string REG_FaxNo { get { return Region?.REG_FaxNo ?? ""; } }
        
        public string REG_AccountNoBG { get { return Region?.REG_AccountNoBG ?? ""; } }
        
        public string REG_AccountNoPG { get { return Region?.REG_AccountNoPG ?? ""; } }
        
        public string REG_VATNumber { get { return Region?.REG_VATNumber ?? ""; } }
        
        public string REG_OVTNumber { get { return Region?.REG_OVTNumber ?? ""; } }
        
        public string REG_IBAN { get { return Region?.REG_IBAN ?? ""; } }
        
        public string REG_BIC { get { return Region?.REG_BIC ?? ""; } }
        
        public string REG_AddrLine1Inv { get { return Region?.REG_AddrLine1Inv ?? ""; } }
        
        public string REG_AddrLine2Inv { get { return Region?.REG_AddrLine2Inv ?? ""; } }
        
        public string REG_AddrLine3Inv { get { return Region?.REG_AddrLine3Inv ?? ""; } }
        
        public string REG_CompanyInv { get { return Region?.REG_CompanyInv ?? ""; } }
        
        public string REG_StreetInv { get { return Region?.REG_StreetInv ?? ""; } }

        public string REG_StreetNoInv { get { return Region?.REG_StreetNoInv ?? ""; } }
        
        public string REG_CityInv { get { return Region?.REG_CityInv ?? ""; } }
        
        public string REG_ZipCodeInv { get { return Region?.REG_ZipCodeInv ?? ""; } }

        /// <summary>
        /// The region and its invoice country may each be missing, and either case gives "".
        /// </summary>
        public string REG_CountryInv
        {
            get { return Region?.CountryInvoice?.COU_Name ?? ""; }
        }
        
        public string REG_CountryCodeInv
        {
            get { return Region?.CountryInvoice?.COU_Code ?? ""; }
        }
        
        public string REG_RemarkTimeInv { get { return Region?.REG_RemarkTimeInv ?? ""; } }
        
        public string REG_InvText { get { return Region?.REG_InvText ?? ""; } }
        
        public string REG_InvoiceReference { get { return Region?.REG_InvoiceReference ?? ""; } }
        
        public string REG_ContactPhoneInv { get { return Region?.REG_ContactPhoneInv ?? ""; } }
        
        public string REG_ContactFaxInv { get { return Region?.REG_ContactFaxInv ?? ""; } }
        
        public string REG_ContactEmailInv { get { return Region?.REG_ContactEmailInv ?? ""; } }
        
        public string REG_ContactUrlInv { get { return Region?.REG_ContactUrlInv ?? ""; } }
        
        public string REG_BankDetailsInv { get { return Region?.REG_BankDetailsInv ?? ""; } }
        
        public string REG_OfficeDetailsInv { get { return Region?.REG_OfficeDetailsInv ?? ""; } }
        
        /// <summary>
        /// The images are the exception to the fallback rule: they return null when there is no
        /// region.
        /// </summary>
        public byte[] REG_SmallImage { get { return Region?.REG_SmallImage; } }
        
        public byte[] REG_LargeImage { get { return Region?.REG_LargeImage; } }
        
        public bool REG_HasSmallImage { get { return Region?.REG_HasSmallImage ?? false; } }
        
        public bool REG_HasLargeImage { get { return Region?.REG_HasLargeImage ?? false; } }

        /// <summary>
        /// Bill additions are split by sign, and zero counts as positive. For example, additions of
        /// 50, -20 and 0 give a positive amount of 50 and a negative amount of -20.
        /// </summary>
        public decimal PositiveAdditionAmount { get { return PositiveAdditionAmountCustomer; } }
        
        public decimal PositiveAdditionAmountStandard
        {
            get
            {
                decimal posAdditionAmount = 0;

                foreach (BillAddition billAddition in BillAdditions)
                    if (billAddition.SBA_Amount_Standard >= 0)
                        posAdditionAmount += billAddition.SBA_Amount_Standard;
                
                return posAdditionAmount;
            }
        }
        
        /// <summary>
        /// The Customer split tests the sign of the Customer amount, while the Standard split tests
        /// the Standard amount. Each currency's figures are therefore placed by their own sign.
        /// </summary>
        public decimal PositiveAdditionAmountCustomer
        {
            get
            {
                decimal posAdditionAmount = 0;

                foreach (BillAddition billAddition in BillAdditions)
                    if (billAddition.SBA_Amount_Customer >= 0)
                        posAdditionAmount += billAddition.SBA_Amount_Customer;

                return posAdditionAmount;
            }
        }

        public decimal NegativeAdditionAmount { get { return NegativeAdditionAmountCustomer; } }
        
        public decimal NegativeAdditionAmountStandard
        {
            get
            {
                decimal negAdditionAmount = 0;

                foreach (BillAddition billAddition in BillAdditions)
                    if (billAddition.SBA_Amount_Standard < 0)
                        negAdditionAmount += billAddition.SBA_Amount_Standard;

                return negAdditionAmount;
            }
        }
        
        public decimal NegativeAdditionAmountCustomer
        {
            get
            {
                decimal negAdditionAmount = 0;

                foreach (BillAddition billAddition in BillAdditions)
                    if (billAddition.SBA_Amount_Customer < 0)
                        negAdditionAmount += billAddition.SBA_Amount_Customer;

                return negAdditionAmount;
            }
        }

        public decimal PositiveAdditionTaxAmount { get { return PositiveAdditionTaxAmountCustomer; } }

        /// <summary>
        /// An addition's tax is placed by the sign of its amount, not by the sign of the tax
        /// itself.
        /// </summary>
        public decimal PositiveAdditionTaxAmountStandard
        {
            get
            {
                decimal positiveAdditionTaxAmount = 0;
                foreach (BillAddition billAddition in BillAdditions)
                    if (billAddition.SBA_Amount_Standard >= 0)
                        positiveAdditionTaxAmount += billAddition.TaxAmountStandard;

                return positiveAdditionTaxAmount;
            }
        }
        
        public decimal PositiveAdditionTaxAmountCustomer
        {
            get
            {
                decimal positiveAdditionTaxAmount = 0;
                foreach (BillAddition billAddition in BillAdditions)
                    if (billAddition.SBA_Amount_Customer >= 0)
                        positiveAdditionTaxAmount += billAddition.TaxAmountCustomer;

                return positiveAdditionTaxAmount;
            }
        }

        public decimal NegativeAdditionTaxAmount { get { return NegativeAdditionTaxAmountCustomer; } }

        public decimal NegativeAdditionTaxAmountStandard
        {
            get
            {
                decimal negativeAdditionTaxAmount = 0;
                foreach (BillAddition billAddition in BillAdditions)
                    if (billAddition.SBA_Amount_Standard < 0)
                        negativeAdditionTaxAmount += billAddition.TaxAmountStandard;

                return negativeAdditionTaxAmount;
            }
        }
        
        public decimal NegativeAdditionTaxAmountCustomer
        {
            get
            {
                decimal negativeAdditionTaxAmount = 0;
                foreach (BillAddition billAddition in BillAdditions)
                    if (billAddition.SBA_Amount_Customer < 0)
                        negativeAdditionTaxAmount += billAddition.TaxAmountCustomer;

                return negativeAdditionTaxAmount;
            }
        }

        public decimal PositiveAdditionAmountAndTax { get { return PositiveAdditionAmountAndTaxCustomer; } }

        public decimal NegativeAdditionAmountAndTax { get { return NegativeAdditionAmountAndTaxCustomer; } }
        
        /// <summary>
        /// Positive amount plus its tax. For example, 50 plus 12.50 tax gives 62.50.
        /// </summary>
        public decimal PositiveAdditionAmountAndTaxStandard
        {
            get { return PositiveAdditionAmountStandard + PositiveAdditionTaxAmountStandard; }
        }

        /// <summary>
        /// Negative amount plus its tax. For example, -20 plus -5 tax gives -25.
        /// </summary>
        public decimal NegativeAdditionAmountAndTaxStandard
        {
            get { return NegativeAdditionAmountStandard + NegativeAdditionTaxAmountStandard; }
        }

        public decimal PositiveAdditionAmountAndTaxCustomer
        {
            get { return PositiveAdditionAmountCustomer + PositiveAdditionTaxAmountCustomer; }
        }

        public decimal NegativeAdditionAmountAndTaxCustomer
        {
            get { return NegativeAdditionAmountCustomer + NegativeAdditionTaxAmountCustomer; }
        }
        
        public decimal TotalExceptTransportGrossTax { get { return TotalExceptTransportGrossTaxCustomer; } }
        
        /// <summary>
        /// Transport amount plus transport tax plus addition amount, minus the gross tax total. For
        /// example, 1000 + 250 + 50 - 300 gives 1000.
        /// </summary>
        public decimal TotalExceptTransportGrossTaxStandard
        {
            get { return TransportAmountAndTaxStandard + SBI_AdditionAmount_Standard - TotalGrossTaxStandard; }
        }

        public decimal TotalExceptTransportGrossTaxCustomer
        {
            get { return TransportAmountAndTaxCustomer + SBI_AdditionAmount_Customer - TotalGrossTaxCustomer; }
        }

        /// <summary>
        /// Each read asks the cache again, and the header holds no Office instance of its own. Most
        /// OFF_ properties go through here.
        /// </summary>
        public Office Office
        {
            get { return _cache.Offices.GetSingle(OFF_Id); }
        }
        
        /// <summary>
        /// These lookups use SBI_SUP_Id and SBI_SCO_Id, while the Res* properties switch on SCO_Id.
        /// </summary>
        public Supplier Supplier
        {
            get { return _cache.Suppliers.GetSingle(OFF_Id, SBI_SUP_Id, true); }
        }

        public Subcontractor Subcontractor
        {
            get { return _cache.Subcontractors.GetSingle(OFF_Id, SBI_SCO_Id, true); }
        }

        public Region Region
        {
            get { return _cache.Regions.GetSingle(OFF_Id, REG_Id, true); }
        }
        
        /// <summary>
        /// The user is looked up in this bill's office by the id from _globalData. It therefore
        /// reflects whoever is current at the time of the read.
        /// </summary>
        public ApplicationUser CurrentUser
        {
            get { return _cache.ApplicationUsers.GetSingle(OFF_Id, _globalData.USR_Id, true); }
        }
        
        /// <summary>
        /// The YearlySummary properties repackage the stored yearly model totals. Only the
        /// commission and share properties compute anything.
        /// </summary>
        public decimal YearlySummaryTotalPrice_Standard
        {
            get { return YearlyTotalPRI_Price_Standard; }
        }

        public decimal YearlySummaryTotalPrice_Customer
        {
            get { return YearlyTotalPRI_Price_Customer; }
        }

        public decimal YearlySummaryTotalPrice
        {
            get { return YearlySummaryTotalPrice_Customer; }
        }

        public decimal YearlySummaryTotalPriceExcludingFuelExtra_Standard
        {
            get { return YearlyTotalPRI_PriceExcludingFuelExtra_Standard; }
        }

        public decimal YearlySummaryTotalPriceExcludingFuelExtra_Customer
        {
            get { return YearlyTotalPRI_PriceExcludingFuelExtra_Customer; }
        }

        public decimal YearlySummaryTotalPriceExcludingFuelExtra
        {
            get { return YearlySummaryTotalPriceExcludingFuelExtra_Customer; }
        }
        
        public decimal YearlySummaryInvoicedAmount_Standard
        {
            get { return YearlyTotalSBR_InvoicedAmount_Standard; }
        }

        public decimal YearlySummaryInvoicedAmount_Customer
        {
            get { return YearlyTotalSBR_InvoicedAmount_Customer; }
        }

        public decimal YearlySummaryInvoicedAmount
        {
            get { return YearlySummaryInvoicedAmount_Customer; }
        }

        public decimal YearlySummaryTotalTax_Standard
        {
            get { return YearlyTotalPRI_Tax_Standard; }
        }

        public decimal YearlySummaryTotalTax_Customer
        {
            get { return YearlyTotalPRI_Tax_Customer; }
        }

        public decimal YearlySummaryTotalTax
        {
            get { return YearlySummaryTotalTax_Customer; }
        }

        /// <summary>
        /// Yearly price plus yearly tax. For example, 8000 + 2000 gives 10000.
        /// </summary>
        public decimal YearlySummaryTotalPriceAndTax_Standard
        {
            get { return YearlyTotalPRI_Tax_Standard + YearlyTotalPRI_Price_Standard; }
        }

        public decimal YearlySummaryTotalPriceAndTax_Customer
        {
            get { return YearlyTotalPRI_Tax_Customer + YearlyTotalPRI_Price_Customer; }
        }

        public decimal YearlySummaryTotalPriceAndTax
        {
            get { return YearlySummaryTotalPriceAndTax_Customer; }
        }
        
        public decimal YearlySummaryResourceValue_Standard
        {
            get { return YearlyTotalPRI_ResourceValue_Standard; }
        }

        public decimal YearlySummaryResourceValue_Customer
        {
            get { return YearlyTotalPRI_ResourceValue_Customer; }
        }

        public decimal YearlySummaryResourceValue
        {
            get { return YearlySummaryResourceValue_Customer; }
        }
        
        public decimal YearlySummaryActualResourceValue_Standard
        {
            get { return YearlyTotalRCU_ResourceValue_Standard; }
        }

        public decimal YearlySummaryActualResourceValue_Customer
        {
            get { return YearlyTotalRCU_ResourceValue_Customer; }
        }

        public decimal YearlySummaryActualResourceValue
        {
            get { return YearlySummaryActualResourceValue_Customer; }
        }

        public decimal YearlySummaryResourceValueExcludingFuelExtra_Standard
        {
            get { return YearlyTotalPRI_ResourceValueExcludingFuelExtra_Standard; }
        }

        public decimal YearlySummaryResourceValueExcludingFuelExtra_Customer
        {
            get { return YearlyTotalPRI_ResourceValueExcludingFuelExtra_Customer; }
        }

        public decimal YearlySummaryResourceValueExcludingFuelExtra
        {
            get { return YearlySummaryResourceValueExcludingFuelExtra_Customer; }
        }
        
        public decimal YearlySummaryTotalFuelExtra_Standard
        {
            get { return YearlyTotalPRI_FuelExtra_Standard; }
        }

        public decimal YearlySummaryTotalFuelExtra_Customer
        {
            get { return YearlyTotalPRI_FuelExtra_Customer; }
        }

        public decimal YearlySummaryTotalFuelExtra
        {
            get { return YearlySummaryTotalFuelExtra_Customer; }
        }

        /// <summary>
        /// Yearly commission is price minus resource value. For example, a price of 800 and a
        /// resource value of 1000 give -200. The per-bill Commission subtracts the other way round,
        /// so their signs differ.
        /// </summary>
        public decimal YearlySummaryCommission_Standard
        {
            get { return YearlySummaryTotalPrice_Standard-YearlySummaryResourceValue_Standard; }
        }

        public decimal YearlySummaryCommission_Customer
        {
            get { return YearlySummaryTotalPrice_Customer - YearlySummaryResourceValue_Customer; }
        }

        public decimal YearlySummaryCommission
        {
            get { return YearlySummaryCommission_Customer; }
        }

        /// <summary>
        /// The actual variant subtracts the yearly actual resource value instead of the stored one.
        /// </summary>
        public decimal YearlySummaryActualCommission_Standard
        {
            get { return YearlySummaryTotalPrice_Standard - YearlySummaryActualResourceValue_Standard; }
        }

        public decimal YearlySummaryActualCommission_Customer
        {
            get { return YearlySummaryTotalPrice_Customer - YearlySummaryActualResourceValue_Customer; }
        }

        public decimal YearlySummaryActualCommission
        {
            get { return YearlySummaryActualCommission_Customer; }
        }
        
        /// <summary>
        /// Same subtraction, computed on the yearly figures excluding fuel extra.
        /// </summary>
        public decimal YearlySummaryCommissionExcludingFuelExtra_Standard
        {
            get { return YearlySummaryTotalPriceExcludingFuelExtra_Standard-YearlySummaryResourceValueExcludingFuelExtra_Standard; }
        }

        public decimal YearlySummaryCommissionExcludingFuelExtra_Customer
        {
            get { return YearlySummaryTotalPriceExcludingFuelExtra_Customer - YearlySummaryResourceValueExcludingFuelExtra_Customer; }
        }

        public decimal YearlySummaryCommissionExcludingFuelExtra
        {
            get { return YearlySummaryCommissionExcludingFuelExtra_Customer; }
        }
        
        /// <summary>
        /// Commission excluding fuel extra divided by resource value excluding fuel extra, both in
        /// Standard. A zero resource value gives zero.
        /// </summary>
        public decimal YearlySummaryCommissionShareExcludingFuelExtra
        {
            get
            {
                return
                    (YearlySummaryResourceValueExcludingFuelExtra_Standard != decimal.Zero) ?
                    (YearlySummaryCommissionExcludingFuelExtra_Standard / YearlySummaryResourceValueExcludingFuelExtra_Standard) : decimal.Zero;
            }
        }

        /// <summary>
        /// Yearly price divided by yearly invoiced amount, in Standard. For example, 8000 over
        /// 10000 gives 0.8, and a zero invoiced amount gives zero.
        /// </summary>
        public decimal YearlySummaryShare
        {
            get
            {
                return
                    (YearlySummaryInvoicedAmount_Standard != decimal.Zero) ?
                    (YearlySummaryTotalPrice_Standard/YearlySummaryInvoicedAmount_Standard) : decimal.Zero; 
            }
        }

        /// <summary>
        /// Creates a fresh helper on every read and summarizes SalesLedgerTransactionItems. The
        /// result follows the list's current contents, and each read redoes the work.
        /// </summary>
        public List<AccountingRow> Accounting
        {
            get
            {
                AccountingRowHelper accountingRowHelper = _supplierBillsAccountingRowHelperFactory.Create();
                return accountingRowHelper.GetSummarizedAccountingRows(SalesLedgerTransactionItems);
            }
        }
        
        /// <summary>
        /// Both values are taken once from Time when the header is created and do not advance
        /// afterwards.
        /// </summary>
        public System.DateTime Today = Time.Today;
        public System.DateTime Now = Time.Now;

        #endregion

        #endregion
        
        /// <summary>
        /// Stores the dependencies and the model, then creates the empty owned lists. No model
        /// items are copied here; Associate does that. IsResourcePriceAccess is the only value
        /// derived from the model at construction.
        /// </summary>
        public Header(
            IAccountingRowHelperFactory supplierBillsAccountingRowHelperFactory,
            ISalesLedgerTransactionItemFactory supplierBillsSalesLedgerTransactionItemFactory,
            ICorrectionFactory correctionFactory,
            IPriceObjectFactory supplierBillsPriceObjectFactory,
            IAddressFactory supplierBillsAddressFactory,
            IPriceItemFactory supplierBillsPriceItemFactory,
            IAddServiceFactory supplierBillsAddServiceFactory,
            IPODFactory supplierBillsPODFactory,
            IPackageFactory supplierBillsPackageFactory,
            IDeliveryFactory supplierBillsDeliveryFactory,
            IHeaderTaxFactory supplierBillsHeaderTaxFactory,
            IShipmentFactory supplierBillsShipmentFactory,
            ICache cache,
            IGlobalData globalData,
            Cyritia.Main.Model.ReportData.SupplierBills.Header model)
        {
            _supplierBillsAccountingRowHelperFactory = supplierBillsAccountingRowHelperFactory;
            _supplierBillsSalesLedgerTransactionItemFactory = supplierBillsSalesLedgerTransactionItemFactory;
            _correctionFactory = correctionFactory;
            _supplierBillsPriceObjectFactory = supplierBillsPriceObjectFactory;
            _supplierBillsAddressFactory = supplierBillsAddressFactory;
            _supplierBillsPriceItemFactory = supplierBillsPriceItemFactory;
            _supplierBillsAddServiceFactory = supplierBillsAddServiceFactory;
            _supplierBillsPODFactory = supplierBillsPODFactory;
            _supplierBillsPackageFactory = supplierBillsPackageFactory;
            _supplierBillsDeliveryFactory = supplierBillsDeliveryFactory;
            _supplierBillsHeaderTaxFactory = supplierBillsHeaderTaxFactory;
            _supplierBillsShipmentFactory = supplierBillsShipmentFactory;
            _cache = cache;
            _globalData = globalData;

            _model = model;

			// Each bill item list is given this header as its owner when it is created.
			Rows = new RowList(this);
			Deliveries = new BillItemList<Delivery>(this);
			ConsignmentMemberDeliveries = new BillItemList<Delivery>(this);
			ConsignmentParentDeliveries = new BillItemList<Delivery>(this);
			Shipments = new ShipmentList(this);
			AddServices = new BillItemList<AddService>(this, null, null);
			Addresses = new BillItemList<Address>(this);
			PriceItems = new BillItemList<PriceItem>(this, null, null);
			Products = new BillItemList<Product>(this, null, null);
			Employees = new BillItemList<Employee>(this);
			Vehicles = new BillItemList<Vehicle>(this);
            Corrections = new BillItemList<Correction>(this);
            OrderCorrections = new BillItemList<OrderCorrection>(this);
            BillAdditions = new BillItemList<BillAddition>(this);
            // Plain lists without an owner. Associate fills them in model order.
            HeaderTaxes = new List<HeaderTax>();
            HeaderCostPools = new List<HeaderCostPool>();
            SalesLedgerTransactionItems = new List<SalesLedgerTransactionItem>();
            // Relies on ResRPA_Id, and so on the model's SCO_Id and RPA fields, already being set
            // when the header is constructed.
            IsResourcePriceAccess = new ComparisonContainer(ResRPA_Id);
        }

        /// <summary>
        /// Turns the model collections into linked report objects. It must run once after
        /// construction and before any total, tax or summary property is read. The order matters:
        /// deliveries come first so later items can find them through GetDelivery, shipments come
        /// before price items can be matched, and rows are linked last.
        /// </summary>
        public void Associate()
        {
            foreach (var headerRow in _model.Rows)
            {
                // Rows are created directly from the model rows. They are linked to shipments,
                // services, price items and resources later in this method.
                var row = new Row(headerRow);
                Rows.Add(row);
            }

            // A delivery may go into several lists at once. A combination child attaches to its
            // parent here only if the parent was already added to Deliveries earlier in this loop;
            // otherwise the null-conditional call skips it.
            foreach (var modelDelivery in _model.Deliveries)
            {
                var delivery = _supplierBillsDeliveryFactory.Create(modelDelivery, this);
                if (delivery.ConsignmentMember) ConsignmentMemberDeliveries.Add(delivery);
                if (delivery.ConsignmentParent) ConsignmentParentDeliveries.Add(delivery);
                if (delivery.CombinationChild) Deliveries[delivery.OFF_Id, delivery.DEL_Id_Combination]?.AddCombinationChild(delivery);
                Deliveries.Add(delivery);
            }

            // Deliveries that the model lists separately as consignment members or parents become
            // additional objects, apart from the flagged ones added above.
            foreach (var modelConsignmentMemberDelivery in _model.ConsignmentMemberDeliveries)
                ConsignmentMemberDeliveries.Add(_supplierBillsDeliveryFactory.Create(modelConsignmentMemberDelivery, this));
            foreach (var modelConsignmentParentDelivery in _model.ConsignmentParentDeliveries)
                ConsignmentParentDeliveries.Add(_supplierBillsDeliveryFactory.Create(modelConsignmentParentDelivery, this));
            
            // Each POD must belong to a delivery that GetDelivery can find, because the result is
            // used without a null check. Packages follow the same rule.
            foreach (var modelPOD in _model.PODs)
            {
                var pod = _supplierBillsPODFactory.Create(modelPOD);
                var delivery = GetDelivery(pod.OFF_Id, pod.POD_DEL_Id);
                pod.Delivery = delivery;
                delivery.PODs.Add(pod);
            }
            
            foreach (var modelPackage in _model.Packages)
            {
                var package = _supplierBillsPackageFactory.Create(modelPackage);
                var delivery = GetDelivery(package.OFF_Id, package.PAC_DEL_Id);
                package.Delivery = delivery;
                delivery.Packages.Add(package);
            }
            
            // Combination children from their own model list become new delivery objects attached
            // to their parent. The parent must exist in one of the three delivery lists.
            foreach (var modelCombinationChild in _model.CombinationChildren)
            {
                var child = _supplierBillsDeliveryFactory.Create(modelCombinationChild, this);
                var parent = GetDelivery(modelCombinationChild.OFF_Id, modelCombinationChild.DEL_Id_Combination);
                child.CombinationParent = parent;
                parent.CombinationChildren.Add(child);
            }
            
            // Each shipment joins its delivery's Shipments. A consigned shipment also joins the
            // parent delivery's ConsignedShipments and the matching member delivery's Shipments,
            // when those exist.
            foreach (var modelShipment in _model.Shipments)
            {
                var shipment = _supplierBillsShipmentFactory.Create(modelShipment);
                shipment.Delivery = GetDelivery(shipment.OFF_Id, shipment.SHI_DEL_Id);
                shipment.Delivery.Shipments.Add(shipment);

                if (shipment.SHI_DEL_Id_Consignment != 0)
                {
                    ConsignmentParentDeliveries[shipment.OFF_Id, shipment.SHI_DEL_Id_Consignment]?.ConsignedShipments.Add(shipment);
                    // If the parent delivery is missing, ConsignmentDelivery becomes null. The
                    // shipment loop further down resolves it again.
                    shipment.ConsignmentDelivery = ConsignmentParentDeliveries[shipment.OFF_Id, shipment.SHI_DEL_Id_Consignment];
                    ConsignmentMemberDeliveries[shipment.OFF_Id, shipment.SHI_DEL_Id]?.Shipments.Add(shipment);
                }
                
                Shipments.Add(shipment);
            }
            
            // Add services, addresses and price items get their delivery now. Add services and
            // price items are linked again after all deliveries and rows exist.
            foreach (var modelAddService in _model.AddServices)
            {
                var addService = _supplierBillsAddServiceFactory.Create(modelAddService);
                addService.Delivery = GetDelivery(addService.OFF_Id, addService.PAS_DEL_Id);
                AddServices.Add(addService);
            }
            
            foreach (var modelAddress in _model.Addresses)
            {
                var address = _supplierBillsAddressFactory.Create(modelAddress);
                address.Delivery = GetDelivery(address.OFF_Id, address.ADR_DEL_Id);
                Addresses.Add(address);
            }
            
            foreach (var modelPriceItem in _model.PriceItems)
            {
                var priceItem = _supplierBillsPriceItemFactory.Create(modelPriceItem);
                priceItem.Delivery = GetDelivery(priceItem.OFF_Id, priceItem.PIT_DEL_Id);
                // The back reference to the header is set here because CreateForPriceItem copies
                // pit.Header into the virtual shipment.
                priceItem.Header = this;
                PriceItems.Add(priceItem);
            }
            
            // Each product is added to its delivery's Products, so the delivery must exist.
            foreach (var modelProduct in _model.Products)
            {
                var product = new Product(modelProduct);
                product.Header = this;
                product.Delivery = GetDelivery(product.OFF_Id, product.DPR_DEL_Id);
                product.Delivery.Products.Add(product);
                Products.Add(product);
            }
            
            foreach (var modelEmployee in _model.Employees)
            {
                var employee = new Employee(modelEmployee);
                employee.Header = this;
                Employees.Add(employee);
            }
            
            foreach (var modelVehicle in _model.Vehicles)
            {
                var vehicle = new Vehicle(modelVehicle);
                vehicle.Header = this;
                Vehicles.Add(vehicle);
            }
            
            foreach (var modelCorrection in _model.Corrections)
            {
                // Corrections get their rows later in this method, when each row is matched
                // against them by RCU id.
                var correction = _correctionFactory.Create(modelCorrection);
                correction.Header = this;
                Corrections.Add(correction);
            }
            
            foreach (var modelOrderCorrection in _model.OrderCorrections)
            {
                var orderCorrection = new OrderCorrection(modelOrderCorrection);
                orderCorrection.Header = this;
                orderCorrection.Delivery = GetDelivery(orderCorrection.OFF_Id, orderCorrection.DEL_Id);
                OrderCorrections.Add(orderCorrection);
            }

            foreach (var modelBillAddition in _model.BillAdditions)
            {
                var billAddition = new BillAddition(modelBillAddition);
                billAddition.Header = this;
                BillAdditions.Add(billAddition);
            }
            
            foreach (var modelHeaderTax in _model.HeaderTaxes)
            {
                var headerTax = new HeaderTax(_supplierBillsHeaderTaxFactory, _cache, modelHeaderTax);
                headerTax.Header = this;
                HeaderTaxes.Add(headerTax);
            }
            
            foreach (var modelHeaderCostPool in _model.HeaderCostPools)
            {
                var headerCostPool = new HeaderCostPool(modelHeaderCostPool);
                headerCostPool.Header = this;
                HeaderCostPools.Add(headerCostPool);
            }
            
            foreach (var modelSalesLedgerTransactionItem in _model.SalesLedgerTransactionItems)
            {
                var salesLedgerTransactionItem = _supplierBillsSalesLedgerTransactionItemFactory.Create(modelSalesLedgerTransactionItem);
                salesLedgerTransactionItem.Header = this;
                SalesLedgerTransactionItems.Add(salesLedgerTransactionItem);
            }
            
            // Every price goes to its row, looked up by PRI_SBR_OFF_Id and PRI_SBR_Id, which must
            // exist. A price with a nonzero PRI_DPR_Id also goes to each product with that DPR_Id,
            // but only when CheckFuelExtraPriceIncluded accepts it. Excluded extras thus stay out
            // of product prices while still counting in row prices.
            foreach (var modelPrice in _model.Prices)
            {
                var price = _supplierBillsPriceObjectFactory.Create(modelPrice);
                if (price.PRI_DPR_Id != 0)
                {
                    foreach (var product in Products)
                        if (product.DPR_Id == modelPrice.PRI_DPR_Id && CheckFuelExtraPriceIncluded(price))
                            product.Prices.Add(price);
                }
                var row = Rows[price.PRI_SBR_OFF_Id, price.PRI_SBR_Id];
                row.Prices.Add(price);
            }
            
            // Mappings for summaries
			var employeeSummaryPerDay = new Dictionary<string, EmployeeSummary>();
            // Total summaries are keyed by the resource id alone. Per-day summaries are keyed by a
            // string built from the id and the order date.
            var employeeSummaryTotal = new Dictionary<int, EmployeeSummary>();
            var vehicleSummaryPerDay = new Dictionary<string, VehicleSummary>();
            var vehicleSummaryTotal = new Dictionary<int, VehicleSummary>();

            // Virtual entities get negative ids so they can be told apart
            // from entities that exist in the database.
            var idOffsetForVirtualEntities = -1;

            // Initializes the add service, correction and order correction lists of every shipment
            // that exists at this point. Shipments created later by CreateForPriceItem are not
            // part of this loop.
            foreach (var shipment in Shipments)
            {
                shipment.InitAddServiceList();
                shipment.InitCorrectionList();
                shipment.InitOrderCorrectionList();

                // Employee and vehicle are looked up in the resource office, not the delivery
                // office. Ids of zero or less leave them unset.
                if (shipment.EMP_Id > 0) shipment.Employee = Employees[shipment.OFF_Id_Resource, shipment.EMP_Id];
                if (shipment.VHC_Id > 0) shipment.Vehicle = Vehicles[shipment.OFF_Id_Resource, shipment.VHC_Id];
                
                // Shipments consigned into this shipment's delivery take over its employee and
                // vehicle, and point back to its delivery as their consignment delivery.
                foreach (var consignedShipment in shipment.Delivery.ConsignedShipments)
                {
                    shipment.ConsignedShipments.Add(consignedShipment);
                    consignedShipment.Employee = shipment.Employee;
                    consignedShipment.Vehicle = shipment.Vehicle;
                    consignedShipment.ConsignmentDelivery = shipment.Delivery;
                }
                
                // Resolves the consignment parent again. The Exists check on SHI_Id stops a
                // shipment that the earlier shipment loop already added from being added twice.
                if (shipment.SHI_DEL_Id_Consignment > 0)
                {
                    shipment.ConsignmentDelivery = ConsignmentParentDeliveries[shipment.OFF_Id, shipment.SHI_DEL_Id_Consignment];
                    if (shipment.ConsignmentDelivery != null && !shipment.ConsignmentDelivery.ConsignedShipments.Exists(s => s.SHI_Id == shipment.SHI_Id))
                        shipment.ConsignmentDelivery.ConsignedShipments.Add(shipment);
                }
            }

            // A row with a nonzero RCU_PAS_Id links to its add service; RCU_ADR_Id is checked only
            // when it is zero. Contains keeps a row from being added twice, and the service or
            // address looked up must exist.
            foreach (var row in Rows)
            {
                if (row.RCU_PAS_Id != 0)
                {
                    var addService = AddServices[row.SBR_RCU_OFF_Id, row.RCU_PAS_Id];
                    if (!addService.Rows.Contains(row)) addService.Rows.Add(row);
                }
                else if (row.RCU_ADR_Id != 0)
                {
                    var address = Addresses[row.SBR_RCU_OFF_Id, row.RCU_ADR_Id];
                    if (!address.Rows.Contains(row)) address.Rows.Add(row);
                }
            }

			// Each add service must find a shipment under its ShipmentKey. Its correction list is
			// initialized before it is added to that shipment.
			foreach (var addService in AddServices)
			{
				addService.Delivery = GetDelivery(addService.OFF_Id, addService.PAS_DEL_Id);
				addService.InitCorrectionlist();
				Shipments[addService.ShipmentKey].AddServices.Add(addService);
			}

			// Addresses are added only to deliveries in Deliveries, not to those in the
			// consignment lists, and the delivery must be found there.
			foreach (var address in Addresses)
			    Deliveries[address.OFF_Id, address.ADR_DEL_Id].Addresses.Add(address);

			// Price items are linked into their delivery's PriceItems here. Earlier only the back
			// reference was set.
			foreach (var priceItem in PriceItems)
			{
                priceItem.Delivery = GetDelivery(priceItem.OFF_Id, priceItem.PIT_DEL_Id);
                priceItem.Delivery.PriceItems.Add(priceItem);
			}

			// Employee and vehicle of an addition are looked up in the bill's office by its SBA
			// ids, and the indexer result is stored as it is.
			foreach (var billAddition in BillAdditions)
			{
				billAddition.Employee = Employees[billAddition.OFF_Id, billAddition.SBA_EMP_Id];
				billAddition.Vehicle = Vehicles[billAddition.OFF_Id, billAddition.SBA_VHC_Id];
			}

			// Summaries are built only when SBP_SPT_Id is 1. Every vehicle and employee gets a
			// total entry up front, so rows can index the dictionaries directly. Since the office
			// is not part of the key, Add throws if two items share a VHC_Id or an EMP_Id.
			if (SBP_SPT_Id == 1)
			{
				foreach (Vehicle vehicle in Vehicles)
					vehicleSummaryTotal.Add(vehicle.VHC_Id, new VehicleSummary() { Vehicle = vehicle, Header = this });
				foreach (Employee employee in Employees)
					employeeSummaryTotal.Add(employee.EMP_Id, new EmployeeSummary() { Employee = employee, Header = this });
			}

			// Final pass over the rows: it attaches rows to shipments, price items and resources,
			// adds up the summaries and links the corrections.
			foreach (var row in Rows)
			{
                if (row.RCU_SHI_Id != 0)
                {
                    // A row with a shipment id must find its shipment under ShipmentKey.
                    Shipments[row.ShipmentKey].Rows.Add(row);
                }

                if (row.RCU_PIT_Id != 0)
                {
                    var priceItem = PriceItems[row.SBR_RCU_OFF_Id, row.RCU_PIT_Id];
                    // The item's Row is set before any virtual shipment is made, because
                    // CreateForPriceItem reads the resource ids from pit.Row.
                    priceItem.Row = row;
                    Shipment shi = null;
                    // Looks for a shipment in the same delivery with the same ResourceKey, and the
                    // first match wins.
                    foreach (Shipment s in priceItem.Delivery.Shipments)
                    {
                        if (s.ResourceKey == priceItem.ResourceKey)
                        {
                            shi = s;
                            break;
                        }
                    }
                    if (shi == null)
                    {
                        // With no match, a virtual shipment gets the current negative id, and the
                        // id is then decremented. The first virtual shipment gets -1, the next -2,
                        // and so on.
                        shi = CreateForPriceItem(priceItem, idOffsetForVirtualEntities);
                        // The employee and the vehicle are both looked up in the resource office.
                        shi.Employee = Employees[shi.OFF_Id_Resource, shi.EMP_Id];
                        shi.Vehicle = Vehicles[shi.OFF_Id_Resource, shi.VHC_Id];
                        idOffsetForVirtualEntities--;
                    }
                    // Records which shipment, real or virtual, the price item belongs to.
                    priceItem.ShipmentKey = shi.Key;
                }
                
                // Row resources are looked up in the row's OFF_Id, which CreateForPriceItem also
                // uses as the resource office.
                if (row.RCU_EMP_Id > 0)
                    row.Employee = Employees[row.OFF_Id, row.RCU_EMP_Id];
                if (row.RCU_VHC_Id > 0)
                    row.Vehicle = Vehicles[row.OFF_Id, row.RCU_VHC_Id];

				// The per-day key joins the id and the short date with a '|' separator. For example,
				// employee 12 on a date printed "3/4/2024" gives "12|3/4/2024".
				if (SBP_SPT_Id == 1)
				{
					// The total entry for the row's employee id must exist. It was seeded from
					// Employees above, so an id missing from Employees makes the dictionary
					// indexer throw KeyNotFoundException.
					if (row.RCU_EMP_Id != 0)
					{
						EmployeeSummary empSumTotal = employeeSummaryTotal[row.RCU_EMP_Id];
						empSumTotal.SumPrice_Standard += row.Price_Standard;
						empSumTotal.SumPrice_Customer += row.Price_Customer;
						empSumTotal.SumTax_Standard += row.Tax_Standard;
						empSumTotal.SumTax_Customer += row.Tax_Customer;
						empSumTotal.SumInvoicedPrice_Standard += row.SBR_InvoicedAmount_Standard;
						empSumTotal.SumInvoicedPrice_Customer += row.SBR_InvoicedAmount_Customer;
						empSumTotal.SumResourceValue_Standard += row.ResourceValue_Standard;
						empSumTotal.SumResourceValue_Customer += row.ResourceValue_Customer;
                        empSumTotal.SumFuelExtra_Standard += row.FuelExtraStandard;
                        empSumTotal.SumFuelExtra_Customer += row.FuelExtraCustomer;
                        empSumTotal.SumCommission_Standard += row.CommissionStandard;
                        empSumTotal.SumCommission_Customer += row.CommissionCustomer;
                        empSumTotal.SumActualResourceValue_Standard += row.ActualResourceValue_Standard;
                        empSumTotal.SumActualResourceValue_Customer += row.ActualResourceValue_Customer;
                        empSumTotal.SumCalculatedResourceValueTax_Standard += row.CalculatedResourceValueTaxStandard;
                        empSumTotal.SumCalculatedResourceValueTax_Customer += row.CalculatedResourceValueTaxCustomer;
						empSumTotal.SumActualCommission_Standard += row.ActualCommission_Standard;
						empSumTotal.SumActualCommission_Customer += row.ActualCommission_Customer;

                        // When the delivery is not found, the date part is empty, giving a key
                        // such as "12|", and the new entry's OrderDate stays at its default.
                        string key = row.RCU_EMP_Id.ToString() + "|" + Deliveries[row.SBR_RCU_OFF_Id, row.RCU_DEL_Id]?.DEL_OrderDate.ToShortDateString();

						EmployeeSummary empSumPerDay;
						if (!employeeSummaryPerDay.TryGetValue(key, out empSumPerDay))
						{
                            // A new per-day entry takes the employee of the first row seen with
                            // that key.
                            empSumPerDay = new EmployeeSummary
                            {
                                Employee = row.Employee,
                                Header = this,
                                OrderDate = Deliveries[row.SBR_RCU_OFF_Id, row.RCU_DEL_Id]?.DEL_OrderDate ?? default
                            };
							employeeSummaryPerDay.Add(key, empSumPerDay);
						}
						empSumPerDay.SumPrice_Standard += row.Price_Standard;
						empSumPerDay.SumPrice_Customer += row.Price_Customer;
						empSumPerDay.SumTax_Standard += row.Tax_Standard;
						empSumPerDay.SumTax_Customer += row.Tax_Customer;
						empSumPerDay.SumInvoicedPrice_Standard += row.SBR_InvoicedAmount_Standard;
						empSumPerDay.SumInvoicedPrice_Customer += row.SBR_InvoicedAmount_Customer;
						empSumPerDay.SumResourceValue_Standard += row.ResourceValue_Standard;
						empSumPerDay.SumResourceValue_Customer += row.ResourceValue_Customer;
						empSumPerDay.SumActualResourceValue_Standard += row.ActualResourceValue_Standard;
						empSumPerDay.SumActualResourceValue_Customer += row.ActualResourceValue_Customer;
                        empSumPerDay.SumCalculatedResourceValueTax_Standard += row.CalculatedResourceValueTaxStandard;
                        empSumPerDay.SumCalculatedResourceValueTax_Customer += row.CalculatedResourceValueTaxCustomer;
                        empSumPerDay.SumFuelExtra_Standard += row.FuelExtraStandard;
                        empSumPerDay.SumFuelExtra_Customer += row.FuelExtraCustomer;
                        empSumPerDay.SumCommission_Standard += row.CommissionStandard;
                        empSumPerDay.SumCommission_Customer += row.CommissionCustomer;
                        empSumPerDay.SumActualCommission_Standard += row.ActualCommission_Standard;
						empSumPerDay.SumActualCommission_Customer += row.ActualCommission_Customer;
					}

					// Vehicle summaries follow the employee pattern, with the same keying, seeding
					// and preconditions.
					if (row.RCU_VHC_Id != 0)
					{
						VehicleSummary vehSumTotal = vehicleSummaryTotal[row.RCU_VHC_Id];
						vehSumTotal.SumPrice_Standard += row.Price_Standard;
						vehSumTotal.SumPrice_Customer += row.Price_Customer;
						vehSumTotal.SumTax_Standard += row.Tax_Standard;
						vehSumTotal.SumTax_Customer += row.Tax_Customer;
						vehSumTotal.SumInvoicedPrice_Standard += row.SBR_InvoicedAmount_Standard;
						vehSumTotal.SumInvoicedPrice_Customer += row.SBR_InvoicedAmount_Customer;
						vehSumTotal.SumResourceValue_Standard += row.ResourceValue_Standard;
						vehSumTotal.SumResourceValue_Customer += row.ResourceValue_Customer;
						vehSumTotal.SumActualResourceValue_Standard += row.ActualResourceValue_Standard;
						vehSumTotal.SumActualResourceValue_Customer += row.ActualResourceValue_Customer;
                        vehSumTotal.SumCalculatedResourceValueTax_Standard += row.CalculatedResourceValueTaxStandard;
                        vehSumTotal.SumCalculatedResourceValueTax_Customer += row.CalculatedResourceValueTaxCustomer;
                        vehSumTotal.SumFuelExtra_Standard += row.FuelExtraStandard;
                        vehSumTotal.SumFuelExtra_Customer += row.FuelExtraCustomer;
                        vehSumTotal.SumCommission_Standard += row.CommissionStandard;
                        vehSumTotal.SumCommission_Customer += row.CommissionCustomer;
                        vehSumTotal.SumActualCommission_Standard += row.ActualCommission_Standard;
						vehSumTotal.SumActualCommission_Customer += row.ActualCommission_Customer;

						string key = row.RCU_VHC_Id.ToString() + "|" + Deliveries[row.SBR_RCU_OFF_Id, row.RCU_DEL_Id]?.DEL_OrderDate.ToShortDateString();

						VehicleSummary vehSumPerDay;
                        if (!vehicleSummaryPerDay.TryGetValue(key, out vehSumPerDay))
                        {
                            vehSumPerDay = new VehicleSummary
                            {
                                Vehicle = row.Vehicle,
                                Header = this,
                                OrderDate = Deliveries[row.SBR_RCU_OFF_Id, row.RCU_DEL_Id]?.DEL_OrderDate ?? default
                            };
                            vehicleSummaryPerDay.Add(key, vehSumPerDay);
						}
						vehSumPerDay.SumPrice_Standard += row.Price_Standard;
						vehSumPerDay.SumPrice_Customer += row.Price_Customer;
						vehSumPerDay.SumTax_Standard += row.Tax_Standard;
						vehSumPerDay.SumTax_Customer += row.Tax_Customer;
						vehSumPerDay.SumInvoicedPrice_Standard += row.SBR_InvoicedAmount_Standard;
						vehSumPerDay.SumInvoicedPrice_Customer += row.SBR_InvoicedAmount_Customer;
						vehSumPerDay.SumResourceValue_Standard += row.ResourceValue_Standard;
						vehSumPerDay.SumResourceValue_Customer += row.ResourceValue_Customer;
						vehSumPerDay.SumActualResourceValue_Standard += row.ActualResourceValue_Standard;
						vehSumPerDay.SumActualResourceValue_Customer += row.ActualResourceValue_Customer;
                        vehSumPerDay.SumCalculatedResourceValueTax_Standard += row.CalculatedResourceValueTaxStandard;
                        vehSumPerDay.SumCalculatedResourceValueTax_Customer += row.CalculatedResourceValueTaxCustomer;
                        vehSumPerDay.SumFuelExtra_Standard += row.FuelExtraStandard;
                        vehSumPerDay.SumFuelExtra_Customer += row.FuelExtraCustomer;
                        vehSumPerDay.SumCommission_Standard += row.CommissionStandard;
                        vehSumPerDay.SumCommission_Customer += row.CommissionCustomer;
                        vehSumPerDay.SumActualCommission_Standard += row.ActualCommission_Standard;
						vehSumPerDay.SumActualCommission_Customer += row.ActualCommission_Customer;
					}
				}

                // Each correction is tested against every row through three separate RCU id
                // matches. The row may become the correction's own row, its taking row or its
                // giving row. The cost grows with the number of rows times the number of
                // corrections.
                foreach (Correction correction in Corrections)
                {
                    if (correction.SBR_RCU_Id == row.SBR_RCU_Id)
                        correction.Row = row;
                    if (correction.CCO_RCU_Id_Take == row.SBR_RCU_Id)
                        correction.RowTake = row;
                    if (correction.CCO_RCU_Id_Give == row.SBR_RCU_Id)
                        correction.RowGive = row;
                }
                // Order corrections match only one row, by RCU_Id.
                foreach (OrderCorrection correction in OrderCorrections)
                {
                    if (correction.RCU_Id == row.SBR_RCU_Id)
                        correction.Row = row;
				}
			}

			// Once every row is linked, each correction joins the shipment under its ShipmentKey,
			// which must exist. Order corrections follow below in the same way.
			foreach (Correction correction in Corrections)
				Shipments[correction.ShipmentKey].Corrections.Add(correction);

			foreach (OrderCorrection correction in OrderCorrections)
				Shipments[correction.ShipmentKey].OrderCorrections.Add(correction);


			// Copy maps to the header, to be able to access them from the reports
            EmployeeSummaryPerDay = employeeSummaryPerDay.Values.ToList();
            // These lists are built from dictionary values and are not sorted by id or date.
            EmployeeSummaryTotal = employeeSummaryTotal.Values.ToList();
            VehicleSummaryPerDay = vehicleSummaryPerDay.Values.ToList();
            VehicleSummaryTotal = vehicleSummaryTotal.Values.ToList();

            // Runs last because it reads every row's Prices and the BillAdditions filled above.
            SummarizePrices();
        }

        /// <summary>
        /// Finds a delivery by office and id in Deliveries, then in the consignment members, then
        /// in the consignment parents. It returns null when none of the three holds it.
        /// </summary>
        private Delivery GetDelivery(int OFF_Id, int DEL_Id)
        {
            Delivery delivery = Deliveries[OFF_Id, DEL_Id];
            if (delivery == null) delivery = ConsignmentMemberDeliveries[OFF_Id, DEL_Id];
            if (delivery == null) delivery = ConsignmentParentDeliveries[OFF_Id, DEL_Id];
            return delivery;
        }
        
        /// <summary>
        /// Builds a virtual shipment for a price item that has no real shipment. Route, status,
        /// pricing and manual price are left blank. Addresses, date, distance and time are copied
        /// from the item's delivery, and the resource ids from pit.Row, so pit.Row and pit.Delivery
        /// must already be set.
        /// </summary>
        public Shipment CreateForPriceItem(PriceItem pit, int id)
        {
            Shipment s = _supplierBillsShipmentFactory.Create();
            s.OFF_Id = pit.OFF_Id;
            s.SHI_Id = id; // can't use pit.PIT_Id, since we allow multiple performance lines for a price item
            s.SHI_STS_Id = 0;
            s.SHI_PST_Id_ResourcePricing = 0;
            s.SHI_DEL_Id_Consignment = 0;
            s.STS_Name = pit.Delivery.STS_Name;
            s.PST_Name_ResourcePricing = String.Empty;

            s.ADR_AddrLine1_From = pit.Delivery.ADR_AddrLine1_From;
            s.ADR_AddrLine2_From = pit.Delivery.ADR_AddrLine2_From;
            s.ADR_AddrLine3_From = pit.Delivery.ADR_AddrLine3_From;
            s.ADR_Street_From = pit.Delivery.ADR_Street_From;
            s.ADR_StreetNo_From = pit.Delivery.ADR_StreetNo_From;
            s.ADR_ZipCode_From = pit.Delivery.ADR_ZipCode_From;
            s.ADR_City_From = pit.Delivery.ADR_City_From;
            s.ADR_AddrLine1_To = pit.Delivery.ADR_AddrLine1_To;
            s.ADR_AddrLine2_To = pit.Delivery.ADR_AddrLine2_To;
            s.ADR_AddrLine3_To = pit.Delivery.ADR_AddrLine3_To;
            s.ADR_Street_To = pit.Delivery.ADR_Street_To;
            s.ADR_StreetNo_To = pit.Delivery.ADR_StreetNo_To;
            s.ADR_ZipCode_To = pit.Delivery.ADR_ZipCode_To;
            s.ADR_City_To = pit.Delivery.ADR_City_To;

            s.SHI_ROU_OFF_Id = 0;
            s.SHI_ROU_Id = 0;
            s.ROU_Name = String.Empty;

            // The shipment date is the delivery's order date. Entered and calculated distance and
            // time both take the delivery's values.
            s.SHI_ShipmentDate = pit.Delivery.DEL_OrderDate;
            s.SHI_ManualPrice = null;
            // The manual price is null, so HasManualPrice is false.
            s.HasManualPrice = s.SHI_ManualPrice != null;
            s.SHI_SharingFactor = 0;
            s.SHI_DistanceKM = pit.Delivery.DEL_DistanceKM;
            s.SHI_CalculatedDistanceKM = pit.Delivery.DEL_DistanceKM;
            s.SHI_LogDeliveryTime = null;
            s.SHI_TimeMinutes = pit.Delivery.DEL_TimeMinutes;
            s.SHI_CalculatedTimeMinutes = pit.Delivery.DEL_TimeMinutes;
            s.ZID_Distance = pit.Delivery.DEL_DistanceKMOrZero;
            s.STY_Id = 0;
            // A virtual shipment is always the first in order.
            s.SHI_Order = 1;

            // The resource office is the row's OFF_Id, which matches how Associate then looks up
            // the employee and vehicle.
            s.OFF_Id_Resource = pit.Row.OFF_Id;
            s.EMP_Id = pit.Row.RCU_EMP_Id;
            s.VHC_Id = pit.Row.RCU_VHC_Id;
            s.SCO_Id = pit.Row.RCU_SCO_Id;

            s.Header = pit.Header;
            s.Delivery = pit.Delivery;
            
            // The method registers the shipment itself in its delivery and in the header's
            // Shipments, so Associate only reads its key.
            s.Delivery.Shipments.Add(s);
            s.Header.Shipments.Add(s);
            return s;
        }

        /// <summary>
        /// Groups every row price and bill addition by tax id into HeaderTax totals, and fuel and
        /// currency extras by tax id and rate, then publishes the results into the private lists.
        /// Dictionary keys guarantee one entry per tax id in each group.
        /// </summary>
        private void SummarizePrices()
        {
            var grossTaxes = new Dictionary<int, HeaderTax>();
            var grossTaxesExcludingFuelExtra = new Dictionary<int, HeaderTax>();
            var commissionTaxes = new Dictionary<int, HeaderTax>();
            var commissionTaxesExcludingFuelExtra = new Dictionary<int, HeaderTax>();
            var shipmentTaxes = new Dictionary<int, HeaderTax>();
            var shipmentTaxesExcludingFuelExtra = new Dictionary<int, HeaderTax>();
            var fuelExtraTaxes = new Dictionary<int, HeaderTax>();
            var currencyExtraTaxes = new Dictionary<int, HeaderTax>();
            var additionTaxes = new Dictionary<int, HeaderTax>();
            var negativeAdditionTaxes = new Dictionary<int, HeaderTax>();
            var positiveAdditionsTaxes = new Dictionary<int, HeaderTax>();
            // Extras are keyed by strings that the extra classes build from tax id and rate.
            var fuelExtras = new Dictionary<string, FuelExtra>();
            var currencyExtras = new Dictionary<string, CurrencyExtra>();
            HeaderTax headerTax;

            foreach (Row row in Rows)
            {
                foreach (PriceObject price in row.Prices)
                {
                    // The first time a tax id is seen, the factory makes one HeaderTax and eight
                    // copies are stored, one per price group. Every group then holds every tax id,
                    // even one without amounts. Only commissionTaxes is tested because all eight
                    // are filled together.
                    if (!commissionTaxes.ContainsKey(price.PRI_TAX_Id))
                    {
                        headerTax = _supplierBillsHeaderTaxFactory.Create(OFF_Id, SBI_Id, price.PRI_TAX_Id);
                        headerTax.Header = this;
                        shipmentTaxes.Add(headerTax.TAX_Id, headerTax.Copy());
                        shipmentTaxesExcludingFuelExtra.Add(headerTax.TAX_Id, headerTax.Copy());
                        commissionTaxes.Add(headerTax.TAX_Id, headerTax.Copy());
                        commissionTaxesExcludingFuelExtra.Add(headerTax.TAX_Id, headerTax.Copy());
                        grossTaxes.Add(headerTax.TAX_Id, headerTax.Copy());
                        grossTaxesExcludingFuelExtra.Add(headerTax.TAX_Id, headerTax.Copy());
                        fuelExtraTaxes.Add(headerTax.TAX_Id, headerTax.Copy());
                        currencyExtraTaxes.Add(headerTax.TAX_Id, headerTax.Copy());
                    }


                    // Prices accepted by the office's extra settings count toward shipment, gross
                    // and commission tax. At rate 0.25, a price of 100 with resource value 120
                    // adds tax 25 on 100 to shipment, 30 on 120 to gross, and 5 on 20 to
                    // commission.
                    if (CheckFuelExtraPriceIncluded(price))
                    {
                        // Add Shipment Tax
                        HeaderTax shipmentTax = shipmentTaxes[price.PRI_TAX_Id];
                        shipmentTax.TotalTaxStandard += price.PRI_Price_Standard * price.PRI_TaxRate;
                        shipmentTax.TotalStandard += price.PRI_Price_Standard;
                        shipmentTax.TotalTaxCustomer += price.PRI_Price_Customer * price.PRI_TaxRate;
                        shipmentTax.TotalCustomer += price.PRI_Price_Customer;
                        // CalculateTotalIncTax is called after each group update, so the figure
                        // including tax follows the latest totals.
                        shipmentTax.CalculateTotalIncTax();

                        // Add Gross Tax
                        HeaderTax grossTax = grossTaxes[price.PRI_TAX_Id];
                        grossTax.TotalTaxStandard += price.PRI_ResourceValue_Standard * price.PRI_TaxRate;
                        grossTax.TotalStandard += price.PRI_ResourceValue_Standard;
                        grossTax.TotalTaxCustomer += price.PRI_ResourceValue_Customer * price.PRI_TaxRate;
                        grossTax.TotalCustomer += price.PRI_ResourceValue_Customer;
                        grossTax.CalculateTotalIncTax();

                        // Add Commission Tax
                        HeaderTax commissionTax = commissionTaxes[price.PRI_TAX_Id];
                        commissionTax.TotalTaxStandard += (price.PRI_ResourceValue_Standard - price.PRI_Price_Standard) *
                                                          price.PRI_TaxRate;
                        commissionTax.TotalStandard += (price.PRI_ResourceValue_Standard - price.PRI_Price_Standard);
                        commissionTax.TotalTaxCustomer += (price.PRI_ResourceValue_Customer - price.PRI_Price_Customer) *
                                                          price.PRI_TaxRate;
                        commissionTax.TotalCustomer += (price.PRI_ResourceValue_Customer - price.PRI_Price_Customer);
                        commissionTax.CalculateTotalIncTax();
                    }

                    // Apart from the check above, each price is classed as fuel extra, else as
                    // currency extra, else as neither. Only the last kind reaches the
                    // excluding-fuel-extra groups.
                    if (price.PRI_FuelExtraRate != decimal.Zero)
                    {
                        // FuelExtra entries are keyed by tax id and rate together, so two rates
                        // under one tax id make two entries.
                        string fuelExtraKey = FuelExtra.GetKey(price.PRI_TAX_Id, price.PRI_FuelExtraRate);

                        FuelExtra fuelExtra;
                        if (!fuelExtras.TryGetValue(fuelExtraKey, out fuelExtra))
                        {
                            fuelExtra = new FuelExtra(this, price.PRI_TAX_Id, price.PRI_FuelExtraRate, price.PRI_TaxRate);
                            fuelExtras.Add(fuelExtraKey, fuelExtra);
                        }
                        fuelExtra.AmountStandard += price.PRI_Price_Standard;
                        fuelExtra.AmountCustomer += price.PRI_Price_Customer;

                        // Add Fuel Extra Tax
                        HeaderTax fuelExtraTax = fuelExtraTaxes[price.PRI_TAX_Id];
                        // Fuel extra tax uses the price's stored tax amount, whereas the shipment,
                        // gross and commission groups multiply by the tax rate.
                        fuelExtraTax.TotalTaxStandard += price.PRI_Tax_Standard;
                        fuelExtraTax.TotalStandard += price.PRI_Price_Standard;
                        fuelExtraTax.TotalTaxCustomer += price.PRI_Tax_Customer;
                        fuelExtraTax.TotalCustomer += price.PRI_Price_Customer;
                        fuelExtraTax.CalculateTotalIncTax();
                    }
                    else if (price.PRI_CurrencyExtraRate != decimal.Zero)
                    {
                        string currencyExtraKey = CurrencyExtra.GetKey(price.PRI_TAX_Id, price.PRI_CurrencyExtraRate);

                        CurrencyExtra currencyExtra;
                        if (!currencyExtras.TryGetValue(currencyExtraKey, out currencyExtra))
                        {
                            // Currency extras are grouped by tax id and rate in the same way as
                            // fuel extras.
                            currencyExtra = new CurrencyExtra(this, price.PRI_TAX_Id, price.PRI_CurrencyExtraRate, price.PRI_TaxRate);
                            currencyExtras.Add(currencyExtraKey, currencyExtra);
                        }
                        currencyExtra.AmountStandard += price.PRI_Price_Standard;
                        currencyExtra.AmountCustomer += price.PRI_Price_Customer;

                        // Add Currency Extra Tax
                        HeaderTax currencyExtraTax = currencyExtraTaxes[price.PRI_TAX_Id];
                        currencyExtraTax.TotalTaxStandard += price.PRI_Tax_Standard;
                        currencyExtraTax.TotalStandard += price.PRI_Price_Standard;
                        currencyExtraTax.TotalTaxCustomer += price.PRI_Tax_Customer;
                        currencyExtraTax.TotalCustomer += price.PRI_Price_Customer;
                        currencyExtraTax.CalculateTotalIncTax();
                    }
                    else
                    {
                        // Add Shipment Tax
                        HeaderTax shipmentTax = shipmentTaxesExcludingFuelExtra[price.PRI_TAX_Id];
                        // Same calculations as in the included branch, but into the
                        // excluding-fuel-extra groups. This branch does not consult
                        // CheckFuelExtraPriceIncluded.
                        shipmentTax.TotalTaxStandard += price.PRI_Price_Standard * price.PRI_TaxRate;
                        shipmentTax.TotalStandard += price.PRI_Price_Standard;
                        shipmentTax.TotalTaxCustomer += price.PRI_Price_Customer * price.PRI_TaxRate;
                        shipmentTax.TotalCustomer += price.PRI_Price_Customer;
                        shipmentTax.CalculateTotalIncTax();

                        // Add Gross Tax
                        HeaderTax grossTax = grossTaxesExcludingFuelExtra[price.PRI_TAX_Id];
                        grossTax.TotalTaxStandard += price.PRI_ResourceValue_Standard * price.PRI_TaxRate;
                        grossTax.TotalStandard += price.PRI_ResourceValue_Standard;
                        grossTax.TotalTaxCustomer += price.PRI_ResourceValue_Customer * price.PRI_TaxRate;
                        grossTax.TotalCustomer += price.PRI_ResourceValue_Customer;
                        grossTax.CalculateTotalIncTax();

                        // Add Commission Tax
                        HeaderTax commissionTax = commissionTaxesExcludingFuelExtra[price.PRI_TAX_Id];
                        commissionTax.TotalTaxStandard += (price.PRI_ResourceValue_Standard - price.PRI_Price_Standard) *
                                                          price.PRI_TaxRate;
                        commissionTax.TotalStandard += (price.PRI_ResourceValue_Standard - price.PRI_Price_Standard);
                        commissionTax.TotalTaxCustomer += (price.PRI_ResourceValue_Customer - price.PRI_Price_Customer) *
                                                          price.PRI_TaxRate;
                        commissionTax.TotalCustomer += (price.PRI_ResourceValue_Customer - price.PRI_Price_Customer);
                        commissionTax.CalculateTotalIncTax();
                    }
                }

            }

            // Bill additions build three groups by BAT_TAX_Id: all additions, negative ones and
            // non-negative ones. The sign comes from SBA_Amount_Standard for both currencies, and
            // an entry is created with the first addition of that sign and tax id.
            foreach (BillAddition billAddition in BillAdditions)
            {
                HeaderTax billAdditionTax;
                if (!additionTaxes.TryGetValue(billAddition.BAT_TAX_Id, out billAdditionTax))
                {
                    headerTax = _supplierBillsHeaderTaxFactory.Create(OFF_Id, SBI_Id, billAddition.BAT_TAX_Id);
                    headerTax.Header = this;
                    billAdditionTax = headerTax.Copy();
                    additionTaxes.Add(billAddition.BAT_TAX_Id, billAdditionTax);
                }

                if (billAddition.SBA_Amount_Standard < 0 && !negativeAdditionTaxes.ContainsKey(billAddition.BAT_TAX_Id))
                {
                    headerTax = _supplierBillsHeaderTaxFactory.Create(OFF_Id, SBI_Id, billAddition.BAT_TAX_Id);
                    headerTax.Header = this;
                    negativeAdditionTaxes.Add(billAddition.BAT_TAX_Id, headerTax.Copy());
                }

                if (billAddition.SBA_Amount_Standard >= 0 && !positiveAdditionsTaxes.ContainsKey(billAddition.BAT_TAX_Id))
                {
                    headerTax = _supplierBillsHeaderTaxFactory.Create(OFF_Id, SBI_Id, billAddition.BAT_TAX_Id);
                    headerTax.Header = this;
                    positiveAdditionsTaxes.Add(billAddition.BAT_TAX_Id, headerTax.Copy());
                }

                // Every addition adds its amount and its stored tax to the group for all
                // additions.
                billAdditionTax.TotalTaxStandard += billAddition.TaxAmountStandard;
                billAdditionTax.TotalStandard += billAddition.SBA_Amount_Standard;
                billAdditionTax.TotalTaxCustomer += billAddition.TaxAmountCustomer;
                billAdditionTax.TotalCustomer += billAddition.SBA_Amount_Customer;
                billAdditionTax.CalculateTotalIncTax();

                // A negative Standard amount sends both the Standard and the Customer figures to
                // the negative group, whatever the sign of the Customer amount.
                if (billAddition.SBA_Amount_Standard < 0)
                {
                    HeaderTax billAdditionNegTax = negativeAdditionTaxes[billAddition.BAT_TAX_Id];
                    billAdditionNegTax.TotalTaxStandard += billAddition.TaxAmountStandard;
                    billAdditionNegTax.TotalStandard += billAddition.SBA_Amount_Standard;
                    billAdditionNegTax.CalculateTotalIncTax();
                    billAdditionNegTax.TotalTaxCustomer += billAddition.TaxAmountCustomer;
                    billAdditionNegTax.TotalCustomer += billAddition.SBA_Amount_Customer;
                    billAdditionNegTax.CalculateTotalIncTax();
                }

                if (billAddition.SBA_Amount_Standard >= 0)
                {
                    HeaderTax billAdditionPosTax = positiveAdditionsTaxes[billAddition.BAT_TAX_Id];
                    billAdditionPosTax.TotalTaxStandard += billAddition.TaxAmountStandard;
                    billAdditionPosTax.TotalStandard += billAddition.SBA_Amount_Standard;
                    billAdditionPosTax.CalculateTotalIncTax();
                    billAdditionPosTax.TotalTaxCustomer += billAddition.TaxAmountCustomer;
                    billAdditionPosTax.TotalCustomer += billAddition.SBA_Amount_Customer;
                    billAdditionPosTax.CalculateTotalIncTax();
                }
            }

            // Publishing replaces the private lists wholesale. The total properties read these
            // lists.
            _shipmentTaxes = shipmentTaxes.Values.ToList();
            _shipmentTaxesExcludingFuelExtra = shipmentTaxesExcludingFuelExtra.Values.ToList();
            _grossTaxes = grossTaxes.Values.ToList();
            _grossTaxesExcludingFuelExtra = grossTaxesExcludingFuelExtra.Values.ToList();
            _commissionTaxes = commissionTaxes.Values.ToList();
            _commissionTaxesExcludingFuelExtra = commissionTaxesExcludingFuelExtra.Values.ToList();
            _fuelExtraTaxes = fuelExtraTaxes.Values.ToList();
            _fuelExtras = fuelExtras.Values.ToList();
            _currencyExtraTaxes = currencyExtraTaxes.Values.ToList();
            _currencyExtras = currencyExtras.Values.ToList();
            _additionTaxes = additionTaxes.Values.ToList();
            _negativeAdditionTaxes = negativeAdditionTaxes.Values.ToList();
            _positiveAdditionTaxes = positiveAdditionsTaxes.Values.ToList();
        }

        /// <summary>
        /// Returns false for fuel extra price types when the office's bill prices leave out fuel
        /// extra, and for currency extra types when they leave out currency extra; every other case
        /// returns true. For example, a RegularFuelExtra price with fuel extra left out gives
        /// false, even if currency extra is included.
        /// </summary>
        internal bool CheckFuelExtraPriceIncluded(PriceObject pobj)
        {
            if (!OFF_SupplierBillPricesIncludeFuelExtra)
            {
                if (pobj.PRI_PPT_Id == PPT_PricePriceType.FuelExtra || pobj.PRI_PPT_Id == PPT_PricePriceType.RegularFuelExtra)
                    return false;
            }

            if (!OFF_SupplierBillPricesIncludeCurrencyExtra)
            {
                if (pobj.PRI_PPT_Id == PPT_PricePriceType.CurrencyExtra ||
                    pobj.PRI_PPT_Id == PPT_PricePriceType.RegularCurrencyExtra)
                    return false;
            }

            return true;
        }
        
        #region Supporting classes
        /// <summary>
        /// Lets reports test an id with indexer syntax. IsResourcePriceAccess[3], for example, is
        /// true only when CompareValue is 3.
        /// </summary>
        public class ComparisonContainer
        {
            public int CompareValue;

            /// <summary>
            /// The parameterless constructor sets the compare value to zero.
            /// </summary>
            public ComparisonContainer() { CompareValue = 0; }
            public ComparisonContainer(int _compareValue) { CompareValue = _compareValue; }
            
            public bool this[int id]
            {
                // Convert.ToBoolean returns a bool argument unchanged.
                get { return Convert.ToBoolean(id == CompareValue); }
            }
        }
        #endregion
    }
}
