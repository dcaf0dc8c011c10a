/*
 * Declares the statistics export contract: one DataSet query for model generation and a family of
 * date-range queries that each return a ResultContainer. The ranged queries differ by which date
 * the range applies to. A caller picks the record kinds it wants through one bool per kind, passed
 * positionally after dateFrom and dateTo. Five of the ranged methods share one identical 27-flag
 * parameter list, so a call built for one can be moved to another by changing only the method
 * name. The obsolete working-session variant breaks that pattern.
 */
using Cyritia.Main.Model.StatisticsApi;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Statistics
{
    /// <summary>
    /// Extends ISoaService, so implementers must also provide that base interface's members.
    /// </summary>
    public interface IApi : ISoaService
    {
        /// <summary>
        /// Takes no arguments and returns a plain DataSet, unlike the ranged queries below, which
        /// return a ResultContainer.
        /// </summary>
        DataSet QueryForModelGeneration();
        /// <summary>
        /// With 27 bool flags in a fixed order, a positional call such as QueryByOrderDate(from,
        /// to, true, false, ...) is easy to shift by one; named arguments keep each flag tied to
        /// its record kind.
        /// </summary>
        ResultContainer QueryByOrderDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs);
        ResultContainer QueryByInvoiceDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs);
        ResultContainer QueryByBillDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs);
        ResultContainer QueryByScanDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs);

        /// <summary>
        /// Marked Obsolete without a message, so calls compile with a warning. Its 24 flags differ
        /// from the other queries: it adds includeWorkingSessions and drops includeProducts,
        /// includeSupplierBills, includeSubcontractors and includeSalesLedgerTransactionItems. It
        /// also moves includePriceRows, includeInvoiceHeaders and includeInvoiceRows to the end.
        /// For example, the sixth flag is includeInvoiceHeaders in QueryByOrderDate but
        /// includeDirectExpenses here, so argument lists cannot be copied between them.
        /// </summary>
        [Obsolete]
        ResultContainer QueryByWorkingSessionDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeShipments, bool includeSuppliers, bool includeVehicles, bool includeWorkingSessions, bool includeDeliveryLogs, bool includePriceRows, bool includeInvoiceHeaders, bool includeInvoiceRows);
        /// <summary>
        /// Same parameter list as QueryByOrderDate, matched flag for flag.
        /// </summary>
        ResultContainer QueryByChangedDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs);
    }
}
