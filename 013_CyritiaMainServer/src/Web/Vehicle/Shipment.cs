/*
 * Serves shipment data for a single vehicle: a summary and a shipment list over a date range, and
 * checks that a delivery or shipment belongs to that vehicle. Each method runs one stored
 * procedure through the injected database access object, passing alternating parameter names and
 * values. All four public methods carry the same MethodAccess attribute.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Vehicle;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Web.Vehicle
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
        public DataSet GetVehicleSummary(int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            // The summary and the shipment list share the office, vehicle, date range and fuel
            // flag parameters, so they are changed together.
            return _databaseAccess.ExecuteDataSet("k2_inetv_shi_get_vehicle_summary", 
                "OFF_Id", OFF_Id, 
                "VHC_Id", VHC_Id, 
                "DateFrom", DateFrom, 
                "DateTo", DateTo, 
                "IncludeFuelExtra", IncludeFuelExtra);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetVehicleShipments(int OFF_Id, int VHC_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _databaseAccess.ExecuteDataSet("k2_inetv_shi_get_vehicle_shipments",
                "OFF_Id", OFF_Id,
                "VHC_Id", VHC_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool CheckOwnershipDelivery(int OFF_Id, int VHC_Id, int DEL_Id)
        {
            // The scalar goes through Util.CheckForNullInteger and only a value above zero means
            // the delivery is tied to the vehicle, e.g. 1 gives true and 0 gives false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inetv_shi_check_ownership_delivery",
                "OFF_Id", OFF_Id,
                "VHC_Id", VHC_Id,
                "DEL_Id", DEL_Id)) > 0;
        }
        
        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool CheckOwnershipShipment(int OFF_Id, int VHC_Id, int SHI_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inetv_shi_check_ownership_shipment",
                "OFF_Id", OFF_Id,
                "VHC_Id", VHC_Id,
                "SHI_Id", SHI_Id)) > 0;
        }
    }
}
