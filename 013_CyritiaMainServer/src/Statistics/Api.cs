/*
 * Runs read-only statistics queries against stored procedures and turns their results into typed
 * model lists. Each QueryBy method passes a date range and a set of include flags to a procedure,
 * then hands the returned DataSet to Map. Map reads the Identifier of each non-empty table, has
 * CreateListInResultContainer create the matching list on a ResultContainer, and builds one model
 * object per row. QueryForModelGeneration skips Map and returns a raw DataSet: the order-date
 * result for today, with the working-session table appended under the name "wse". The only shared
 * state is the injected database access object.
 */
using System;
using System.Linq;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.StatisticsApi;
using InvoiceHeader = Cyritia.Main.Model.StatisticsApi.InvoiceHeader;
using Subcontractor = Cyritia.Main.Model.StatisticsApi.Subcontractor;
using Supplier = Cyritia.Main.Model.StatisticsApi.Supplier;
using SupplierBill = Cyritia.Main.Model.StatisticsApi.SupplierBill;
using Vehicle = Cyritia.Main.Model.StatisticsApi.Vehicle;
using WorkingSession = Cyritia.Main.Model.StatisticsApi.WorkingSession;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.AdjustedTime;

using NodaTime;
using Microsoft.Extensions.DependencyInjection;
using NodaTime.Serialization.JsonNet;
using Cyritia.Main.Server.Interfaces.Statistics;
using Newtonsoft.Json;


namespace Cyritia.Main.Server.Statistics
{
    /// <summary>
    /// Implements IApi on top of one IDatabaseAccess. The only field is set in the constructor, so
    /// the methods can be called in any order and share nothing between calls.
    /// </summary>
    public class Api : IApi, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Every query goes through this object. It is assigned once and never replaced.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        /// <summary>
        /// Stores the given access object as it is. Any use of it happens later, on the first query
        /// call.
        /// </summary>
        public Api(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Requests every entity kind with today as both DateFrom and DateTo, then returns the
        /// DataSet with its tables as the procedures shaped them, because it never passes through
        /// Map. Unlike the QueryBy methods, it calls ExecuteDataSet without ExecuteSettings.
        /// </summary>
        [MethodAccess(AOB_AccessObject.STATISTICSAPI, ACL_AccessLevel.Read)]
        public DataSet QueryForModelGeneration()
        {
            // The parameter array alternates names and values. Each name string must sit directly
            // before its value, or every later pair is misaligned. This call passes no
            // IncludeWorkingSessions flag, so working sessions are fetched by the second call
            // below.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_stat_api_query_by_orderdate", new object[]
            {
                "DateFrom", Time.Today,
                "DateTo", Time.Today,

                "IncludeDeliveries",                    true,
                "IncludeScans",                         true,
                "IncludeAddresses",                     true,
                "IncludeCustomers",                     true,
                "IncludeDamages",                       true,
                "IncludeInvoiceHeaders",                true,
                "IncludeInvoiceRows",                   true,
                "IncludeDirectExpenses",                true,
                "IncludeDeliveryCorrections",           true,
                "IncludeLooseItemBalances",             true,
                "IncludeDeliveryProducts",              true,
                "IncludeEmployees",                     true,
                "IncludePackages",                      true,
                "IncludeAddServices",                   true,
                "IncludePriceItems",                    true,
                "IncludePods",                          true,
                "IncludePriceRows",                     true,
                "IncludeProducts",                      true,
                "IncludePackageWeightCorrections",      true,
                "IncludeResourceCreditingUnits",        true,
                "IncludeSupplierBills",                 true,
                "IncludeSubcontractors",                true,
                "IncludeShipments",                     true,
                "IncludeSalesLedgerTransactionItems",   true,
                "IncludeSuppliers",                     true,
                "IncludeVehicles",                      true,
                "IncludeDeliveryLogs",                  true,
            });


            // Only IncludeWorkingSessions and the two dates are passed here. Any other flag takes
            // whatever the procedure does when it is not given.
            DataSet wsDataSet = _databaseAccess.ExecuteDataSet("k2_stat_api_query_by_workingsessiondate", new object[]
                {
                    "DateFrom", Time.Today,
                    "DateTo", Time.Today,

                    "IncludeWorkingSessions",               true
                });

            // Copy is needed because a DataTable can belong to only one DataSet, and adding
            // wsDataSet's own table to ds would throw. Only the first table of the result is
            // taken. If the procedure returns no tables, Tables[0] throws.
            DataTable wsTable = wsDataSet.Tables[0].Copy();
            // Gives the copy a fixed name. Tables.Add rejects a table whose name already exists in
            // ds, and a fixed name also lets callers look this table up by name.
            wsTable.TableName = "wse";
            ds.Tables.Add(wsTable);

            return ds;
        }


