/*
 * Forwards statistics queries to a remote service through the injected ICallerBase. Each method
 * packs its arguments into a parameter object of its own type and hands that object, with a fixed
 * route string, to RestCall. It returns whatever RestCall produces, typed as DataSet or
 * ResultContainer. No argument is checked, transformed or cached here and nothing is caught, so
 * errors from RestCall reach the caller unchanged. The caller instance is the only state, so
 * methods can be called in any order. Five date-keyed queries share one signature; the
 * working-session query takes a different set of include flags.
 */
using Cyritia.Main.ServerProxy.Statistics;
using System;
using Cyritia.Main.Model.StatisticsApi;
using Cyritia.Main.Server.Interfaces.Statistics;
using System.Data;

namespace Cyritia.Main.ServerProxy.Statistics
{
    /// <summary>
    /// Implements IApi with no logic of its own. Adding an argument to a method means changing the
    /// interface and adding a same-named property to the matching parameter class, because each
    /// object initializer copies arguments by name.
    /// </summary>
    public class Api : IApi
    {
        /// <summary>
        /// Set once in the constructor and never reassigned; every method goes through this same
        /// caller object.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// Performs no null check: a null callerBase is stored as is and only fails with a
        /// NullReferenceException when a method first calls RestCall.
        /// </summary>
        public Api(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

#region methods
			/// <summary>
			/// Takes no input. Its parameter object is built with an empty initializer, so every
			/// property of ApiQueryForModelGenerationParameter keeps its default value. Unlike the
			/// date-range queries below, the result is requested as a DataSet rather than a
			/// ResultContainer.
			/// </summary>
			public DataSet QueryForModelGeneration()
			{
				// The route is a string literal, so renaming this method does not change the
				// endpoint it calls; the same holds for every method in this class.
				return _callerBase.RestCall<DataSet>("/StatisticsApi/QueryForModelGeneration/", new Cyritia.Main.Api.Model.Parameters.Statistics.ApiQueryForModelGenerationParameter(){});
			}
			/// <summary>
			/// The date range is not validated: dateFrom later than dateTo, or default DateTime
			/// values, go out unchanged. All include flags are bool in one long positional list, so
			/// swapping two of them at a call site still compiles. Named arguments avoid that
			/// mix-up.
			/// </summary>
			public ResultContainer QueryByOrderDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs)
			{
				// Example: QueryByOrderDate(from, to, includeDeliveries: true, and all other flags
				// false) builds an ApiQueryByOrderDateParameter with includeDeliveries true and
				// the rest false. That object is passed with from and to unchanged to RestCall
				// under /StatisticsApi/QueryByOrderDate/.
				return _callerBase.RestCall<ResultContainer>("/StatisticsApi/QueryByOrderDate/", new Cyritia.Main.Api.Model.Parameters.Statistics.ApiQueryByOrderDateParameter(){dateFrom = dateFrom, dateTo = dateTo, includeDeliveries = includeDeliveries, includeScans = includeScans, includeAddresses = includeAddresses, includeCustomers = includeCustomers, includeDamages = includeDamages, includeInvoiceHeaders = includeInvoiceHeaders, includeInvoiceRows = includeInvoiceRows, includeDirectExpenses = includeDirectExpenses, includeDeliveryCorrections = includeDeliveryCorrections, includeLooseItemBalances = includeLooseItemBalances, includeDeliveryProducts = includeDeliveryProducts, includeEmployees = includeEmployees, includePackages = includePackages, includeAddServices = includeAddServices, includePriceItems = includePriceItems, includePods = includePods, includePriceRows = includePriceRows, includeProducts = includeProducts, includePackageWeightCorrections = includePackageWeightCorrections, includeResourceCreditingUnits = includeResourceCreditingUnits, includeSupplierBills = includeSupplierBills, includeSubcontractors = includeSubcontractors, includeShipments = includeShipments, includeSalesLedgerTransactionItems = includeSalesLedgerTransactionItems, includeSuppliers = includeSuppliers, includeVehicles = includeVehicles, includeDeliveryLogs = includeDeliveryLogs});
			}
			/// <summary>
			/// Has the same signature as QueryByOrderDate; only the route and the parameter type,
			/// ApiQueryByInvoiceDateParameter, differ. Nothing links the five date queries, so a
			/// flag added to one is not added to the others.
			/// </summary>
			public ResultContainer QueryByInvoiceDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs)
			{
				// Property order in the initializer does not matter to C#. A flag left out of the
				// initializer would silently keep the property's default instead of the caller's
				// value.
				return _callerBase.RestCall<ResultContainer>("/StatisticsApi/QueryByInvoiceDate/", new Cyritia.Main.Api.Model.Parameters.Statistics.ApiQueryByInvoiceDateParameter(){dateFrom = dateFrom, dateTo = dateTo, includeDeliveries = includeDeliveries, includeScans = includeScans, includeAddresses = includeAddresses, includeCustomers = includeCustomers, includeDamages = includeDamages, includeInvoiceHeaders = includeInvoiceHeaders, includeInvoiceRows = includeInvoiceRows, includeDirectExpenses = includeDirectExpenses, includeDeliveryCorrections = includeDeliveryCorrections, includeLooseItemBalances = includeLooseItemBalances, includeDeliveryProducts = includeDeliveryProducts, includeEmployees = includeEmployees, includePackages = includePackages, includeAddServices = includeAddServices, includePriceItems = includePriceItems, includePods = includePods, includePriceRows = includePriceRows, includeProducts = includeProducts, includePackageWeightCorrections = includePackageWeightCorrections, includeResourceCreditingUnits = includeResourceCreditingUnits, includeSupplierBills = includeSupplierBills, includeSubcontractors = includeSubcontractors, includeShipments = includeShipments, includeSalesLedgerTransactionItems = includeSalesLedgerTransactionItems, includeSuppliers = includeSuppliers, includeVehicles = includeVehicles, includeDeliveryLogs = includeDeliveryLogs});
			}
			/// <summary>
			/// Bill-date variant of the same query. It returns the ResultContainer from RestCall
			/// with no post-processing and no null check on the result.
			/// </summary>
			public ResultContainer QueryByBillDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs)
			{
				return _callerBase.RestCall<ResultContainer>("/StatisticsApi/QueryByBillDate/", new Cyritia.Main.Api.Model.Parameters.Statistics.ApiQueryByBillDateParameter(){dateFrom = dateFrom, dateTo = dateTo, includeDeliveries = includeDeliveries, includeScans = includeScans, includeAddresses = includeAddresses, includeCustomers = includeCustomers, includeDamages = includeDamages, includeInvoiceHeaders = includeInvoiceHeaders, includeInvoiceRows = includeInvoiceRows, includeDirectExpenses = includeDirectExpenses, includeDeliveryCorrections = includeDeliveryCorrections, includeLooseItemBalances = includeLooseItemBalances, includeDeliveryProducts = includeDeliveryProducts, includeEmployees = includeEmployees, includePackages = includePackages, includeAddServices = includeAddServices, includePriceItems = includePriceItems, includePods = includePods, includePriceRows = includePriceRows, includeProducts = includeProducts, includePackageWeightCorrections = includePackageWeightCorrections, includeResourceCreditingUnits = includeResourceCreditingUnits, includeSupplierBills = includeSupplierBills, includeSubcontractors = includeSubcontractors, includeShipments = includeShipments, includeSalesLedgerTransactionItems = includeSalesLedgerTransactionItems, includeSuppliers = includeSuppliers, includeVehicles = includeVehicles, includeDeliveryLogs = includeDeliveryLogs});
			}
			/// <summary>
			/// Scan-date variant. dateFrom and dateTo keep their DateTimeKind, because no
			/// conversion to UTC or local time happens in this method.
			/// </summary>
			public ResultContainer QueryByScanDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs)
			{
				return _callerBase.RestCall<ResultContainer>("/StatisticsApi/QueryByScanDate/", new Cyritia.Main.Api.Model.Parameters.Statistics.ApiQueryByScanDateParameter(){dateFrom = dateFrom, dateTo = dateTo, includeDeliveries = includeDeliveries, includeScans = includeScans, includeAddresses = includeAddresses, includeCustomers = includeCustomers, includeDamages = includeDamages, includeInvoiceHeaders = includeInvoiceHeaders, includeInvoiceRows = includeInvoiceRows, includeDirectExpenses = includeDirectExpenses, includeDeliveryCorrections = includeDeliveryCorrections, includeLooseItemBalances = includeLooseItemBalances, includeDeliveryProducts = includeDeliveryProducts, includeEmployees = includeEmployees, includePackages = includePackages, includeAddServices = includeAddServices, includePriceItems = includePriceItems, includePods = includePods, includePriceRows = includePriceRows, includeProducts = includeProducts, includePackageWeightCorrections = includePackageWeightCorrections, includeResourceCreditingUnits = includeResourceCreditingUnits, includeSupplierBills = includeSupplierBills, includeSubcontractors = includeSubcontractors, includeShipments = includeShipments, includeSalesLedgerTransactionItems = includeSalesLedgerTransactionItems, includeSuppliers = includeSuppliers, includeVehicles = includeVehicles, includeDeliveryLogs = includeDeliveryLogs});
			}
			/// <summary>
			/// Takes a different flag set from the five other date queries. It adds
			/// includeWorkingSessions and has no includeProducts, includeSupplierBills,
			/// includeSubcontractors or includeSalesLedgerTransactionItems. It also moves
			/// includePriceRows, includeInvoiceHeaders and includeInvoiceRows to the end. A
			/// positional argument list written for another date query therefore cannot be reused
			/// here.
			/// </summary>
			public ResultContainer QueryByWorkingSessionDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeShipments, bool includeSuppliers, bool includeVehicles, bool includeWorkingSessions, bool includeDeliveryLogs, bool includePriceRows, bool includeInvoiceHeaders, bool includeInvoiceRows)
			{
				// Each flag is mapped by name into ApiQueryByWorkingSessionDateParameter, so the
				// changed order in the signature does not change which property receives which
				// value.
				return _callerBase.RestCall<ResultContainer>("/StatisticsApi/QueryByWorkingSessionDate/", new Cyritia.Main.Api.Model.Parameters.Statistics.ApiQueryByWorkingSessionDateParameter(){dateFrom = dateFrom, dateTo = dateTo, includeDeliveries = includeDeliveries, includeScans = includeScans, includeAddresses = includeAddresses, includeCustomers = includeCustomers, includeDamages = includeDamages, includeDirectExpenses = includeDirectExpenses, includeDeliveryCorrections = includeDeliveryCorrections, includeLooseItemBalances = includeLooseItemBalances, includeDeliveryProducts = includeDeliveryProducts, includeEmployees = includeEmployees, includePackages = includePackages, includeAddServices = includeAddServices, includePriceItems = includePriceItems, includePods = includePods, includePackageWeightCorrections = includePackageWeightCorrections, includeResourceCreditingUnits = includeResourceCreditingUnits, includeShipments = includeShipments, includeSuppliers = includeSuppliers, includeVehicles = includeVehicles, includeWorkingSessions = includeWorkingSessions, includeDeliveryLogs = includeDeliveryLogs, includePriceRows = includePriceRows, includeInvoiceHeaders = includeInvoiceHeaders, includeInvoiceRows = includeInvoiceRows});
			}
			/// <summary>
			/// Changed-date variant with the same flags as the order-date query. Switching a call
			/// between these two only changes the route and parameter type, not the arguments at
			/// the call site.
			/// </summary>
			public ResultContainer QueryByChangedDate(DateTime dateFrom, DateTime dateTo, bool includeDeliveries, bool includeScans, bool includeAddresses, bool includeCustomers, bool includeDamages, bool includeInvoiceHeaders, bool includeInvoiceRows, bool includeDirectExpenses, bool includeDeliveryCorrections, bool includeLooseItemBalances, bool includeDeliveryProducts, bool includeEmployees, bool includePackages, bool includeAddServices, bool includePriceItems, bool includePods, bool includePriceRows, bool includeProducts, bool includePackageWeightCorrections, bool includeResourceCreditingUnits, bool includeSupplierBills, bool includeSubcontractors, bool includeShipments, bool includeSalesLedgerTransactionItems, bool includeSuppliers, bool includeVehicles, bool includeDeliveryLogs)
			{
				// Example: QueryByChangedDate(d1, d2, with every flag false except
				// includeDeliveryLogs: true) sends only includeDeliveryLogs as true. What the
				// returned ResultContainer then holds is decided by RestCall and the remote side,
				// not here.
				return _callerBase.RestCall<ResultContainer>("/StatisticsApi/QueryByChangedDate/", new Cyritia.Main.Api.Model.Parameters.Statistics.ApiQueryByChangedDateParameter(){dateFrom = dateFrom, dateTo = dateTo, includeDeliveries = includeDeliveries, includeScans = includeScans, includeAddresses = includeAddresses, includeCustomers = includeCustomers, includeDamages = includeDamages, includeInvoiceHeaders = includeInvoiceHeaders, includeInvoiceRows = includeInvoiceRows, includeDirectExpenses = includeDirectExpenses, includeDeliveryCorrections = includeDeliveryCorrections, includeLooseItemBalances = includeLooseItemBalances, includeDeliveryProducts = includeDeliveryProducts, includeEmployees = includeEmployees, includePackages = includePackages, includeAddServices = includeAddServices, includePriceItems = includePriceItems, includePods = includePods, includePriceRows = includePriceRows, includeProducts = includeProducts, includePackageWeightCorrections = includePackageWeightCorrections, includeResourceCreditingUnits = includeResourceCreditingUnits, includeSupplierBills = includeSupplierBills, includeSubcontractors = includeSubcontractors, includeShipments = includeShipments, includeSalesLedgerTransactionItems = includeSalesLedgerTransactionItems, includeSuppliers = includeSuppliers, includeVehicles = includeVehicles, includeDeliveryLogs = includeDeliveryLogs});
			}
#endregion

    }
}
