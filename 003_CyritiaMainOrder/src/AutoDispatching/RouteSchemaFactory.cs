/*
 * Creates a RouteSchema from each model and passes along its logger, so load failures inside
 * RouteSchema get logged.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class RouteSchemaFactory : IRouteSchemaFactory
    {
        private readonly ICyritiaLogger _logger;
        public RouteSchemaFactory(ICyritiaLogger logger)
        {
            _logger = logger;
        }

        public RouteSchema Create(Model.AutoDispatch.RouteSchema model)
        {
            return new RouteSchema(model, _logger);
        }
    }
}