        /// <summary>
        /// Passes the date range and all 27 flags straight through to
        /// k2_stat_api_query_by_orderdate and maps the result. A flag set to false should keep that
        /// kind's table out of the result. Map creates a list only for kinds whose tables come back
        /// with rows, so any other list is never assigned by Map.
        /// </summary>
        [MethodAccess(AOB_AccessObject.STATISTICSAPI, ACL_AccessLevel.Read)]
        public ResultContainer QueryByOrderDate(
              DateTime dateFrom
            , DateTime dateTo

            , bool includeDeliveries
            , bool includeScans
            , bool includeAddresses
            , bool includeCustomers
            , bool includeDamages
            , bool includeInvoiceHeaders
            , bool includeInvoiceRows
            , bool includeDirectExpenses
            , bool includeDeliveryCorrections
            , bool includeLooseItemBalances
            , bool includeDeliveryProducts
            , bool includeEmployees
            , bool includePackages
            , bool includeAddServices
            , bool includePriceItems
            , bool includePods
            , bool includePriceRows
            , bool includeProducts
            , bool includePackageWeightCorrections
            , bool includeResourceCreditingUnits
            , bool includeSupplierBills
            , bool includeSubcontractors
            , bool includeShipments
            , bool includeSalesLedgerTransactionItems
            , bool includeSuppliers
			, bool includeVehicles
			, bool includeDeliveryLogs
            )
        {
            // ExecuteSettings with ReadOnly set is used by all six QueryBy methods. The name/value
            // pairs follow the same order as the method's parameters. A new flag needs a new
            // parameter and a new adjacent name/value pair here.
            DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings()
                                                            {
                                                                ReadOnly = true
                                                            }
                , "k2_stat_api_query_by_orderdate", new object[]
                {
                    "DateFrom", dateFrom,
                    "DateTo", dateTo,

                    "IncludeDeliveries",                    includeDeliveries,
                    "IncludeScans",                         includeScans,
                    "IncludeAddresses",                     includeAddresses,
                    "IncludeCustomers",                     includeCustomers,
                    "IncludeDamages",                       includeDamages,
                    "IncludeInvoiceHeaders",                includeInvoiceHeaders,
                    "IncludeInvoiceRows",                   includeInvoiceRows,
                    "IncludeDirectExpenses",                includeDirectExpenses,
                    "IncludeDeliveryCorrections",           includeDeliveryCorrections,
                    "IncludeLooseItemBalances",             includeLooseItemBalances,
                    "IncludeDeliveryProducts",              includeDeliveryProducts,
                    "IncludeEmployees",                     includeEmployees,
                    "IncludePackages",                      includePackages,
                    "IncludeAddServices",                   includeAddServices,
                    "IncludePriceItems",                    includePriceItems,
                    "IncludePods",                          includePods,
                    "IncludePriceRows",                     includePriceRows,
                    "IncludeProducts",                      includeProducts,
                    "IncludePackageWeightCorrections",      includePackageWeightCorrections,
                    "IncludeResourceCreditingUnits",        includeResourceCreditingUnits,
                    "IncludeSupplierBills",                 includeSupplierBills,
                    "IncludeSubcontractors",                includeSubcontractors,
                    "IncludeShipments",                     includeShipments,
                    "IncludeSalesLedgerTransactionItems",   includeSalesLedgerTransactionItems,
                    "IncludeSuppliers",                     includeSuppliers,
                    "IncludeVehicles",                      includeVehicles,
                    "IncludeDeliveryLogs",                  includeDeliveryLogs,
                });

