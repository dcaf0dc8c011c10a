/*
 * Exposes terminal and scanning operations as thin wrappers around named stored procedures, all
 * run through the single IDatabaseAccess object handed to the constructor and kept in a read-only
 * field. Most methods pass their arguments on as alternating name/value pairs and return the
 * procedure's DataSet unchanged, so shape and filtering are decided in the database. A few differ:
 * SavePrintRequest writes a print request and reloads it from the first result row, the scalar
 * methods convert their single result to an int, and GetOrderByPackageScanId turns its result into
 * a Delivery. Each public method carries MethodAccess attributes naming an access object and a
 * level.
 */
using System;
using System.Data;
using System.Linq;
using NodaTime;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Terminal;
using Cyritia.Main.Server.Orders;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Terminal
{
    /// <summary>
    /// Holds no state besides the database access object, so its methods do not depend on one
    /// another and need no particular call order.
    /// </summary>
    public class Terminal : ITerminal, IDatabaseAccesssProperty
    {
        #region Database access

        /// <summary>
        /// Assigned only in the constructor and exposed through DatabaseAccess for the
        /// IDatabaseAccesssProperty interface; every query in the class goes through it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        #endregion  // End of Database access

        public Terminal(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Each MethodAccess attribute pairs an access object with a level; the general lookups use
        /// FUNCTIONS_ALL at Read, while other methods name specific objects such as InScan,
        /// UnloadingScan or scanBatches.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetMasterResourceType(int OFF_Id)
        {
            string sp = "k2_ter_get_mrt";
            // The argument list is read in pairs, a parameter name string followed by its value,
            // so adding a parameter means adding both entries next to each other.
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetDrivers(int OFF_Id, int SUP_Id, string SearchText)
        {
            string sp = "k2_ter_get_drivers";
            // SUP_Id and SearchText are passed on without any check here, so a null SearchText
            // reaches the procedure as it is.
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id,
                "SearchText", SearchText);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetVehicles(int OFF_Id, int SUP_Id, string SearchText)
        {
            string sp = "k2_ter_get_vehicles";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id,
                "SearchText", SearchText);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet ResourceSearch(int OFF_Id, string SearchText)
        {
            string sp = "k2_ter_resource_search";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "SearchText", SearchText);
        }

        /// <summary>
        /// Carries two MethodAccess attributes, one for parcel stream advice requests and one for
        /// label and print requests, both at Create level.
        /// </summary>
        [MethodAccess(AOB_AccessObject.parcelStreamAdviceRequests, ACL_AccessLevel.Create), 
         MethodAccess(AOB_AccessObject.labelAndPrintRequests, ACL_AccessLevel.Create)]
        public PrintRequest SavePrintRequest(PrintRequest prq)
        {
            // The optional keys TPP, DEL, PAC, UFS, UPS and ALI go through NullIfZeroOrEmpty,
            // while the office, request id, hub, batch id, type and the three timestamps are sent
            // exactly as held on prq.
            DataSet results =
            _databaseAccess.ExecuteDataSet("k2_ter_save_print_request",
                "OFF_Id", prq.OFF_Id,
                "PRQ_Id", prq.PRQ_Id,
                "PRQ_HUB_Id", prq.PRQ_HUB_Id,
                "PRQ_TPP_Id", _databaseAccess.NullIfZeroOrEmpty(prq.PRQ_TPP_Id),
                "PRQ_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(prq.PRQ_DEL_Id),
                "PRQ_PAC_Id", _databaseAccess.NullIfZeroOrEmpty(prq.PRQ_PAC_Id),
                "PRQ_UFS_Id", _databaseAccess.NullIfZeroOrEmpty(prq.PRQ_UFS_Id),
                "PRQ_UPS_Id", _databaseAccess.NullIfZeroOrEmpty(prq.PRQ_UPS_Id),
                "PRQ_ALI_Id", _databaseAccess.NullIfZeroOrEmpty(prq.PRQ_ALI_Id),
                "PRQ_BatchId", prq.PRQ_BatchId,
                "PRQ_Type", prq.PRQ_Type,
                "PRQ_Created", prq.PRQ_Created,
                "PRQ_Started", prq.PRQ_Started,
                "PRQ_Handled", prq.PRQ_Handled);

            // Rows[0] below needs at least one row, so an empty result makes the method return
            // null instead of the request; callers have to check for null.
            if (Util.DataSetEmpty(results))
                return null;

            // Load runs on the caller's own prq, which is then returned, so the argument and the
            // return value are the same object, now filled from the first result row; any further
            // rows are ignored.
            prq.Load(results.Tables[0].Rows[0]);

            return prq;
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetActiveHubs(int OFF_Id)
        {
            string sp = "k2_ter_get_active_hubs";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetProofOfDeliveryTypes(int OFF_Id)
        {
            string sp = "k2_ter_get_proof_of_delivery_types";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetCustomerPODRequirements(int OFF_Id, int DEL_Id)
        {
            string sp = "k2_ter_get_customer_pod_requirements";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id);
        }

        /// <summary>
        /// Argument and parameter names differ in two places: UPP_Id_Latest is sent as UPP_Id, and
        /// POD_longitude is sent as POD_Longitude.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public int SaveUnknownScanProofOfDelivery(int OFF_Id, int UPS_Id, int UFS_Id,
                                                  int UPP_Id_Latest, int POO_Id,
                                                  int POT_Id, int POT_Id_Sub,
                                                  DateTime POD_DateTime, string POD_Name, string POD_Descr,
                                                  string POD_Comment, string POD_Signature, decimal POD_Latitude, decimal POD_longitude)
        {
            string sp = "k2_ter_save_unknown_scan_pod";

            // UPS_Id, UFS_Id and POT_Id_Sub are optional and go through NullIfZeroOrEmpty, while
            // POO_Id and POT_Id are sent as given; the plain decimal coordinates are passed
            // through Util.CheckForNullableDecimal, and the procedure's single scalar becomes the
            // returned int through Util.CheckForNullInteger.
            return
            Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar(
                sp,
                "OFF_Id", OFF_Id,
                "UPS_Id", _databaseAccess.NullIfZeroOrEmpty(UPS_Id),
                "UFS_Id", _databaseAccess.NullIfZeroOrEmpty(UFS_Id),
                "UPP_Id", UPP_Id_Latest,
                "POO_Id", POO_Id,
                "POT_Id", POT_Id,
                "POT_Id_Sub", _databaseAccess.NullIfZeroOrEmpty(POT_Id_Sub),
                "POD_DateTime", POD_DateTime,
                "POD_Name", POD_Name,
                "POD_Descr", POD_Descr,
                "POD_Comment", POD_Comment,
                "POD_Signature=Text", POD_Signature,
                "POD_Latitude", Util.CheckForNullableDecimal(POD_Latitude),
                "POD_Longitude", Util.CheckForNullableDecimal(POD_longitude))
                );
        }

        /// <summary>
        /// The two scan-context lookups follow the same pattern, keyed by the office and a scan id,
        /// PSC_Id here and FBS_Id in GetFreightBillScanContext.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetPackageScanContext(int OFF_Id, int PSC_Id)
        {
            string sp = "k2_ter_get_package_scan_context";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "PSC_Id", PSC_Id);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetFreightBillScanContext(int OFF_Id, int FBS_Id)
        {
            string sp = "k2_ter_get_freightbill_scan_context";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "FBS_Id", FBS_Id);
        }


        /// <summary>
        /// Callable under either the InScan or the UnloadingScan access object at Read level,
        /// rather than FUNCTIONS_ALL.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InScan, ACL_AccessLevel.Read),
        MethodAccess(AOB_AccessObject.UnloadingScan, ACL_AccessLevel.Read)]
        public DataSet GetPackageContext(int OFF_Id, int DEL_Id, int PAC_Id, int PSY_Id)
        {
            string sp = "k2_ter_get_package_context";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id,
                "PAC_Id", PAC_Id,
                "PSY_Id", PSY_Id); // InScan or UnloadingScan
        }


        /// <summary>
        /// Records a scan made at the wrong location and returns the procedure's scalar as an int;
        /// its coordinates are nullable and passed straight through, unlike
        /// SaveUnknownScanProofOfDelivery, which takes plain decimals and converts them.
        /// </summary>
        [MethodAccess(AOB_AccessObject.labelAndPrintRequests, ACL_AccessLevel.Create),
        MethodAccess(AOB_AccessObject.parcelStreamAdviceRequests, ACL_AccessLevel.Create)]
        public int RegisterWrongLocationScan(int OFF_Id,
                                             int WLL_DEL_Id,
                                             int WLL_PAC_Id,
                                             int WLL_HUB_Id,
                                             int WLL_OFF_Id_Resource,
                                             int WLL_EMP_Id,
                                             int WLL_VHC_Id,
                                             int WLL_SCO_Id,
                                             string WLL_BarCode,
                                             bool WLL_FreightBillScan,
                                             decimal? Latitude,
                                             decimal? Longitude)
        {
            string sp = "k2_ter_register_wrong_location_scan";

            // Delivery, package, hub, employee, vehicle and SCO ids are optional and go through
            // NullIfZeroOrEmpty; the resource office id, barcode and freight-bill flag are sent
            // unchanged.
            return
            Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar(sp,
                "OFF_Id", OFF_Id,
                "WLL_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(WLL_DEL_Id),
                "WLL_PAC_Id", _databaseAccess.NullIfZeroOrEmpty(WLL_PAC_Id),
                "WLL_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(WLL_HUB_Id),
                "WLL_OFF_Id_Resource", WLL_OFF_Id_Resource,
                "WLL_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(WLL_EMP_Id),
                "WLL_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(WLL_VHC_Id),
                "WLL_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(WLL_SCO_Id),
                "WLL_BarCode", WLL_BarCode,
                "WLL_FreightBillScan", WLL_FreightBillScan,
                "WLL_Latitude", Latitude,
                "WLL_Longitude", Longitude));
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetDamageTypes(int OFF_Id)
        {
            string sp = "k2_ter_get_damage_types";
            return 
            _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetDamageEvents(int OFF_Id)
        {
            // Damage events and damage reasons are fetched with activeOnly set to 1, while
            // GetDamageTypeEvents and GetDamageEventReasons below pass no such flag.
            string sp = "k2_dae_get_all";
            return
            _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "activeOnly", 1);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetDamageReasons(int OFF_Id)
        {
            string sp = "k2_dar_get_all";
            return
            _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "activeOnly", 1);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetDamageTypeEvents(int OFF_Id)
        {
            string sp = "k2_dte_get_all";
            return
            _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetDamageEventReasons(int OFF_Id)
        {
            string sp = "k2_der_get_all";
            return
            _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetActiveTerminalPrintingPlaces(int OFF_Id, int HUB_Id)
        {
            string sp = "k2_ter_get_active_terminal_printing_places";
            return
            _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id);
        }

        // Used by scanBatches
        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetCurrentScanBatches(int OFF_Id, int USR_Id, int PSY_Id)
        {
            // Filters by office, user and PSY_Id together, so all three values reach the procedure
            // on every call.
            string sp = "k2_ter_get_current_scan_batches";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id,
                "PSY_Id", PSY_Id);
        }

        // Used by scanBatches
        [MethodAccess(AOB_AccessObject.scanBatches, ACL_AccessLevel.Read)]
        public int CreateNewScanBatch(int OFF_Id)
        {
            // Returns the id produced by k2_ter_get_new_scan_batch_id, converted with
            // Util.CheckForNullInteger; the result is a plain int with no DataSet around it.
            string sp = "k2_ter_get_new_scan_batch_id";
            return
                Util.CheckForNullInteger(
                    _databaseAccess.ExecuteScalar(sp,
                        "OFF_Id", OFF_Id));
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public Delivery GetOrderByPackageScanId(int OFF_Id, int PSC_Id)
        {
            string sp = "k2_ter_get_order_by_package_scan_id";
            // The order is built from the returned DataSet by OrderDataStructure.LoadFirstDelivery,
            // not handed back raw.
            return OrderDataStructure.LoadFirstDelivery(_databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "PSC_Id", PSC_Id));
        }

        [MethodAccess(AOB_AccessObject.InScan, ACL_AccessLevel.Read),
        MethodAccess(AOB_AccessObject.UnloadingScan, ACL_AccessLevel.Read)]
        public DataSet GetMatchingConsolidationForInscan(int OFF_Id, int DEL_Id)
        {
            // Looks up by office and DEL_Id only, and like GetPackageContext it is declared for
            // the InScan and UnloadingScan access objects.
            string sp = "k2_sw_ter_get_matching_consolidation_for_inscan";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id);
        }

        // Search on OFF_Id only
        [MethodAccess(AOB_AccessObject.scanBatches, ACL_AccessLevel.Read)]
        public DataSet SearchCurrentScanBatches(int OFF_Id)
        {
            string sp = "k2_ter_search_current_scan_batches";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id);
        }

        // Packages from LoadCarriers
        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetPackagesFromLoadCarrier(int OFF_Id, int LCA_Id)
        {
            // Keyed by the load carrier id LCA_Id within the office; the package rows come back as
            // the procedure returns them.
            string sp = "k2_ter_get_load_carrier_packages";
            return _databaseAccess.ExecuteDataSet(sp,
                "OFF_Id", OFF_Id,
                "LCA_Id", LCA_Id);
        }
    }
}
