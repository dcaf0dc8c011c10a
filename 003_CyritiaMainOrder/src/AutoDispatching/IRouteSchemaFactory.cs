/*
 * Wraps a model-layer RouteSchema into this namespace's RouteSchema type.
 */
using Cyritia.Main.Model.AutoDispatch;

namespace Cyritia.Main.Order.AutoDispatching
{
    public interface IRouteSchemaFactory
    {
        RouteSchema Create(Cyritia.Main.Model.AutoDispatch.RouteSchema model);
    }
}
