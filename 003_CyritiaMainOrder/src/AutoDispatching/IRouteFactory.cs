/*
 * Builds a Route from a DataRow, with no input, or from the model-layer Route type.
 */
using System.Data;
using Cyritia.Main.Model.AutoDispatch;

namespace Cyritia.Main.Order.AutoDispatching
{
    public interface IRouteFactory
    {
        Route Create(DataRow dr);
        Route Create();
        Route Create(Cyritia.Main.Model.AutoDispatch.Route dto);
    }
}
