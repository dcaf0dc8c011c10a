/*
 * Wires up the local server object for route groups, built from ConnectionSettings and
 * CyritiaLogger, and reaches it through a typed ServerReference cast. The class declares no proxy
 * methods of its own.
 */
using Cyritia.Main.Utility;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Orders.Routes;
using Cyritia.Main.ServerProxy.Interfaces.Orders.Routes;
using Cyritia.Main.Api.Model.Parameters.Orders.Routes;
using Cyritia.Main.Api.Model.Parameters;
using NodaTime;

namespace Cyritia.Main.ServerProxy.Orders.Routes
{
    public class RouteGroup : CallerBase, IRouteGroup
    {
        private Cyritia.Main.Server.Orders.Routes.RouteGroup ServerReference { get => (Cyritia.Main.Server.Orders.Routes.RouteGroup)UntypedServerReference; }

        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Orders.Routes.RouteGroup(ConnectionSettings, CyritiaLogger);
        }
    }
}
