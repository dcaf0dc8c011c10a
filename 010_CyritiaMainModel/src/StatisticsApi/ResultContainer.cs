/*
 * Bundles one list per statistics model type into a single object, so one result can carry several
 * kinds of rows together, for example ResourceCreditingUnits alongside Shipments and
 * SupplierBills. There is no constructor and no logic. Every list stays null until something
 * assigns it, so a consumer has to tell a list that was never set apart from an empty one.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class ResultContainer
    {
        public List<Address> Addresses { get; set; }
        public List<AddService> AddServices { get; set; }
        public List<Customer> Customers { get; set; }
        public List<Damage> Damages { get; set; }
        public List<Delivery> Deliveries { get; set; }
        public List<DirectExpense> DirectExpenses { get; set; }
        public List<DeliveryCorrection> DeliveryCorrections { get; set; }
        public List<DeliveryProduct> DeliveryProducts { get; set; }
        public List<Employee> Employees { get; set; }
        public List<InvoiceHeader> InvoiceHeaders { get; set; }
        public List<InvoiceRow> InvoiceRows { get; set; }
        public List<LooseItemBalance> LooseItemBalances { get; set; }
        public List<Package> Packages { get; set; }
        public List<PackageWeightCorrection> PackageWeightCorrections { get; set; }
        public List<PriceItem> PriceItems { get; set; }
        /// <summary>
        /// This property is named PricesRows even though its element type is PriceRow. Any code
        /// that refers to it by name must use PricesRows.
        /// </summary>
        public List<PriceRow> PricesRows { get; set; }
        public List<Pod> Pods { get; set; }
        public List<ResourceCreditingUnit> ResourceCreditingUnits { get; set; }
        public List<SalesLedgerTransactionItem> SalesLedgerTransactionItems { get; set; }
        public List<Scan> Scans { get; set; }
        public List<Shipment> Shipments { get; set; }
        public List<Subcontractor> Subcontractors { get; set; }
        public List<SupplierBill> SupplierBills { get; set; }
        public List<Supplier> Suppliers { get; set; }
        public List<Vehicle> Vehicles { get; set; }
        public List<WorkingSession> WorkingSessions { get; set; }
        public List<DeliveryLog> DeliveryLogs { get; set; }
        public List<DeliveryOption> DeliveryOptions { get; set; }

    }
}
