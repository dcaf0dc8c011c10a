/*
 * Answers whether a delivery or a shipment belongs to a given terminal hub within an office. Both
 * methods run a stored procedure through the injected database access object with an
 * ExecuteSettings whose ReadOnly is set, and turn the scalar into a boolean.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Terminal;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Server.Web.Terminal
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
        public bool CheckOwnershipDelivery(int OFF_Id, int HUB_Id, int DEL_Id)
        {
            // Util.CheckForNullInteger is applied to the scalar and only a value above zero gives
            // true, so 1 means owned and 0 means not.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings{ ReadOnly = true }, "k2_ineth_shi_check_ownership_delivery",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id,
                "DEL_Id", DEL_Id)) > 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool CheckOwnershipShipment(int OFF_Id, int HUB_Id, int SHI_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings{ ReadOnly = true }, "k2_ineth_shi_check_ownership_shipment",
                "OFF_Id", OFF_Id,
                "HUB_Id", HUB_Id,
                "SHI_Id", SHI_Id)) > 0;
        }
    }
}
