/*
 * Builds RouteOptimizer instances from injected dependencies. Each Create call returns a new
 * optimizer. The vehicle, shipment, driver and helper actions are held as Lazy wrappers, so they
 * are built on the first Create and then shared by every optimizer this factory makes. All other
 * dependencies are passed straight through.
 */
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.RouteOptimization;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Mobile;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using System;
using ICache = Cyritia.Main.Common.ICache;

namespace Cyritia.Main.Order.DispatchV2;

public class RouteOptimizerFactory : IRouteOptimizerFactory
{
    private readonly IRoutingLog _serverRoutingLog;
    private readonly IMobile _mobileDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    /// <summary>
    /// Wrapping these in Lazy means constructing the factory does not build the actions.
    /// </summary>
    private readonly Lazy<IVehicleAction> _vehicleAction;
    private readonly Lazy<IShipmentAction> _shipmentAction;
    private readonly Lazy<IDriverAction> _driverAction;
    private readonly Lazy<IRouteOptimizerHelper> _routeOptimizerHelper;
    private readonly IGeoServiceAccess _geoService;
    private readonly ICache _cache;

    public RouteOptimizerFactory(IRoutingLog serverRoutingLog, IMobile mobileDataSource, ICyritiaLogger cyritiaLogger, Lazy<IVehicleAction> vehicleAction, Lazy<IShipmentAction> shipmentAction, Lazy<IDriverAction> driverAction, Lazy<IRouteOptimizerHelper> routeOptimizerHelper, IGeoServiceAccess geoService, ICache cache)
    {
        _serverRoutingLog = serverRoutingLog;
        _mobileDataSource = mobileDataSource;
        _cyritiaLogger = cyritiaLogger;
        _vehicleAction = vehicleAction;
        _shipmentAction = shipmentAction;
        _driverAction = driverAction;
        _routeOptimizerHelper = routeOptimizerHelper;
        _geoService = geoService;
        _cache = cache;
    }

    public RouteOptimizer Create()
    {
        // Reading Value creates each lazy action on the first call; later calls reuse that same
        // instance.
        return new RouteOptimizer(_serverRoutingLog, _mobileDataSource, _cyritiaLogger, _vehicleAction.Value, _shipmentAction.Value, _driverAction.Value, _routeOptimizerHelper.Value, _geoService, _cache);
    }
}
