/*
 * Runs ownership checks for a HUB_Id against a DEL_Id or a SHI_Id, passing one parameter object to
 * the injected caller under /WebTerminalShipment/ and returning its bool.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Terminal;
using Cyritia.Main.Api.Model.Parameters.Web.Terminal;

namespace Cyritia.Main.ServerProxy.Web.Terminal
{
    public class Shipment : IShipment
    {
        private readonly ICallerBase _callerBase;

        public Shipment(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Has the same shape as the supplier, subcontractor and vehicle checks, with HUB_Id as the
        /// second id.
        /// </summary>
        public bool CheckOwnershipDelivery(int OFF_Id, int HUB_Id, int DEL_Id)
        {
            return _callerBase.RestCall<bool>("/WebTerminalShipment/CheckOwnershipDelivery/", new ShipmentCheckOwnershipDeliveryParameter() { OFF_Id = OFF_Id, HUB_Id = HUB_Id, DEL_Id = DEL_Id });
        }

        public bool CheckOwnershipShipment(int OFF_Id, int HUB_Id, int SHI_Id)
        {
            return _callerBase.RestCall<bool>("/WebTerminalShipment/CheckOwnershipShipment/", new ShipmentCheckOwnershipShipmentParameter() { OFF_Id = OFF_Id, HUB_Id = HUB_Id, SHI_Id = SHI_Id });
        }
    }
}
