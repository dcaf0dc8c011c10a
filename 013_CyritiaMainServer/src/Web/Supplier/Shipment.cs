/*
 * Backs the supplier side of shipments: per-driver and per-vehicle summaries and shipment lists, a
 * customer search, allowed status lookups, ownership checks and setting a shipment's checked flag.
 * Every method makes one stored procedure call through the injected database access object,
 * passing alternating parameter names and values. The summary and list methods share an office,
 * supplier, date range and fuel flag, plus a driver or vehicle id for the single-item variants.
 * Two methods return null without touching the database on a missing keyword or a zero office id.
 * Every public method carries the same MethodAccess attribute.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Supplier;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Server.Web.Supplier
{
    public class Shipment : IShipment, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }
        
        public Shipment(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetDriversSummary(int OFF_Id, int SUP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            // Covers all drivers of the supplier; GetDriverSummary narrows the same query shape to
            // one employee id.
            var ds = _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_drivers_summary",
                                                        "OFF_Id", OFF_Id,
                                                        "SUP_Id", SUP_Id,
                                                        "DateFrom", DateFrom,
                                                        "DateTo", DateTo,
                                                        "IncludeFuelExtra", IncludeFuelExtra);
            return ds;
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetDriverSummary(int OFF_Id, int SUP_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            // The driver summary and driver shipments methods send the same parameters, including
            // EMP_Id, so they stay aligned when either list changes.
            return _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_driver_summary",
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id,
                "EMP_Id", EMP_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetDriverShipments(int OFF_Id, int SUP_Id, int EMP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_driver_shipments",
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id,
                "EMP_Id", EMP_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetVehiclesSummary(int OFF_Id, int SUP_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            // Covers all vehicles of the supplier; the single-vehicle methods below add VHC_Id
            // between the supplier and the date range.
            var ds = _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_vehicles_summary",
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
            return ds;
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetVehicleSummary(int OFF_Id, int SUP_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_vehicle_summary",
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id,
                "VHC_Id", VHC_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetVehicleShipments(int OFF_Id, int SUP_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_vehicle_shipments",
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id,
                "VHC_Id", VHC_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet SearchCustomer(int OFF_Id, string keyWord)
        {
            // A null keyword short-circuits to a null DataSet, so callers must handle null as well
            // as an empty result; an empty string still reaches the procedure.
            if (keyWord == null)
            {
                return null;
            }
            else
            {
                // The search is scoped by office only; it takes no supplier id.
                return _databaseAccess.ExecuteDataSet("k2_inetu_ord_search_customers",
                                            "OFF_Id", OFF_Id,
                                            "keyWord", keyWord);
            }
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool CheckOwnershipDelivery(int OFF_Id, int SUP_Id, int DEL_Id)
        {
            // The scalar goes through Util.CheckForNullInteger and only a value above zero means
            // the delivery belongs to the supplier, e.g. 2 gives true and 0 gives false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inetu_shi_check_ownership_delivery",
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id,
                "DEL_Id", DEL_Id)) > 0;
        }
        
        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool CheckOwnershipShipment(int OFF_Id, int SUP_Id, int SHI_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inetu_shi_check_ownership_shipment",
                "OFF_Id", OFF_Id,
                "SUP_Id", SUP_Id,
                "SHI_Id", SHI_Id)) > 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetAllowedShipmentStatuses(int OFF_Id, 
                                                  bool? STS_AvailableOnTerminalWeb,
                                                  bool? STS_AvailableOnSupplierWeb,
                                                  bool? STS_AvailableOnSubcontractorWeb,
                                                  bool? STS_AvailableOnVehicleWeb,
                                                  bool? STS_AvailableOnEmployeeWeb)
        {
            
            // An office id of 0 returns null without calling the database; any other value,
            // including a negative one, goes through.
            if (OFF_Id == 0)
            {
                return null;
            }
            else
            {
                // The five nullable flags are forwarded unchanged, so a null flag reaches the
                // procedure as given.
                return _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_allowed_statuses",
                                            "OFF_Id", OFF_Id,
                                            "STS_AvailableOnTerminalWeb", STS_AvailableOnTerminalWeb,
                                            "STS_AvailableOnSupplierWeb", STS_AvailableOnSupplierWeb,
                                            "STS_AvailableOnSubcontractorWeb", STS_AvailableOnSubcontractorWeb,
                                            "STS_AvailableOnVehicleWeb", STS_AvailableOnVehicleWeb,
                                            "STS_AvailableOnEmployeeWeb", STS_AvailableOnEmployeeWeb);
            }
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool SetShipmentChecked(int OFF_Id, int SHI_Id, bool isChecked)
        {
            // The method's result is whatever ExecuteNonQuery returns; the checked flag is sent
            // under the SHI_ShipmentChecked parameter name, not isChecked.
            return _databaseAccess.ExecuteNonQuery("k2_inetu_shi_set_checked",
                "OFF_Id", OFF_Id, 
                "SHI_Id", SHI_Id, 
                "SHI_ShipmentChecked", isChecked);

        }
    }
}
