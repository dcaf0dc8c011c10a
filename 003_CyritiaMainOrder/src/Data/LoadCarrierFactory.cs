/*
 * Builds LoadCarrier instances with the injected logger. The parameterless Create ends in the
 * exception thrown by the LoadCarrier constructor it calls, so only Create with a parent yields an
 * instance.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class LoadCarrierFactory : ILoadCarrierFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;

    public LoadCarrierFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public LoadCarrier Create()
    {
        return new LoadCarrier(_cyritiaLogger);
    }

    public LoadCarrier Create(Delivery parent, Model.Order.LoadCarrier model = null)
    {
        return new LoadCarrier(_cyritiaLogger, parent, model);
    }
}
