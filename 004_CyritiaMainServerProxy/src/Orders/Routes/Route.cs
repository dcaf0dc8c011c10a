/*
 * Proxies three Excel export queries for routes, each returning a DataSet for a single OFF_Id.
 * Every method branches on the inherited LocalCall flag. When the flag is set, the method calls
 * the in-process Server.Orders.Routes.Route through ServerReference. Otherwise it copies OFF_Id
 * into a method-specific parameter object and sends it with RestCall to a path under
 * /OrdersRoutesRoute/. Both branches return the same type, so a caller sees no difference between
 * them.
 */
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Orders.Routes;
using Cyritia.Main.ServerProxy.Interfaces.Orders.Routes;
using Cyritia.Main.Api.Model.Parameters.Orders.Routes;
using Cyritia.Main.Api.Model.Parameters;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Orders.Routes
{
    public class Route : CallerBase, IRoute
    {
        /// <summary>
        /// UntypedServerReference is cast again on every access. If it holds anything other than a
        /// Server.Orders.Routes.Route, the cast throws InvalidCastException. The object built in
        /// CreateServerReferenceInstance is of exactly that type.
        /// </summary>
        private Cyritia.Main.Server.Orders.Routes.Route ServerReference { get => (Cyritia.Main.Server.Orders.Routes.Route)UntypedServerReference; }

        /// <summary>
        /// Builds the server object from the inherited ConnectionSettings and CyritiaLogger. Its
        /// declared return type is DatabaseAccess.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Orders.Routes.Route(ConnectionSettings, CyritiaLogger);
        }

        public DataSet GetAllForExcelExportLineHaul(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllForExcelExportLineHaul(OFF_Id);
            }
            else
            {
                var parameter = new RouteGetAllForExcelExportLineHaulParameter
                {
                    OFF_Id = OFF_Id,
                };
                // The LineHaul, Delivery and Pickup methods differ only in this path and in the
                // parameter class. Changing the path string changes which remote endpoint receives
                // OFF_Id.
                return RestCall<DataSet>("/OrdersRoutesRoute/GetAllForExcelExportLineHaul/", parameter);
            }
        }
        public DataSet GetAllForExcelExportDelivery(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllForExcelExportDelivery(OFF_Id);
            }
            else
            {
                var parameter = new RouteGetAllForExcelExportDeliveryParameter
                {
                    OFF_Id = OFF_Id,
                };
                return RestCall<DataSet>("/OrdersRoutesRoute/GetAllForExcelExportDelivery/", parameter);
            }
        }

        public DataSet GetAllForExcelExportPickup(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllForExcelExportPickup(OFF_Id);
            }
            else
            {
                var parameter = new RouteGetAllForExcelExportPickupParameter
                {
                    OFF_Id = OFF_Id,
                };
                return RestCall<DataSet>("/OrdersRoutesRoute/GetAllForExcelExportPickup/", parameter);
            }
        }


    }
}
