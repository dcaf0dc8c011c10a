/*
 * Fetches GetAddServices data for a shipment id within an office, choosing on each call between
 * the in-process server Shipment and a REST call.
 */
using System.Data;

using Cyritia.Main.Server;
using Cyritia.Main.Api.Model.Parameters.Dispatching;
using Cyritia.Main.ServerProxy.Interfaces.Dispatching;

namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class Shipment : CallerBase, IShipment
    {
        private Cyritia.Main.Server.Dispatching.Shipment ServerReference => (Cyritia.Main.Server.Dispatching.Shipment)UntypedServerReference;

        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Dispatching.Shipment(ConnectionSettings, CyritiaLogger);
        }

        public DataSet GetAddServices(int OFF_Id, int SHI_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAddServices(OFF_Id, SHI_Id);
            }
            else
            {
                // The remote branch wraps the same two ids that the local branch passes into a
                // parameter object; the route string and the parameter type together pick the
                // remote operation, and the DataSet type argument sets the result type.
                return RestCall<DataSet>(
                    "/DispatchingShipment/GetAddServices/",
                    new ShipmentGetAddServicesParameter()
                    {
                        OFF_Id = OFF_Id,
                        SHI_Id = SHI_Id
                    }
                );
            }
        }
    }
}