            // The caller label is used only in Map's exception messages, so a failure can be
            // traced to the procedure that produced the bad table.
            return Map(ds, "QueryByOrderDate");
        }



        /// <summary>
        /// Same 27 flags and the same flow as QueryByOrderDate. The only differences are the
        /// procedure, k2_stat_api_query_by_invoicedate, and the caller label.
        /// </summary>
        [MethodAccess(AOB_AccessObject.STATISTICSAPI, ACL_AccessLevel.Read)]
        public ResultContainer QueryByInvoiceDate(
              DateTime dateFrom
            , DateTime dateTo

            , bool includeDeliveries
            , bool includeScans
            , bool includeAddresses
            , bool includeCustomers
            , bool includeDamages
            , bool includeInvoiceHeaders
            , bool includeInvoiceRows
            , bool includeDirectExpenses
            , bool includeDeliveryCorrections
            , bool includeLooseItemBalances
            , bool includeDeliveryProducts
            , bool includeEmployees
            , bool includePackages
            , bool includeAddServices
            , bool includePriceItems
            , bool includePods
            , bool includePriceRows
            , bool includeProducts
            , bool includePackageWeightCorrections
            , bool includeResourceCreditingUnits
            , bool includeSupplierBills
            , bool includeSubcontractors
            , bool includeShipments
            , bool includeSalesLedgerTransactionItems
            , bool includeSuppliers
			, bool includeVehicles
			, bool includeDeliveryLogs

            )
        {
            // The pair list must stay in step with the parameters above. A name paired with the
            // wrong argument would send that flag's value under another entity's name.
            DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings()
                                                            {
                                                                ReadOnly = true
                                                            }
                , "k2_stat_api_query_by_invoicedate", new object[]
                {
                    "DateFrom", dateFrom,
                    "DateTo", dateTo,

                    "IncludeDeliveries",                    includeDeliveries,
                    "IncludeScans",                         includeScans,
                    "IncludeAddresses",                     includeAddresses,
                    "IncludeCustomers",                     includeCustomers,
                    "IncludeDamages",                       includeDamages,
                    "IncludeInvoiceHeaders",                includeInvoiceHeaders,
                    "IncludeInvoiceRows",                   includeInvoiceRows,
                    "IncludeDirectExpenses",                includeDirectExpenses,
                    "IncludeDeliveryCorrections",           includeDeliveryCorrections,
                    "IncludeLooseItemBalances",             includeLooseItemBalances,
                    "IncludeDeliveryProducts",              includeDeliveryProducts,
                    "IncludeEmployees",                     includeEmployees,
                    "IncludePackages",                      includePackages,
                    "IncludeAddServices",                   includeAddServices,
                    "IncludePriceItems",                    includePriceItems,
                    "IncludePods",                          includePods,
                    "IncludePriceRows",                     includePriceRows,
                    "IncludeProducts",                      includeProducts,
                    "IncludePackageWeightCorrections",      includePackageWeightCorrections,
                    "IncludeResourceCreditingUnits",        includeResourceCreditingUnits,
                    "IncludeSupplierBills",                 includeSupplierBills,
                    "IncludeSubcontractors",                includeSubcontractors,
                    "IncludeShipments",                     includeShipments,
                    "IncludeSalesLedgerTransactionItems",   includeSalesLedgerTransactionItems,
                    "IncludeSuppliers",                     includeSuppliers,
                    "IncludeVehicles",                      includeVehicles,
                    "IncludeDeliveryLogs",                  includeDeliveryLogs,
                });

            // The label matches the method name, not the procedure name.
            return Map(ds, "QueryByInvoiceDate");
        }



        /// <summary>
        /// Same flags and flow as QueryByOrderDate, using k2_stat_api_query_by_billdate.
        /// </summary>
        [MethodAccess(AOB_AccessObject.STATISTICSAPI, ACL_AccessLevel.Read)]
        public ResultContainer QueryByBillDate(
              DateTime dateFrom
            , DateTime dateTo

            , bool includeDeliveries
            , bool includeScans
            , bool includeAddresses
            , bool includeCustomers
            , bool includeDamages
            , bool includeInvoiceHeaders
            , bool includeInvoiceRows
            , bool includeDirectExpenses
            , bool includeDeliveryCorrections
            , bool includeLooseItemBalances
            , bool includeDeliveryProducts
            , bool includeEmployees
            , bool includePackages
            , bool includeAddServices
            , bool includePriceItems
            , bool includePods
            , bool includePriceRows
            , bool includeProducts
            , bool includePackageWeightCorrections
            , bool includeResourceCreditingUnits
            , bool includeSupplierBills
            , bool includeSubcontractors
            , bool includeShipments
            , bool includeSalesLedgerTransactionItems
            , bool includeSuppliers
			, bool includeVehicles
			, bool includeDeliveryLogs

            )
        {
            // Same name/value layout as the other QueryBy calls. Only the procedure name differs.
            DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings()
                                                            {
                                                                ReadOnly = true
                                                            }
                , "k2_stat_api_query_by_billdate", new object[]
                {
                    "DateFrom", dateFrom,
                    "DateTo", dateTo,

                    "IncludeDeliveries",                    includeDeliveries,
                    "IncludeScans",                         includeScans,
                    "IncludeAddresses",                     includeAddresses,
                    "IncludeCustomers",                     includeCustomers,
                    "IncludeDamages",                       includeDamages,
                    "IncludeInvoiceHeaders",                includeInvoiceHeaders,
                    "IncludeInvoiceRows",                   includeInvoiceRows,
                    "IncludeDirectExpenses",                includeDirectExpenses,
                    "IncludeDeliveryCorrections",           includeDeliveryCorrections,
                    "IncludeLooseItemBalances",             includeLooseItemBalances,
                    "IncludeDeliveryProducts",              includeDeliveryProducts,
                    "IncludeEmployees",                     includeEmployees,
                    "IncludePackages",                      includePackages,
                    "IncludeAddServices",                   includeAddServices,
                    "IncludePriceItems",                    includePriceItems,
                    "IncludePods",                          includePods,
                    "IncludePriceRows",                     includePriceRows,
                    "IncludeProducts",                      includeProducts,
                    "IncludePackageWeightCorrections",      includePackageWeightCorrections,
                    "IncludeResourceCreditingUnits",        includeResourceCreditingUnits,
                    "IncludeSupplierBills",                 includeSupplierBills,
                    "IncludeSubcontractors",                includeSubcontractors,
                    "IncludeShipments",                     includeShipments,
                    "IncludeSalesLedgerTransactionItems",   includeSalesLedgerTransactionItems,
                    "IncludeSuppliers",                     includeSuppliers,
                    "IncludeVehicles",                      includeVehicles,
                    "IncludeDeliveryLogs",                  includeDeliveryLogs,
                });

            // The label appears in Map's "Unknown identifier" and "missing IdentifierColumn"
            // messages.
            return Map(ds, "QueryByBillDate");
        }



        /// <summary>
        /// Same flags and flow as QueryByOrderDate, using k2_stat_api_query_by_scandate.
        /// </summary>
        [MethodAccess(AOB_AccessObject.STATISTICSAPI, ACL_AccessLevel.Read)]
        public ResultContainer QueryByScanDate(
              DateTime dateFrom
            , DateTime dateTo

            , bool includeDeliveries
            , bool includeScans
            , bool includeAddresses
            , bool includeCustomers
            , bool includeDamages
            , bool includeInvoiceHeaders
            , bool includeInvoiceRows
            , bool includeDirectExpenses
            , bool includeDeliveryCorrections
            , bool includeLooseItemBalances
            , bool includeDeliveryProducts
            , bool includeEmployees
            , bool includePackages
            , bool includeAddServices
            , bool includePriceItems
            , bool includePods
            , bool includePriceRows
            , bool includeProducts
            , bool includePackageWeightCorrections
            , bool includeResourceCreditingUnits
            , bool includeSupplierBills
            , bool includeSubcontractors
            , bool includeShipments
            , bool includeSalesLedgerTransactionItems
            , bool includeSuppliers
			, bool includeVehicles
			, bool includeDeliveryLogs

            )
        {
            // Read-only call with the shared flag layout, against the scan-date procedure.
            DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings()
                                                            {
                                                                ReadOnly = true
                                                            }
                , "k2_stat_api_query_by_scandate", new object[]
                {
                    "DateFrom", dateFrom,
                    "DateTo", dateTo,

                    "IncludeDeliveries",                    includeDeliveries,
                    "IncludeScans",                         includeScans,
                    "IncludeAddresses",                     includeAddresses,
                    "IncludeCustomers",                     includeCustomers,
                    "IncludeDamages",                       includeDamages,
                    "IncludeInvoiceHeaders",                includeInvoiceHeaders,
                    "IncludeInvoiceRows",                   includeInvoiceRows,
                    "IncludeDirectExpenses",                includeDirectExpenses,
                    "IncludeDeliveryCorrections",           includeDeliveryCorrections,
                    "IncludeLooseItemBalances",             includeLooseItemBalances,
                    "IncludeDeliveryProducts",              includeDeliveryProducts,
                    "IncludeEmployees",                     includeEmployees,
                    "IncludePackages",                      includePackages,
                    "IncludeAddServices",                   includeAddServices,
                    "IncludePriceItems",                    includePriceItems,
                    "IncludePods",                          includePods,
                    "IncludePriceRows",                     includePriceRows,
                    "IncludeProducts",                      includeProducts,
                    "IncludePackageWeightCorrections",      includePackageWeightCorrections,
                    "IncludeResourceCreditingUnits",        includeResourceCreditingUnits,
                    "IncludeSupplierBills",                 includeSupplierBills,
                    "IncludeSubcontractors",                includeSubcontractors,
                    "IncludeShipments",                     includeShipments,
                    "IncludeSalesLedgerTransactionItems",   includeSalesLedgerTransactionItems,
                    "IncludeSuppliers",                     includeSuppliers,
                    "IncludeVehicles",                      includeVehicles,
                    "IncludeDeliveryLogs",                  includeDeliveryLogs,
                });

            // The label identifies this method in any exception Map throws.
            return Map(ds, "QueryByScanDate");
        }


        /// <summary>
        /// Has its own parameter list: it adds includeWorkingSessions and omits products, supplier
        /// bills, subcontractors and sales ledger transaction items. The flags after
        /// includeSuppliers also come in a different order. Callers passing positional arguments
        /// must follow this signature, not the one shared by the other QueryBy methods.
        /// </summary>
        [MethodAccess(AOB_AccessObject.STATISTICSAPI, ACL_AccessLevel.Read)]
        public ResultContainer QueryByWorkingSessionDate(
              DateTime dateFrom
            , DateTime dateTo

            , bool includeDeliveries
            , bool includeScans
            , bool includeAddresses
            , bool includeCustomers
            , bool includeDamages
            , bool includeDirectExpenses
            , bool includeDeliveryCorrections
            , bool includeLooseItemBalances
            , bool includeDeliveryProducts
            , bool includeEmployees
            , bool includePackages
            , bool includeAddServices
            , bool includePriceItems
            , bool includePods

            , bool includePackageWeightCorrections
            , bool includeResourceCreditingUnits
            , bool includeShipments
            , bool includeSuppliers

            , bool includeVehicles
            , bool includeWorkingSessions
            , bool includeDeliveryLogs
            , bool includePriceRows
            , bool includeInvoiceHeaders
            , bool includeInvoiceRows

            )
        {
            // Names passed here follow this method's own parameter order, and the names missing
            // from the other procedures' lists are never sent. The result still goes through the
            // same Map, so any working-session table is turned into WorkingSession objects.
            DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings()
                                                            {
                                                                ReadOnly = true
                                                            }
                , "k2_stat_api_query_by_workingsessiondate", new object[]
                {
                    "DateFrom", dateFrom,
                    "DateTo", dateTo,

                    "IncludeDeliveries",                    includeDeliveries,
                    "IncludeScans",                         includeScans,
                    "IncludeAddresses",                     includeAddresses,
                    "IncludeCustomers",                     includeCustomers,
                    "IncludeDamages",                       includeDamages,
                    "IncludeDirectExpenses",                includeDirectExpenses,
                    "IncludeDeliveryCorrections",           includeDeliveryCorrections,
                    "IncludeLooseItemBalances",             includeLooseItemBalances,
                    "IncludeDeliveryProducts",              includeDeliveryProducts,
                    "IncludeEmployees",                     includeEmployees,
                    "IncludePackages",                      includePackages,
                    "IncludeAddServices",                   includeAddServices,
                    "IncludePriceItems",                    includePriceItems,
                    "IncludePods",                          includePods,

                    "IncludePackageWeightCorrections",      includePackageWeightCorrections,
                    "IncludeResourceCreditingUnits",        includeResourceCreditingUnits,
                    "IncludeShipments",                     includeShipments,
                    "IncludeSuppliers",                     includeSuppliers,

                    "IncludeVehicles",                      includeVehicles,
                    "IncludeWorkingSessions",               includeWorkingSessions,
                    "IncludeDeliveryLogs",                  includeDeliveryLogs,
                    "IncludePriceRows",                     includePriceRows,
                    "IncludeInvoiceHeaders",                includeInvoiceHeaders,
                    "IncludeInvoiceRows",                   includeInvoiceRows,
                });

            // Map accepts a WORKINGSESSION table regardless of which procedure returned it.
            return Map(ds, "QueryByWorkingSessionDate");
        }


        /// <summary>
        /// Same 27 flags as QueryByOrderDate, using k2_stat_api_query_by_changed. The caller label
        /// is "QueryByChangedDate" even though the procedure name ends in "changed".
        /// </summary>
        [MethodAccess(AOB_AccessObject.STATISTICSAPI, ACL_AccessLevel.Read)]
        public ResultContainer QueryByChangedDate(
              DateTime dateFrom
            , DateTime dateTo

            , bool includeDeliveries
            , bool includeScans
            , bool includeAddresses
            , bool includeCustomers
            , bool includeDamages
            , bool includeInvoiceHeaders
            , bool includeInvoiceRows
            , bool includeDirectExpenses
            , bool includeDeliveryCorrections
            , bool includeLooseItemBalances
            , bool includeDeliveryProducts
            , bool includeEmployees
            , bool includePackages
            , bool includeAddServices
            , bool includePriceItems
            , bool includePods
            , bool includePriceRows
            , bool includeProducts
            , bool includePackageWeightCorrections
            , bool includeResourceCreditingUnits
            , bool includeSupplierBills
            , bool includeSubcontractors
            , bool includeShipments
            , bool includeSalesLedgerTransactionItems
            , bool includeSuppliers
            , bool includeVehicles
            , bool includeDeliveryLogs
            )
        {
            // Object initializer without parentheses. It builds the same read-only settings as the
            // other QueryBy methods.
            DataSet ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings
                {
                    ReadOnly = true
                }
                , "k2_stat_api_query_by_changed", new object[]
                {
                    "DateFrom", dateFrom,
                    "DateTo", dateTo,

                    "IncludeDeliveries",                    includeDeliveries,
                    "IncludeScans",                         includeScans,
                    "IncludeAddresses",                     includeAddresses,
                    "IncludeCustomers",                     includeCustomers,
                    "IncludeDamages",                       includeDamages,
                    "IncludeInvoiceHeaders",                includeInvoiceHeaders,
                    "IncludeInvoiceRows",                   includeInvoiceRows,
                    "IncludeDirectExpenses",                includeDirectExpenses,
                    "IncludeDeliveryCorrections",           includeDeliveryCorrections,
                    "IncludeLooseItemBalances",             includeLooseItemBalances,
                    "IncludeDeliveryProducts",              includeDeliveryProducts,
                    "IncludeEmployees",                     includeEmployees,
                    "IncludePackages",                      includePackages,
                    "IncludeAddServices",                   includeAddServices,
                    "IncludePriceItems",                    includePriceItems,
                    "IncludePods",                          includePods,
                    "IncludePriceRows",                     includePriceRows,
                    "IncludeProducts",                      includeProducts,
                    "IncludePackageWeightCorrections",      includePackageWeightCorrections,
                    "IncludeResourceCreditingUnits",        includeResourceCreditingUnits,
                    "IncludeSupplierBills",                 includeSupplierBills,
                    "IncludeSubcontractors",                includeSubcontractors,
                    "IncludeShipments",                     includeShipments,
                    "IncludeSalesLedgerTransactionItems",   includeSalesLedgerTransactionItems,
                    "IncludeSuppliers",                     includeSuppliers,
                    "IncludeVehicles",                      includeVehicles,
                    "IncludeDeliveryLogs",                  includeDeliveryLogs,
                });

            // Exceptions from Map for this call name "QueryByChangedDate".
            return Map(ds, "QueryByChangedDate");
        }


        /// <summary>
        /// Walks the tables in order and fills one list per entity kind. Each table must have an
        /// Identifier column. Only the first row's value, upper-cased, is read, so every row in
        /// that table is built as that kind. Example: a table whose first row holds "Delivery"
        /// becomes "DELIVERY", result.Deliveries gets a fresh list, and each row becomes new
        /// Delivery(row). If two tables carry the same identifier, the later table's fresh list
        /// replaces the earlier one, leaving only the later table's rows.
        /// </summary>
        private static ResultContainer Map(DataSet ds, string caller)
        {
            // Starts empty. Lists for kinds with no non-empty table are never assigned by this
            // method.
            var result = new ResultContainer();

            foreach (DataTable table in ds.Tables)
            {
                // Checked before the row count, so even an empty table without an Identifier
                // column throws. If the table has no columns at all, Columns[0] fails while
                // building the message, before this exception is raised.
                if (table.Columns.Contains("Identifier") == false)
                {
                    // The position in ds.Tables goes into the message, e.g. "Table at index 3 is
                    // missing IdentifierColumn. First column: X. Called from QueryByScanDate".
                    var index = ds.Tables.IndexOf(table);
                    throw new Exception($"Table at index {index} is missing IdentifierColumn. First column: {table.Columns[0].ColumnName}. Called from {caller}");
                }
                else if (table.Rows.Count == 0)
                {
                    // An empty table yields no list at all, not an empty one, because the
                    // identifier is read from a row and there is none.
                    continue;
                }

                // Upper-casing lets mixed-case identifiers match the upper-case case labels in
                // both switches below.
                var identifier = table.Rows[0]["Identifier"].ToString()!.ToUpper();
                // Must run before the row loop, because every Add below relies on this call having
                // created the list. An unknown identifier throws here, before any row is read.
                CreateListInResultContainer(result, identifier, caller);

                // Each row is passed whole to its model's DataRow constructor. How columns become
                // properties is decided by those constructors.
                foreach (DataRow row in table.Rows)
                {
                    // The identifier is fixed for the whole table, so every row in one table takes
                    // the same branch.
                    switch (identifier)
                    {
                        // These labels must match the ones in CreateListInResultContainer. Adding
                        // a kind needs a case in both switches, or the new identifier throws in
                        // the first one.
                        case "ADDRESS":
                            result.Addresses!.Add(new Address(row));
                            break;
                        case "ADDSERVICE":
                            result.AddServices!.Add(new AddService(row));
                            break;
                        case "CUSTOMER":
                            // Written with the namespace, as the aliases at the top do for other
                            // types, so the StatisticsApi model is the one constructed.
                            result.Customers!.Add(new Model.StatisticsApi.Customer(row));
                            break;
                        case "DAMAGE":
                            result.Damages!.Add(new Damage(row));
                            break;
                        case "DELIVERY":
                            result.Deliveries!.Add(new Delivery(row));
                            break;
                        case "DIRECTEXPENSE":
                            result.DirectExpenses!.Add(new DirectExpense(row));
                            break;
                        case "DELIVERYCORRECTION":
                            result.DeliveryCorrections!.Add(new DeliveryCorrection(row));
                            break;
                        case "DELIVERYPRODUCT":
                            result.DeliveryProducts!.Add(new DeliveryProduct(row));
                            break;
                        case "EMPLOYEE":
                            result.Employees!.Add(new Model.StatisticsApi.Employee(row));
                            break;
                        case "INVOICEHEADER":
                            result.InvoiceHeaders!.Add(new InvoiceHeader(row));
                            break;
                        case "INVOICEROW":
                            result.InvoiceRows!.Add(new InvoiceRow(row));
                            break;
                        case "LOOSEITEMBALANCE":
                            result.LooseItemBalances!.Add(new LooseItemBalance(row));
                            break;
                        case "PACKAGE":
                            result.Packages!.Add(new Package(row));
                            break;
                        case "PACKAGEWEIGHTCORRECTION":
                            result.PackageWeightCorrections!.Add(new PackageWeightCorrection(row));
                            break;
                        case "PRICEITEM":
                            result.PriceItems!.Add(new PriceItem(row));
                            break;
                        case "PRICEROW":
                            // PRICEROW rows go into the property spelled PricesRows.
                            result.PricesRows!.Add(new PriceRow(row));
                            break;
                        case "POD":
                            result.Pods!.Add(new Pod(row));
                            break;
                        case "RESOURCECREDITINGUNIT":
                            result.ResourceCreditingUnits!.Add(new ResourceCreditingUnit(row));
                            break;
                        case "SALESLEDGERTRANSACTIONITEM":
                            result.SalesLedgerTransactionItems!.Add(new SalesLedgerTransactionItem(row));
                            break;
                        case "SCAN":
                            result.Scans!.Add(new Scan(row));
                            break;
                        case "SHIPMENT":
                            result.Shipments!.Add(new Shipment(row));
                            break;
                        case "SUBCONTRACTOR":
                            result.Subcontractors!.Add(new Subcontractor(row));
                            break;
                        case "SUPPLIERBILL":
                            result.SupplierBills!.Add(new SupplierBill(row));
                            break;
                        case "SUPPLIER":
                            result.Suppliers!.Add(new Supplier(row));
                            break;
                        case "VEHICLE":
                            result.Vehicles!.Add(new Vehicle(row));
                            break;
                        case "WORKINGSESSION":
                            result.WorkingSessions!.Add(new WorkingSession(row));
                            break;
                        case "DELIVERYLOG":
                            result.DeliveryLogs!.Add(new DeliveryLog(row));
                            break;
                        // No include flag in these methods refers to this kind. A DELIVERYOPTION
                        // table is still mapped whenever a procedure returns one.
                        case "DELIVERYOPTION":
                            result.DeliveryOptions!.Add(new Model.StatisticsApi.DeliveryOption(row));
                            break;
                        default:
                            // Not reached for unknown values in practice, because
                            // CreateListInResultContainer throws the same message first. It
                            // remains as a guard if the two switches fall out of step.
                            throw new Exception("Unknown identifier: " + identifier + ". Called from " + caller);
                    }
                }
            }



            // Holds only the lists created for the kinds found with rows.
            return result;
        }

        /// <summary>
        /// Assigns a new empty list to the property matching the identifier. An existing list is
        /// replaced, not reused. Throws for any identifier not listed, naming the caller.
        /// </summary>
        private static void CreateListInResultContainer(ResultContainer result, string identifier, string caller)
        {
            switch (identifier)
            {
                case "ADDRESS":
                    // The collection expression creates an empty collection of the property's
                    // declared type.
                    result.Addresses = [];
                    break;
                case "ADDSERVICE":
                    result.AddServices = [];
                    break;
                case "CUSTOMER":
                    result.Customers = [];
                    break;
                case "DAMAGE":
                    result.Damages = [];
                    break;
                case "DELIVERY":
                    result.Deliveries = [];
                    break;
                case "DIRECTEXPENSE":
                    result.DirectExpenses = [];
                    break;
                case "DELIVERYCORRECTION":
                    result.DeliveryCorrections = [];
                    break;
                case "DELIVERYPRODUCT":
                    result.DeliveryProducts = [];
                    break;
                case "EMPLOYEE":
                    result.Employees = [];
                    break;
                case "INVOICEHEADER":
                    result.InvoiceHeaders = [];
                    break;
                case "INVOICEROW":
                    result.InvoiceRows = [];
                    break;
                case "LOOSEITEMBALANCE":
                    result.LooseItemBalances = [];
                    break;
                case "PACKAGE":
                    result.Packages = [];
                    break;
                case "PACKAGEWEIGHTCORRECTION":
                    result.PackageWeightCorrections = [];
                    break;
                case "PRICEITEM":
                    result.PriceItems = [];
                    break;
                case "PRICEROW":
                    result.PricesRows = [];
                    break;
                case "POD":
                    result.Pods = [];
                    break;
                case "RESOURCECREDITINGUNIT":
                    result.ResourceCreditingUnits = [];
                    break;
                case "SALESLEDGERTRANSACTIONITEM":
                    result.SalesLedgerTransactionItems = [];
                    break;
                case "SCAN":
                    result.Scans = [];
                    break;
                case "SHIPMENT":
                    result.Shipments = [];
                    break;
                case "SUBCONTRACTOR":
                    result.Subcontractors = [];
                    break;
                case "SUPPLIERBILL":
                    result.SupplierBills = [];
                    break;
                case "SUPPLIER":
                    result.Suppliers = [];
                    break;
                case "VEHICLE":
                    result.Vehicles = [];
                    break;
                case "WORKINGSESSION":
                    result.WorkingSessions = [];
                    break;
                case "DELIVERYLOG":
                    result.DeliveryLogs = [];
                    break;
                case "DELIVERYOPTION":
                    result.DeliveryOptions = [];
                    break;
                // Unknown identifiers are first caught here, since Map calls this before looking
                // at any row.
                default:
                    throw new Exception("Unknown identifier: " + identifier + ". Called from " + caller);
            }
        }
    }
}
