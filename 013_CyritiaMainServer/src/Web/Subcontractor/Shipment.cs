/*
 * Serves shipment reports and ownership checks for a subcontractor. Each method hands its
 * arguments to one stored procedure through the injected database access object, as alternating
 * parameter-name and value pairs after the procedure name. The two report methods take the same
 * office, subcontractor, date range and fuel flag and differ only in the procedure they call. The
 * ownership checks turn a scalar into a yes-or-no answer. Every public method carries the same
 * MethodAccess attribute.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Subcontractor;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Server.Web.Subcontractor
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

        [MethodAccess(Tables.AOB_AccessObject.Shipment )]
        public DataSet GetSummary(int OFF_Id, int SCO_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            // GetShipments passes exactly the same parameter list, so a change to the names or
            // order here has to be matched there.
            return _databaseAccess.ExecuteDataSet("k2_inets_shi_get_summary",
                "OFF_Id", OFF_Id,
                "SCO_Id", SCO_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment )]
        public DataSet GetShipments(int OFF_Id, int SCO_Id, DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _databaseAccess.ExecuteDataSet("k2_inets_shi_get_shipments",
                "OFF_Id", OFF_Id,
                "SCO_Id", SCO_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
        }
        
        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool CheckOwnershipDelivery(int OFF_Id, int SCO_Id, int DEL_Id)
        {
            // The scalar goes through Util.CheckForNullInteger and only a result above zero counts
            // as owned: 1 gives true, while 0 or a negative value gives false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inets_shi_check_ownership_delivery",
                "OFF_Id", OFF_Id,
                "SCO_Id", SCO_Id,
                "DEL_Id", DEL_Id)) > 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool CheckOwnershipShipment(int OFF_Id, int SCO_Id, int SHI_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inets_shi_check_ownership_shipment",
                "OFF_Id", OFF_Id,
                "SCO_Id", SCO_Id,
                "SHI_Id", SHI_Id)) > 0;
        }

       
    }
}
